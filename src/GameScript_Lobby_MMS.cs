/*
 * Runs lobby actions on the player's saved data: combining trainer skins of one star grade into
 * higher grades, buying random artifacts with gold or gems, choosing a pair of same-level normal
 * monsters for auto merge, and test actions that grant resources. Most actions change fields on
 * this class or on Singleton<DataManager>.Instance.gameData and then call PlayerData_Save. Several
 * then close the UI and pass the results to EffectManager for display. The 44-copy skin mix needs
 * to_into_skinmix_44x to fill Index_Skin_Mix_44x_Array and set Can_Mix_Skin_44x first. Get, add
 * and subtract wrappers let other scripts change the balance fields.
 */
using UnityEngine;
using Prime31;

public partial class GameScript_Lobby_MMS : MonoBehaviour
{
	/// <summary>
	/// Consumes the four skins listed in Index_Skin_Mix_4x_Array and grants one skin of a star
	/// grade picked by DataBaseScript; it does nothing unless Can_Mix_Skin_4x was set.
	/// </summary>
	private void tomix_skin()
	{
		if (Can_Mix_Skin_4x)
		{
			
			// The selected grade is stored zero-based, so a value of 1 means the skins being
			// combined are 2-star.
			int State_Temp = State_UI_SKIN_2_star + 1;


			// Each slot takes away one owned copy, so listing the same skin index twice takes two
			// copies of it.
			Singleton<DataManager>.Instance.gameData.Trainer_Have[Index_Skin_Mix_4x_Array[0]]--;
			Singleton<DataManager>.Instance.gameData.Trainer_Have[Index_Skin_Mix_4x_Array[1]]--;
			Singleton<DataManager>.Instance.gameData.Trainer_Have[Index_Skin_Mix_4x_Array[2]]--;
			Singleton<DataManager>.Instance.gameData.Trainer_Have[Index_Skin_Mix_4x_Array[3]]--;
			
			// The result is added to the input grade. For example, with State_Temp 2 and a
			// returned value of 1, the reward is looked up among 3-star skins.
			int Skin_Mix_Success_Temp = DataBaseScript.instance.Get_Skin_Mix_Success( State_Temp );
			int Index_Skin_Mix_Success_Temp = DataBaseScript.instance.Get_Index_Skin_By_Star( State_Temp + Skin_Mix_Success_Temp );
			
			// A skin that has never been unlocked only gets its unlock flag set and its count is
			// left unchanged. Only a skin that is already unlocked gains a copy.
			if ( Singleton<DataManager>.Instance.gameData.Trainer_Bool[ Index_Skin_Mix_Success_Temp ] )
			{
				Singleton<DataManager>.Instance.gameData.Trainer_Have[ Index_Skin_Mix_Success_Temp ]++;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Trainer_Bool[ Index_Skin_Mix_Success_Temp ] = true;
			}

			PlayerData_Save();
			CloseUI();
			// Skin_Mix_Success_Temp is passed along so the message can show how far the grade went
			// up.
			EffectManager.instance.SystemMessage_Skin_Mix( Index_Skin_Mix_Success_Temp, Skin_Mix_Success_Temp );

			// Clears the mix selection so the same picks cannot be spent again without a new scan.
			toreset_skin_mix();

			EffectManager_Click.instance.AudioPlay_Click( 0 );
		}
	}
	/// <summary>
	/// Collects 44 owned skins of the selected star grade into Index_Skin_Mix_44x_Array and sets
	/// Can_Mix_Skin_44x only if all 44 slots are filled.
	/// </summary>
	private void to_into_skinmix_44x()
	{
		int State_Temp = State_UI_SKIN_2_star + 1;
		
		for ( int i = 0; i < Index_Skin_Mix_44x_Array.Length; i++ )
		{
			// Zero marks an empty slot, which works because the scan below starts at skin index 1
			// and never stores 0.
			Index_Skin_Mix_44x_Array[ i ] = 0;
		}
		
		Can_Mix_Skin_44x = true;
		
		int numb_temp = 0;
		
		for ( int i = 1; i < Singleton<DataManager>.Instance.gameData.Trainer_Have.Length; i++ )
		{
			
			if ( Singleton<DataManager>.Instance.gameData.Trainer_Have[ i ] > 0 )
			{
				// Each owned copy is entered once, so a skin with three copies can take three
				// slots.
				for ( int j = 0; j < Singleton<DataManager>.Instance.gameData.Trainer_Have[ i ]; j++ )
				{
					
					int Skin_star = DataTableManager.Instance.refSkin[ i ].S_STAR;
					
					// The cap of 44 stops writes past the slots the mix uses once enough copies
					// are found.
					if ( State_Temp == Skin_star && numb_temp < 44 )
					{
						Index_Skin_Mix_44x_Array[ numb_temp ] = i;
						numb_temp++;
					}
				}
			}
		}
		
		// For example, if only 40 matching copies exist, slots 40 to 43 stay 0 and mixing is
		// disabled.
		for ( int i = 0; i < 44; i++ )
		{
			if ( Index_Skin_Mix_44x_Array[ i ] == 0 )
			{
				Can_Mix_Skin_44x = false;
			}
		}

		SetUI_Skin_Mix();
		EffectManager_Click.instance.AudioPlay_Click( 0 );
	}

