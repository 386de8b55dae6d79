/*
 * Holds the lobby's player state and the handlers its scene messages call. Its currency and
 * progress properties read and write the shared DataManager GameData on each access, so changes
 * reach the next save without copying and follow the object that LoadData puts in place at Start.
 * The skin-mix popup's picks are filled by to_into_skinmix_4x, shown by SetUI_Skin_Mix and cleared
 * by toreset_skin_mix.
 */
using System.Linq;
using UnityEngine;

public partial class GameScript_Lobby_MMS : MonoBehaviour
{
	public static GameScript_Lobby_MMS instance;

	// The currencies and progress are the saved player data itself, so PlayerData_Save keeps them all.
	GameData Game_Data => Singleton<DataManager>.Instance.gameData;

	public double GOLD { get => Game_Data.GOLD; set => Game_Data.GOLD = value; }
	public double RUBY { get => Game_Data.RUBY; set => Game_Data.RUBY = value; }
	public double SOULSTONE { get => Game_Data.SOULSTONE; set => Game_Data.SOULSTONE = value; }
	public int GEM { get => Game_Data.GEM; set => Game_Data.GEM = value; }
	public int MILEAGE { get => Game_Data.MILEAGE; set => Game_Data.MILEAGE = value; }
	public int Ticket_FastMove { get => Game_Data.Ticket_FastMove; set => Game_Data.Ticket_FastMove = value; }
	public int NOW_STAGE { get => Game_Data.NOW_STAGE; set => Game_Data.NOW_STAGE = value; }
	public int LV { get => Game_Data.LV; set => Game_Data.LV = value; }
	public double[] Elemental_Stone => Game_Data.Elemental_Stone;
	public double[] Cristal => Game_Data.Cristacl;
	public int[] RARE_EGG => Game_Data.RARE_EGG;
	public int[] GIFT => Game_Data.GIFT;
	public int[] Index_MM_Normal => Game_Data.Index_MM_Normal;

	// Set by the scene.
	public GameObject UI_Skin_Mix;
	public GameObject[] OB_MM_Normal_Merge = new GameObject[ 50 ];
	public SpriteRenderer[] TEAM_SPRITE_MERGEMON_CLOSE, TEAM_SPRITE_FLAME_CLOSE, TEAM_SPRITE_FLAME_ROUND_CLOSE;

	// True while the player holds a monster.
	public bool isClick;

	// The skin-mix popup: its star tab (0 mixes 1-star skins) and its two selections.
	public int State_UI_SKIN_2_star;
	public bool Can_Mix_Skin_4x, Can_Mix_Skin_44x;
	public int[] Index_Skin_Mix_4x_Array = new int[ 4 ];
	public int[] Index_Skin_Mix_44x_Array = new int[ 44 ];

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		Singleton<DataManager>.Instance.LoadData();
		Check_Changed_Monster();
	}

	public void PlayerData_Save()
	{
		Singleton<DataManager>.Instance.SaveData();
	}

	public void GetExp( int exp_ )
	{
		Game_Data.EXP += exp_;

		// Leftover exp carries over, and one gain can pass several levels: from level 1 with 0
		// exp, a gain of 150 leaves 50 at level 2, and another 150 makes 200, which meets level
		// 2's need of 200 and leaves 0 at level 3.
		while ( Game_Data.EXP >= DataBaseScript.instance.Get_Need_Exp( LV ) )
		{
			Game_Data.EXP -= DataBaseScript.instance.Get_Need_Exp( LV );
			LV++;
		}
	}

	public void CloseUI()
	{
		UI_Skin_Mix.SetActive( false );
	}

	void toskin_tab( int tab_ )
	{
		State_UI_SKIN_2_star = tab_;
		// Clearing first drops picks made for the old star before the popup redraws.
		toreset_skin_mix();
		SetUI_Skin_Mix();
	}

	/// <summary>
	/// Fills the four slots of the single mix with owned copies of the tab's star, as to_into_skinmix_44x does for 44.
	/// </summary>
	private void to_into_skinmix_4x()
	{
		int State_Temp = State_UI_SKIN_2_star + 1;
		int numb_temp = 0;

		// A fresh array, so picks from an earlier fill don't remain when fewer copies are found.
		Index_Skin_Mix_4x_Array = new int[ 4 ];

		// Starts at 1, so row 0 is never picked.
		for ( int i = 1; i < Singleton<DataManager>.Instance.gameData.Trainer_Have.Length; i++ )
		{
			// Skin i fills one slot for each copy owned until four are taken; with three copies of
			// one matching skin and no others, only three slots fill and the mix stays not ready.
			for ( int j = 0; j < Singleton<DataManager>.Instance.gameData.Trainer_Have[ i ] && numb_temp < 4; j++ )
			{
				if ( DataTableManager.Instance.refSkin[ i ].S_STAR == State_Temp )
				{
					Index_Skin_Mix_4x_Array[ numb_temp++ ] = i;
				}
			}
		}

		Can_Mix_Skin_4x = numb_temp == 4;

		SetUI_Skin_Mix();
		EffectManager_Click.instance.AudioPlay_Click( 0 );
	}

	public void toreset_skin_mix()
	{
		Index_Skin_Mix_4x_Array = new int[ 4 ];
		Index_Skin_Mix_44x_Array = new int[ 44 ];
		Can_Mix_Skin_4x = false;
		Can_Mix_Skin_44x = false;
	}

	public void SetUI_Skin_Mix()
	{
		UI_Skin_Mix.SetActive( true );
		UI_Skin_Mix.GetComponent<TextMesh>().text = "Skin mix, " + ( State_UI_SKIN_2_star + 1 ) + " star: 4x [" + string.Join( " ", Index_Skin_Mix_4x_Array ) + "] "
			+ ( Can_Mix_Skin_4x ? "ready" : "not ready" ) + ", 44x " + Index_Skin_Mix_44x_Array.Count( i => i != 0 ) + "/44 " + ( Can_Mix_Skin_44x ? "ready" : "not ready" );
	}

	void Btn_Make_Merge_Mon()
	{
		// The first slot holding 0, or -1 when every slot is taken, so a full field is left as it
		// is.
		int Slot_Temp = System.Array.IndexOf( Index_MM_Normal, 0 );

		if ( Slot_Temp >= 0 )
		{
			Index_MM_Normal[ Slot_Temp ] = 1;
			PlayerData_Save();
		}
	}
}
