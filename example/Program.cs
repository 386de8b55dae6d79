// The host's part of the lobby scene. In Unity the engine loads the scene and calls the scripts; here this
// program builds the scene's objects in code, calls Start as Unity does, then reads one button press a line,
// "<object> <message> [int]", sends that message to the object and prints the lobby's currencies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Lobby_Scene
{
	static readonly List<GameObject> Objects = new List<GameObject>();

	static T Add<T>( string name_ ) where T : Component, new()
	{
		GameObject Object_Temp = new GameObject( name_ );
		Objects.Add( Object_Temp );
		return Object_Temp.AddComponent<T>();
	}

	// An object whose script plays blank clips named name_0, name_1, ... through the object's AudioSource.
	static AudioClip[] Speaker( Component script_, string name_ )
	{
		script_.gameObject.AddComponent<AudioSource>();
		return Enumerable.Range( 0, 3 ).Select( i => new AudioClip { name = name_ + "_" + i } ).ToArray();
	}

	public static void Build()
	{
		Objects.Clear();
		Application.quitRequested = false;

		GameScript_Lobby_MMS Lobby = Add<GameScript_Lobby_MMS>( "Lobby" );
		Add<DataBaseScript>( "DataBase" );
		Add<EffectManager>( "EffectManager" );
		Add<UIEF_W_Script>( "UIEF_W" ).gameObject.AddComponent<TextMesh>();
		Lobby.UI_Skin_Mix = Add<TextMesh>( "UI_Skin_Mix" ).gameObject;
		Lobby.UI_Skin_Mix.SetActive( false );

		EffectManager_Click Click = Add<EffectManager_Click>( "Click" );
		Click.AudioSound_ = Speaker( Click, "click" );
		EffectSound_Game Sound = Add<EffectSound_Game>( "Sound" );
		Sound.AudioSound_ = Speaker( Sound, "sound" );
		EffectSound_Game2 Sound2 = Add<EffectSound_Game2>( "Sound2" );
		Sound2.AudioSound_ = Speaker( Sound2, "sound2" );
		FxManager_GamePlay Fx = Add<FxManager_GamePlay>( "Fx" );
		Fx.AudioSound_ = Speaker( Fx, "fx" );
		Fx.SFX_ATTACK = Speaker( Fx, "attack" );

		for ( int i = 0; i < 50; i++ )
		{
			MergeMon_Normal_Script Mon = Add<MergeMon_Normal_Script>( "MergeMon_" + i );
			Mon.Slot_Index = i;
			Lobby.OB_MM_Normal_Merge[ i ] = Mon.gameObject;
		}

		Lobby.TEAM_SPRITE_MERGEMON_CLOSE = Enumerable.Range( 0, 5 ).Select( i => Add<SpriteRenderer>( "Team_MergeMon_Close_" + i ) ).ToArray();
		Lobby.TEAM_SPRITE_FLAME_CLOSE = Enumerable.Range( 0, 5 ).Select( i => Add<SpriteRenderer>( "Team_Flame_Close_" + i ) ).ToArray();
		Lobby.TEAM_SPRITE_FLAME_ROUND_CLOSE = Enumerable.Range( 0, 5 ).Select( i => Add<SpriteRenderer>( "Team_Flame_Round_Close_" + i ) ).ToArray();
		foreach ( SpriteRenderer Close in Lobby.TEAM_SPRITE_MERGEMON_CLOSE )
			Close.enabled = false;

		Tapjoy_Script Offer_Wall = Add<Tapjoy_Script>( "Tapjoy" );
		Offer_Wall.SdkName = "Lobby_SDK";
		Offer_Wall.PlacementName = "Offer_Wall";

		foreach ( GameObject Object_Temp in Objects )
			Object_Temp.SendMessage( "Start", SendMessageOptions.DontRequireReceiver );
	}

	public static void Press( string line_ )
	{
		string[] Word = line_.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
		GameObject Target = Word.Length > 1 ? GameObject.Find( Word[ 0 ] ) : null;

		if ( Target == null )
		{
			Console.Error.WriteLine( "expected: <object> <message> [int], with a known object" );
			return;
		}
		try
		{
			Target.SendMessage( Word[ 1 ], Word.Length > 2 ? int.Parse( Word[ 2 ] ) : null );
		}
		catch ( TargetInvocationException e )
		{
			// Unity logs a script's exception and goes on.
			Console.Error.WriteLine( e.InnerException );
		}
	}

	public static string Status()
	{
		GameScript_Lobby_MMS L = GameScript_Lobby_MMS.instance;
		return $"gold {L.Now_Gold()} gem {L.Now_Gem()} ruby {L.Now_Ruby()} soulstone {L.Now_Soulstone()} mileage {L.Now_Mileage()} stage {L.Now_in_Stage()} lv {L.Now_Lv()}";
	}

	static void Main()
	{
		Build();

		string Line;
		while ( !Application.quitRequested && ( Line = Console.ReadLine() ) != null )
		{
			Press( Line );
			Console.WriteLine( Status() );
		}
	}
}