	/// <summary>
	/// Turns the 44 collected skins into 11 rewards, four inputs per reward, using the same grade
	/// and unlock rules as tomix_skin.
	/// </summary>
	private void tomix_skin_44x()
	{
		if (Can_Mix_Skin_44x)
		{
			
			int State_Temp = State_UI_SKIN_2_star + 1;


			int[] Index_Skin_Mix_Temp = new int[11];
			int[] Skin_Mix_Success_Temp = new int[11];
			
			for ( int i = 0; i < 44; i++ )
			{
				// All 44 copies are removed before any reward is drawn, so a reward can never be
				// one of the copies just spent.
				Singleton<DataManager>.Instance.gameData.Trainer_Have[ Index_Skin_Mix_44x_Array[ i ] ]--;
			}
			
			for ( int i = 0; i < 11; i++ )
			{
				int Skin_Mix_Success_Temp1 = DataBaseScript.instance.Get_Skin_Mix_Success( State_Temp );
				int Index_Skin_Mix_Success_Temp1 = DataBaseScript.instance.Get_Index_Skin_By_Star( State_Temp + Skin_Mix_Success_Temp1);
				
				if ( Singleton<DataManager>.Instance.gameData.Trainer_Bool[ Index_Skin_Mix_Success_Temp1 ] )
				{
					Singleton<DataManager>.Instance.gameData.Trainer_Have[ Index_Skin_Mix_Success_Temp1 ]++;
				}
				else
				{
					Singleton<DataManager>.Instance.gameData.Trainer_Bool[ Index_Skin_Mix_Success_Temp1 ] = true;
				}
				
				// Both arrays keep the reward order so that EffectManager can pair each skin with
				// its grade step.
				Index_Skin_Mix_Temp[ i ] = Index_Skin_Mix_Success_Temp1;
				Skin_Mix_Success_Temp[ i ] = Skin_Mix_Success_Temp1;
			}
			
			PlayerData_Save();
			CloseUI();
			EffectManager.instance.SystemMessage_Skin_11x_Mix( Index_Skin_Mix_Temp, Skin_Mix_Success_Temp );


			toreset_skin_mix();

			EffectManager_Click.instance.AudioPlay_Click( 0 );
		}
	}

	// Base
	void GoStage_100()
	{
		// Stage 100 is written and saved before Application.Quit so that the value is still there
		// on the next launch.
		NOW_STAGE = 100;
		PlayerData_Save();
		Application.Quit();
		
	}

	// ######################### EXP
	void totest_lvup()
	{
		// Grants a large fixed amount of experience through GetExp, which handles any level-ups.
		GetExp( 100000 );
	}
	// ######################### Monster
	void totest_monster()
	{
		// The upper bound is MAX_MERGEMON_INDEX + 1 so the last index is included, while index 0
		// is skipped. No save is made here.
		for ( int i = 1; i < DataBaseScript.instance.MAX_MERGEMON_INDEX + 1; i++ )
		{
			Singleton<DataManager>.Instance.gameData.MergeMon_Bool[ i ] = true;
			Singleton<DataManager>.Instance.gameData.MergeMon_Grade[ i ] = 1;
		}
	}
	// ######################### Collection
	void totest_skin()
	{
		// Unlocks skin indices 1 to 49 and adds one copy of each, without saving.
		for ( int i = 1; i < 50; i++ )
		{
			Singleton<DataManager>.Instance.gameData.Trainer_Bool[ i ] = true;
			Singleton<DataManager>.Instance.gameData.Trainer_Have[ i ]++;
		}
	}

