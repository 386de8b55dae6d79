/*
 * Sets up the base class of every test file and checks the lobby's core: saved data surviving a
 * rebuild, currency arithmetic, debug grants, levelling, the quitting commands and sound playback.
 * Tests share static state, such as PlayerPrefs, the singletons and the service fields, so
 * parallel runs are turned off.
 */
using System;
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test starts from cleared PlayerPrefs and fresh stand-ins, in the example's scene, with the console caught.
/// </summary>
public abstract class Lobby_Test
{
	readonly StringWriter Console_Out = new StringWriter();
	protected static GameScript_Lobby_MMS Lobby => GameScript_Lobby_MMS.instance;
	protected static GameData Data => Singleton<DataManager>.Instance.gameData;

	protected Lobby_Test()
	{
		PlayerPrefs.DeleteAll();
		Tapjoy.sdkName = null;
		Tapjoy.placements.Clear();
		Tapjoy.currencyBalance = 0;
		PlayGameServices.signedIn = false;
		PlayGameServices.cloudData = null;
		Console.SetOut( Console_Out );
		// Building last lets Start load from the cleared PlayerPrefs and set up the service from
		// its reset fields.
		Lobby_Scene.Build();
	}

	protected static void Press( params string[] lines_ )
	{
		// The "Lobby " prefix sends each line to the Lobby object, as in "tobuy_artifact_1" or
		// "toskin_tab 2" with its int.
		foreach ( string Line in lines_ )
			Lobby_Scene.Press( "Lobby " + Line );
	}

	// What the game wrote since the last call.
	protected string Output()
	{
		string Text = Console_Out.ToString();
		// Emptying the buffer is what limits the next call to newer output.
		Console_Out.GetStringBuilder().Clear();
		return Text;
	}

	protected static string Saved => PlayerPrefs.GetString( "gameData" );

	/// <summary>
	/// Passes only if the last change to the data was followed by a save.
	/// </summary>
	protected static void Assert_Saved() => Assert.Equal( JsonUtility.ToJson( Data ), Saved );
}

public class Base_Tests : Lobby_Test
{
	[Fact]
	public void Start_Loads_The_Saved_Player_Data()
	{
		Lobby.GOLD = 7;
		Lobby.NOW_STAGE = 3;
		Lobby.LV = 4;
		Lobby.PlayerData_Save();
		// This change is never saved, so the rebuild reloads the saved 7.
		Lobby.GOLD = 0;
		Lobby_Scene.Build();
		Assert.Equal( "gold 7 gem 0 ruby 0 soulstone 0 mileage 0 stage 3 lv 4", Lobby_Scene.Status() );
	}

	[Fact]
	public void Currencies_Rise_Fall_And_Outlive_A_Relaunch()
	{
		Lobby.Plus_Gem( 10 ); Lobby.Minus_Gem( 3 );
		Lobby.Plus_Gold( 10.5 ); Lobby.Minus_Gold( 0.5 );
		Lobby.Plus_Mileage( 5 ); Lobby.Minus_Mileage( 2 );
		Lobby.Plus_Soulstone( 6 ); Lobby.Minus_Soulstone( 1 );
		Lobby.Plus_Ruby( 9 ); Lobby.Minus_Ruby( 4 );
		Lobby.Plus_Ele_Stone( 2, 8 ); Lobby.Minus_Ele_Stone( 2, 1 );
		Lobby.Plus_Cristal( 5, 4 ); Lobby.Minus_Cristal( 5, 1 );
		Lobby.Plus_Rareegg( 1, 3 ); Lobby.Minus_Rareegg( 1, 1 );
		Lobby.Plus_Gift( 3, 2 ); Lobby.Minus_Gift( 3, 1 );
		Lobby.Plus_Ticket_Fast( 4 ); Lobby.Minus_Ticket_Fast( 1 );
		Lobby.Now_Set_Stage( 5 ); Lobby.Plus_Stage( 2 ); Lobby.Minus_Stage( 1 );
		Lobby.PlayerData_Save();
		Lobby_Scene.Build();

		// Traced: gem 10 - 3 = 7, gold 10.5 - 0.5 = 10, ruby 9 - 4 = 5, soulstone 6 - 1 = 5,
		// mileage 5 - 2 = 3, stage 5 + 2 - 1 = 6.
		Assert.Equal( "gold 10 gem 7 ruby 5 soulstone 5 mileage 3 stage 6 lv 1", Lobby_Scene.Status() );
		Assert.Equal( new double[] { 7, 3 }, new[] { Lobby.Now_Ele_Stone( 2 ), Lobby.Now_Cristal( 5 ) } );
		Assert.Equal( new[] { 2, 1, 3 }, new[] { Lobby.Now_Rareegg( 1 ), Lobby.Now_Gift( 3 ), Lobby.Now_Ticket_Fast() } );
	}

