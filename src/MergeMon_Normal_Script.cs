using UnityEngine;

/// <summary>
/// The monster on one of the 50 merge-field slots.
/// </summary>
public class MergeMon_Normal_Script : MonoBehaviour
{
	public int Slot_Index;

	// Merges this slot's monster with another of the same level: that slot empties, this one rises a level.
	void Merge_Auto()
	{
		int[] Index_MM_Normal = GameScript_Lobby_MMS.instance.Index_MM_Normal;

		for ( int i = 0; i < 50; i++ )
		{
			if ( i != Slot_Index && Index_MM_Normal[ i ] == Index_MM_Normal[ Slot_Index ] )
			{
				Index_MM_Normal[ i ] = 0;
				Index_MM_Normal[ Slot_Index ]++;
				GameScript_Lobby_MMS.instance.PlayerData_Save();
				return;
			}
		}
	}
}