	private void totest_reset_all_data()
	{
		Singleton<DataManager>.Instance.DeleteAllData_Exit();
	}
	// ######################### GOLD
	void totest_gold()
	{
		// GOLD is a double, so adding 1e8 works without integer overflow.
		GOLD += 1e8;
		PlayerData_Save();
	}
	/// <summary>
	/// Adds to crystal types 2 to 5 only, and unlike totest_gold it does not save.
	/// </summary>
	void tocristal()
	{
		Cristal[2] += 1000;
		Cristal[3] += 1000;
		Cristal[4] += 1000;
		Cristal[5] += 1000;
	}


	// ######################### GEM
	void tomileage()
	{
		// Changes only the field in memory, with no save.
		MILEAGE += 10000;
	}
	void totest_gem()
	{
		GEM += 10000;
		RUBY += 100000;		
		
		Elemental_Stone[ 1 ] += 1000;
		Elemental_Stone[ 2 ] += 1000;
		Elemental_Stone[ 3 ] += 1000;
		Elemental_Stone[ 4 ] += 1000;
		Elemental_Stone[ 5 ] += 1000;
		
		// Adds one copy of each monster index from 12 to 99.
		for ( int i = 12; i < 100; i++ )
		{
			Singleton<DataManager>.Instance.gameData.MergeMon_Have[ i ]++;
		}
		
		SOULSTONE += 1000;
		
		PlayerData_Save();
	}
	// ######################### RUNE
	void totest_rune()
	{
		
		// Fills inventory slots of each of the four rune types with fixed rune indices. Type 4
		// also fills slots 6 and 7.
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[ 1 ] = 1;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[ 2 ] = 2;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[ 3 ] = 3;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[ 4 ] = 4;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[ 5 ] = 5;
		
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[ 1 ] = 31;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[ 2 ] = 32;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[ 3 ] = 33;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[ 4 ] = 34;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[ 5 ] = 35;
		
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[ 1 ] = 61;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[ 2 ] = 62;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[ 3 ] = 63;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[ 4 ] = 64;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[ 5 ] = 65;
		
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[ 1 ] = 91;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[ 2 ] = 92;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[ 3 ] = 93;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[ 4 ] = 94;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[ 5 ] = 95;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[ 6 ] = 140;
		Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[ 7 ] = 145;
		
		PlayerData_Save();
	}

	/// <summary>
	/// Shows the closed overlay for team slot egg_numb_ and tints it and both frame sprites gray.
	/// </summary>
	public void togray_screen_Monster(int egg_numb_)
	{
		TEAM_SPRITE_MERGEMON_CLOSE[ egg_numb_ ].enabled = true;
		TEAM_SPRITE_MERGEMON_CLOSE[ egg_numb_ ].color = Color.gray;
		
		TEAM_SPRITE_FLAME_CLOSE[ egg_numb_ ].color = Color.gray;
		TEAM_SPRITE_FLAME_ROUND_CLOSE[ egg_numb_ ].color = Color.gray;
	}







	/// <summary>
	/// Uses the "change_mon" PlayerPrefs flag that Changed_Monster sets. The notice shows once, and
	/// the flag is then cleared to 0. PlayerPrefs.GetInt returns 0 for a missing key, so no notice
	/// appears before the first change.
	/// </summary>
	public void Check_Changed_Monster()
	{
		if ( PlayerPrefs.GetInt( "change_mon" ) == 1)
		{
			string English_Text = DataTableManager.Instance.GetLanguageData( 570 );
			UIEF_W_Script.instance.TextUP( English_Text, Color.green );
			PlayerPrefs.SetInt( "change_mon", 0);
		}
	}
	public void Changed_Monster()
	{
		PlayerPrefs.SetInt( "change_mon", 1 );
	}








