using System.Linq;
using UnityEngine;

public class DataBaseScript : MonoBehaviour
{
	public static DataBaseScript instance;

	public int MAX_MERGEMON_INDEX = 99;
	// Level n needs n times this much exp to reach level n + 1.
	public int Exp_Per_Lv = 100;
	// The chance, in percent, that a skin mix gives a skin one star higher.
	public int Skin_Mix_Success_Percent = 10;
	public int Price_Artifact_1 = 5000;
	public int Price_Artifact_2 = 300;
	// The level from which the ten-draws of the artifact shop are open.
	public int Lv_Open_Artifact_10x = 10;

	void Awake()
	{
		instance = this;
	}

	public int Get_Need_Exp( int lv_ )
	{
		return lv_ * Exp_Per_Lv;
	}

	/// <summary>
	/// The star offset of a mix of star_ skins: 1 by chance, else 0, and 0 at the table's highest star.
	/// </summary>
	public int Get_Skin_Mix_Success( int star_ )
	{
		int Max_Star_Temp = DataTableManager.Instance.refSkin.Max( s => s.S_STAR );
		return star_ < Max_Star_Temp && Random.Range( 0, 100 ) < Skin_Mix_Success_Percent ? 1 : 0;
	}

	public int Get_Index_Skin_By_Star( int star_ )
	{
		Skin_Data[] Skin_Temp = DataTableManager.Instance.refSkin;
		int[] Index_Temp = Enumerable.Range( 1, Skin_Temp.Length - 1 ).Where( i => Skin_Temp[ i ].S_STAR == star_ ).ToArray();
		return Index_Temp[ Random.Range( 0, Index_Temp.Length ) ];
	}

	public int Get_Price_Artifact_1()
	{
		return Price_Artifact_1;
	}

	public int Get_Price_Artifact_2()
	{
		return Price_Artifact_2;
	}

	public int Draw_Artifact_1()
	{
		return Random.Range( 0, Singleton<DataManager>.Instance.gameData.Artipact_Lv_1.Length );
	}

	public int Draw_Artifact_2()
	{
		return Random.Range( 0, Singleton<DataManager>.Instance.gameData.Artipact_Lv_2.Length );
	}

	public bool Check_can_buy_ARTIFACT_1_10x()
	{
		return GameScript_Lobby_MMS.instance.Now_Lv() >= Lv_Open_Artifact_10x;
	}

	public bool Check_can_buy_ARTIFACT_2_10x()
	{
		return GameScript_Lobby_MMS.instance.Now_Lv() >= Lv_Open_Artifact_10x;
	}
}
