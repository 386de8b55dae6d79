/*
 * Checks the 50-slot merge field through the Lobby's commands: auto-make puts a level-1 monster in
 * the first empty slot, auto-merge joins equal levels unless a monster is held, the close sprites
 * gray a team slot, and the changed-monster message shows only once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Merge_Field_Tests : Lobby_Test
{
	[Fact]
	public void Auto_Make_Fills_The_Next_Empty_Slot_With_Level_1()
	{
		Lobby.Index_MM_Normal[ 0 ] = 3;
		Press( "toauto_make" );
		Assert.Equal( new[] { 3, 1, 0 }, Lobby.Index_MM_Normal.Take( 3 ) );
		Assert_Saved();

		// With no empty slot, auto-make changes nothing.
		System.Array.Fill( Lobby.Index_MM_Normal, 2 );
		Press( "toauto_make" );
		Assert.All( Lobby.Index_MM_Normal, l => Assert.Equal( 2, l ) );
	}

	[Fact]
	public void Auto_Merge_Joins_The_Lowest_Pair_Into_One_Of_The_Next_Level()
	{
		int[] Field = { 3, 2, 3, 2, 0, 2 };
		// The lowest pair is level 2 in slots 1 and 3: slot 1 rises to 3, slot 3 empties, and the
		// lone 2 in slot 5 waits.
		Field.CopyTo( Lobby.Index_MM_Normal, 0 );
		Press( "toauto_mix" );
		Assert.Equal( new[] { 3, 3, 3, 0, 0, 2 }, Lobby.Index_MM_Normal.Take( 6 ) );
		Assert_Saved();

		Lobby.isClick = true;
		Press( "toauto_mix" );
		Assert.Equal( new[] { 3, 3, 3, 0, 0, 2 }, Lobby.Index_MM_Normal.Take( 6 ) );
	}

	[Fact]
	public void Auto_Merge_Joins_A_Pair_Up_To_Level_9_And_Waits_Without_One()
	{
		int[] Field = { 9, 1, 2, 8, 9 };
		Field.CopyTo( Lobby.Index_MM_Normal, 0 );
		// Only the two 9s pair, which makes 10 in slot 0; the second press finds no equal levels
		// left.
		Press( "toauto_mix", "toauto_mix" );
		Assert.Equal( new[] { 10, 1, 2, 8, 0 }, Lobby.Index_MM_Normal.Take( 5 ) );
	}

	[Fact]
	public void Gray_Out_Shows_The_Close_Sprite_And_Grays_The_Slot()
	{
		Press( "togray_screen_Monster 2" );
		Assert.True( Lobby.TEAM_SPRITE_MERGEMON_CLOSE[ 2 ].enabled );
		Assert.All( new[] { Lobby.TEAM_SPRITE_MERGEMON_CLOSE[ 2 ], Lobby.TEAM_SPRITE_FLAME_CLOSE[ 2 ], Lobby.TEAM_SPRITE_FLAME_ROUND_CLOSE[ 2 ] }, s => Assert.Equal( Color.gray, s.color ) );
		Assert.False( Lobby.TEAM_SPRITE_MERGEMON_CLOSE[ 1 ].enabled );
		Assert.Equal( Color.white, Lobby.TEAM_SPRITE_FLAME_CLOSE[ 1 ].color );
	}

	[Fact]
	public void Changed_Monster_Shows_Its_Message_At_The_Next_Start_Only()
	{
		Press( "Changed_Monster" );
		Output();
		Lobby_Scene.Build();
		Assert.Equal( "text RGBA(0.0, 1.0, 0.0, 1.0) Your monster has been changed.\n", Output() );
		Lobby_Scene.Build();
		Assert.Equal( "", Output() );
	}
}