	// ====================================================== GET NOW
	public int Now_Gem()
	{		
		return GEM;
	}
	/// <summary>
	/// None of these add or subtract wrappers check bounds or balances, so a caller must check the
	/// amount itself, as the artifact purchases do with GOLD and GEM.
	/// </summary>
	public void Plus_Gem( int plusgem_ )
	{		
		GEM += plusgem_;
	}
	public void Minus_Gem( int minusgem_ )
	{
		GEM -= minusgem_;
	}
	public double Now_Gold()
	{
		return GOLD;
	}
	public void Plus_Gold( double plusgold_ )
	{
		GOLD += plusgold_;
	}
	public void Minus_Gold( double minusgold_ )
	{
		GOLD -= minusgold_;
	}
	
	public int Now_Mileage()
	{		
		return MILEAGE;
	}
	public void Plus_Mileage( int plusmile_ )
	{		
		MILEAGE += plusmile_;
	}
	public void Minus_Mileage( int minusmile_ )
	{
		MILEAGE -= minusmile_;
	}
	
	
	
	public double Now_Soulstone()
	{		
		return SOULSTONE;
	}
	public void Plus_Soulstone( double plusss_ )
	{		
		SOULSTONE += plusss_;
	}
	public void Minus_Soulstone( double minusss_ )
	{
		SOULSTONE -= minusss_;
	}
	
	
	
	public double Now_Ruby()
	{		
		return RUBY;
	}
	public void Plus_Ruby( double plusruby_ )
	{		
		RUBY += plusruby_;
	}
	public void Minus_Ruby( double minusruby_ )
	{
		RUBY -= minusruby_;
	}
	
	
	/// <summary>
	/// index_ goes straight into the array, so callers must pass an index inside Elemental_Stone.
	/// The same applies to the other indexed wrappers below.
	/// </summary>
	public double Now_Ele_Stone( int index_ )
	{		
		return Elemental_Stone[ index_ ];
	}
	public void Plus_Ele_Stone( int index_, double plusstone_ )
	{		
		Elemental_Stone[ index_ ] += plusstone_;
	}
	public void Minus_Ele_Stone( int index_, double minusstone_ )
	{
		Elemental_Stone[ index_ ] -= minusstone_;
	}
	
	
	public double Now_Cristal( int index_ )
	{		
		return Cristal[ index_ ];
	}
	public void Plus_Cristal( int index_, double pluscristal_ )
	{		
		Cristal[ index_ ] += pluscristal_;
	}
	public void Minus_Cristal( int index_, double minuscristal_ )
	{
		Cristal[ index_ ] -= minuscristal_;
	}
	
	public int Now_Rareegg( int index_ )
	{		
		return RARE_EGG[ index_ ];
	}
	public void Plus_Rareegg( int index_, int plusegg_ )
	{		
		RARE_EGG[ index_ ] += plusegg_;
	}
	public void Minus_Rareegg( int index_, int minusegg_ )
	{
		RARE_EGG[ index_ ] -= minusegg_;
	}


	
	public int Now_Gift( int index_ )
	{		
		return GIFT[ index_ ];
	}
	public void Plus_Gift( int index_, int plusgift_ )
	{		
		GIFT[ index_ ] += plusgift_;
	}
	public void Minus_Gift( int index_, int minusgift_ )
	{
		GIFT[ index_ ] -= minusgift_;
	}


	public int Now_Ticket_Fast()
	{		
		return Ticket_FastMove;
	}
	public void Plus_Ticket_Fast( int plusticket_ )
	{		
		Ticket_FastMove += plusticket_;
	}
	public void Minus_Ticket_Fast( int minusticket_ )
	{
		Ticket_FastMove -= minusticket_;
	}
	
	
	public int Now_in_Stage()
	{		
		return NOW_STAGE;
	}
	public void Now_Set_Stage( int setstage )
	{		
		NOW_STAGE = setstage;
	}
	
	public void Plus_Stage( int plusstage_ )
	{		
		NOW_STAGE += plusstage_;
	}
	public void Minus_Stage( int minusstage_ )
	{
		NOW_STAGE -= minusstage_;
	}
	
