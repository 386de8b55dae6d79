/*
 * Turns skin-mix and artifact-draw results into text for UIEF_W_Script's floating text, yellow for
 * results and cyan for gem messages. The artifact text reads the level from the saved data, so it
 * shows the level as it stands when the message is made.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The lobby's result messages, shown through the floating text.
/// </summary>
public class EffectManager : MonoBehaviour
{
	public static EffectManager instance;

	void Awake()
	{
		instance = this;
	}

	string Skin_Text( int index_, int success_ )
	{
		return "Skin " + index_ + " (" + DataTableManager.Instance.refSkin[ index_ ].S_STAR + " star, +" + success_ + ")";
	}

	public void SystemMessage_Skin_Mix( int index_, int success_ )
	{
		UIEF_W_Script.instance.TextUP( Skin_Text( index_, success_ ), Color.yellow );
	}

	public void SystemMessage_Skin_11x_Mix( int[] index_, int[] success_ )
	{
		UIEF_W_Script.instance.TextUP( string.Join( ", ", index_.Select( ( s, i ) => Skin_Text( s, success_[ i ] ) ) ), Color.yellow );
	}

	string Artifact_Text( int kind_, int index_ )
	{
		// kind_ 0 reads the first artifact list and any other value the second, so kind_ 1 with
		// index_ 3 gives "Artifact 2-3 Lv" followed by that artifact's level.
		int[] Lv_Temp = kind_ == 0 ? Singleton<DataManager>.Instance.gameData.Artipact_Lv_1 : Singleton<DataManager>.Instance.gameData.Artipact_Lv_2;
		return "Artifact " + ( kind_ + 1 ) + "-" + index_ + " Lv " + Lv_Temp[ index_ ];
	}

	public void SystemMessage_GET_Artifact( int kind_, int index_ )
	{
		UIEF_W_Script.instance.TextUP( Artifact_Text( kind_, index_ ), Color.yellow );
	}

	public void SystemMessage_GET_Artifact_10x( int kind_, int[] index_ )
	{
		UIEF_W_Script.instance.TextUP( string.Join( ", ", index_.Select( i => Artifact_Text( kind_, i ) ) ), Color.yellow );
	}

	public void SystemMessage_Gem( string text_, int kind_ )
	{
		UIEF_W_Script.instance.TextUP( text_, Color.cyan );
	}
}