	[Fact]
	public void Debug_Commands_Grant_Their_Items()
	{
		Press( "totest_gold", "totest_gem", "tocristal", "tomileage", "totest_monster", "totest_skin", "totest_rune", "totest_lvup" );
		Assert.Equal( "gold 100000000 gem 10000 ruby 100000 soulstone 1000 mileage 10000 stage 1 lv 45", Lobby_Scene.Status() );
		Assert.Equal( new double[] { 1000, 1000 }, new[] { Lobby.Now_Cristal( 2 ), Lobby.Now_Ele_Stone( 5 ) } );
		Assert.True( Data.MergeMon_Bool[ 99 ] && Data.MergeMon_Grade[ 99 ] == 1 && Data.MergeMon_Have[ 99 ] == 1 );
		Assert.True( Data.Trainer_Bool[ 49 ] && Data.Trainer_Have[ 49 ] == 1 && !Data.Trainer_Bool[ 50 ] );
		Assert.Equal( 145, Data.Inven_Rune_Index_Type_4[ 7 ] );
	}

	[Fact]
	public void Exp_Carries_Over_Between_Levels()
	{
		// The leftover 50 plus 150 exactly meets level 2's need of 200.
		Lobby.GetExp( 150 );
		Assert.Equal( 2, Lobby.Now_Lv() );
		Lobby.GetExp( 150 );
		Assert.Equal( 3, Lobby.Now_Lv() );
		Assert.Equal( 0, Data.EXP );
	}

	[Fact]
	public void GoStage_100_Saves_And_Quits()
	{
		Press( "GoStage_100" );
		Assert.True( Application.quitRequested );
		// The rebuild shows that stage 100 was saved before the quit.
		Lobby_Scene.Build();
		Assert.Equal( 100, Lobby.Now_in_Stage() );
	}

	[Fact]
	public void Reset_All_Data_Deletes_Every_Saved_Value_And_Quits()
	{
		Press( "totest_gold" );
		PlayerPrefs.SetInt( "effectoff", 1 );
		// The reset removes every PlayerPrefs key, effectoff included, not only the game save.
		Press( "totest_reset_all_data" );
		Assert.True( Application.quitRequested );
		Assert.Equal( "", Saved );
		Assert.Equal( 0, PlayerPrefs.GetInt( "effectoff" ) );
		Lobby_Scene.Build();
		Assert.Equal( 0, Lobby.Now_Gold() );
	}

	[Fact]
	public void Sounds_Play_Their_Clip_Unless_Effects_Are_Off()
	{
		string[] Plays = { "Sound AudioPlay 1", "Sound2 AudioPlay 2", "Fx AudioPlay 0", "Fx AudioPlay_ATTACK 1", "Click AudioPlay_Click 2" };
		// Drops the output printed while the scene was built.
		Output();
		foreach ( string Play in Plays )
			Lobby_Scene.Press( Play );
		// Each press prints one line naming the clip it played, chosen by the clip index.
		Assert.Equal( "sound sound_1,sound sound2_2,sound fx_0,sound attack_1,sound click_2", string.Join( ",", Output().Split( '\n', StringSplitOptions.RemoveEmptyEntries ) ) );

		// With effectoff set, all five presses stay silent.
		PlayerPrefs.SetInt( "effectoff", 1 );
		foreach ( string Play in Plays )
			Lobby_Scene.Press( Play );
		Assert.Equal( "", Output() );
	}
}