	public int Now_Lv()
	{		
		return LV;
	}

	public void toauto_make()
	{
		Btn_Make_Merge_Mon();
	}

	public void toauto_mix()
	{
		Check_Merge_Auto();
	}
	/// <summary>
	/// Skips the merge while isClick is set, and only sends a merge when some level 1 to 9 has at
	/// least two normal monsters.
	/// </summary>
	void Check_Merge_Auto()
	{
		if (!isClick && Check_Can_Auto_Merge())
		{
			int Check_2_Have_Auto_Merge_Array_Index_Temp = Get_Check_2_Have_Auto_Merge_Array_Index();
			
			// DontRequireReceiver keeps SendMessage from logging an error when the chosen object
			// has no Merge_Auto handler.
			OB_MM_Normal_Merge[ Check_2_Have_Auto_Merge_Array_Index_Temp ].SendMessage( "Merge_Auto", SendMessageOptions.DontRequireReceiver );
		}
	}
	
	/// <summary>
	/// Returns the first of the 50 normal slots that holds the level from Search_Index_Normal, or 0
	/// when no slot matches.
	/// </summary>
	public int Get_Check_2_Have_Auto_Merge_Array_Index()
	{
		int Check_2_Have_Auto_Merge_Array_Index = 0;
		
		bool Check_One_Bool = false;
		
		int Search_Index_Normal_Temp = Search_Index_Normal();
		
		// Check_One_Bool keeps the earliest match, because the loop keeps running after a hit.
		for ( int i = 0; i < 50; i++ )
		{
			if ( Index_MM_Normal[ i ] == Search_Index_Normal_Temp && !Check_One_Bool )
			{
				Check_One_Bool = true;
				
				Check_2_Have_Auto_Merge_Array_Index = i;
			}
		}
		
		return Check_2_Have_Auto_Merge_Array_Index;
	}
	
	/// <summary>
	/// Finds the lowest level from 1 to 9 that has two or more normal monsters. For example, with
	/// one level-1 monster and two level-3 monsters, it returns 3. It returns 0 if no level
	/// qualifies.
	/// </summary>
	public int Search_Index_Normal()
	{
		int Search_Index_Normal_Temp = 0;
		
		bool Check_One_Bool = false;
		
		for ( int i = 1; i < 10; i++ )
		{
			if ( Get_Have_Normal_MM_Numb( i ) >= 2 && !Check_One_Bool )
			{
				Check_One_Bool = true;
				
				Search_Index_Normal_Temp = i;
			}
		}
		
		return Search_Index_Normal_Temp;
	}
	
	bool Check_Can_Auto_Merge()
	{
		bool Auto_Merge_Bool = false;
		
		// This scan covers levels 1 to 9, as Search_Index_Normal does.
		for ( int i = 1; i < 10; i++ )
		{
			if ( Get_Have_Normal_MM_Numb( i ) >= 2 )
			{
				Auto_Merge_Bool = true;
			}
		}
		
		return Auto_Merge_Bool;
	}
	
	/// <summary>
	/// Counts how many of the 50 normal slots hold the given level.
	/// </summary>
	public int Get_Have_Normal_MM_Numb( int index_ )
	{
		int get_numb_temp = 0;
		
		for ( int i = 0; i < 50; i ++ )
		{
			if ( Index_MM_Normal[ i ] == index_ )
			{
				get_numb_temp++;
			}
			
		}
		
		return get_numb_temp;
	}


	// Artifact
	private void tobuy_artifact_1()
	{
		int Price_Artifact_1_Temp = DataBaseScript.instance.Get_Price_Artifact_1();
		// The price is compared before anything is deducted, so a buy without enough gold changes
		// nothing.
		if ( Price_Artifact_1_Temp <= GOLD )
		{
			GOLD -= Price_Artifact_1_Temp;
			
			int Draw_Artifact_Temp = DataBaseScript.instance.Draw_Artifact_1();
			
			// The drawn value serves as the index into the level-1 artifact counts.
			Singleton<DataManager>.Instance.gameData.Artipact_Lv_1[ Draw_Artifact_Temp ]++;
			
			PlayerData_Save();
			CloseUI();
			// Type 0 marks the gold artifact in the result message, and the gem versions pass 1.
			EffectManager.instance.SystemMessage_GET_Artifact( 0, Draw_Artifact_Temp );

			// The cloud save runs only after the local save, and only when the player is signed in
			// to Play Games.
			if (PlayGameServices.isSignedIn()) {
				Singleton<DataManager>.Instance.SaveData_Cloud();
			}
		}
	}
	private void tobuy_artifact_1_10x()
	{
		// Ten draws cost exactly ten single prices, with no discount.
		int Price_Artifact_1_Temp = DataBaseScript.instance.Get_Price_Artifact_1() * 10;
		// Both the gold check and the DataBaseScript ten-draw check must pass before any gold is
		// taken.
		if ( Price_Artifact_1_Temp <= GOLD &&
			 DataBaseScript.instance.Check_can_buy_ARTIFACT_1_10x() )
		{
			
			int[] Artifact_Index = new int[10];
			
			GOLD -= Price_Artifact_1_Temp;
			
			for ( int i = 0; i < 10; i++ )
			{
				int Draw_Artifact_Temp = DataBaseScript.instance.Draw_Artifact_1();
				Singleton<DataManager>.Instance.gameData.Artipact_Lv_1[ Draw_Artifact_Temp ]++;
				// Keeps every draw in order, duplicates included, for the ten-draw message.
				Artifact_Index[ i ] = Draw_Artifact_Temp;
			}
			
			PlayerData_Save();
			CloseUI();
			EffectManager.instance.SystemMessage_GET_Artifact_10x( 0, Artifact_Index );
			
			if (PlayGameServices.isSignedIn()) {
				Singleton<DataManager>.Instance.SaveData_Cloud();
			}
		}
	}


	/// <summary>
	/// Works the same way as tobuy_artifact_1, but pays in GEM and adds to the level-2 artifact
	/// counts.
	/// </summary>
	private void tobuy_artifact_2()
	{
		int Price_Artifact_2_Temp = DataBaseScript.instance.Get_Price_Artifact_2();
		if ( Price_Artifact_2_Temp <= GEM )
		{
			GEM -= Price_Artifact_2_Temp;
			
			int Draw_Artifact_Temp = DataBaseScript.instance.Draw_Artifact_2();
			
			Singleton<DataManager>.Instance.gameData.Artipact_Lv_2[ Draw_Artifact_Temp ]++;
			
			PlayerData_Save();
			CloseUI();
			EffectManager.instance.SystemMessage_GET_Artifact( 1, Draw_Artifact_Temp );
			
			if (PlayGameServices.isSignedIn()) {
				Singleton<DataManager>.Instance.SaveData_Cloud();
			}
		}
	}

	/// <summary>
	/// The gem version of the ten-draw purchase, with the same order of steps as
	/// tobuy_artifact_1_10x.
	/// </summary>
	private void tobuy_artifact_2_10x()
	{
		int Price_Artifact_2_Temp = DataBaseScript.instance.Get_Price_Artifact_2() * 10;
		// The gem cost is checked against GEM before deduction, with the ten-draw availability check.
		if ( Price_Artifact_2_Temp <= GEM &&
			 DataBaseScript.instance.Check_can_buy_ARTIFACT_2_10x() )
		{
			
			int[] Artifact_Index = new int[10];
			
			GEM -= Price_Artifact_2_Temp;
			
			for ( int i = 0; i < 10; i++ )
			{
				int Draw_Artifact_Temp = DataBaseScript.instance.Draw_Artifact_2();
				Singleton<DataManager>.Instance.gameData.Artipact_Lv_2[ Draw_Artifact_Temp ]++;
				Artifact_Index[ i ] = Draw_Artifact_Temp;
			}
			
			PlayerData_Save();
			CloseUI();
			// Type 1 marks the gem artifact for the message.
			EffectManager.instance.SystemMessage_GET_Artifact_10x( 1, Artifact_Index );

			if (PlayGameServices.isSignedIn()) {
				Singleton<DataManager>.Instance.SaveData_Cloud();
			}
		}
	}
}
