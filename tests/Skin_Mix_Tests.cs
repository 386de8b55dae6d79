/*
 * Checks the skin mixes against the saved copy counts: four copies of the tab's star make one
 * skin, forty-four make eleven, and a roll never passes the top star or picks row 0. Setting the
 * success percent to 100 or 0 fixes each roll.
 */
using System.Linq;
using Xunit;

public class Skin_Mix_Tests : Lobby_Test
{
	static int Copies => Data.Trainer_Have.Sum();

	static int Star_Copies( int star_ ) => Enumerable.Range( 0, Data.Trainer_Have.Length ).Where( i => DataTableManager.Instance.refSkin[ i ].S_STAR == star_ ).Sum( i => Data.Trainer_Have[ i ] );

	[Fact]
	public void Four_Skin_Mix_Turns_Four_Copies_Into_One_Skin_Of_The_Rolled_Star()
	{
		DataBaseScript.instance.Skin_Mix_Success_Percent = 100;
		// totest_skin gives twelve 1-star copies, and the fill takes one copy each from skins 1 to
		// 4.
		Press( "totest_skin", "to_into_skinmix_4x" );
		Assert.Equal( new[] { 1, 2, 3, 4 }, Lobby.Index_Skin_Mix_4x_Array );
		Output();
		Press( "tomix_skin" );

		// 12 - 4 = 8 one-star copies; the 2-star result is already owned, so its count rises from
		// 12 to 13.
		Assert.Equal( new[] { 8, 13 }, new[] { Star_Copies( 1 ), Star_Copies( 2 ) } );
		Assert_Saved();
		Assert.Matches( @"^text RGBA\(1.0, 1.0, 0.0, 1.0\) Skin (1[3-9]|2[0-4]) \(2 star, \+1\)\nsound click_0\n$", Output() );
		Assert.False( Lobby.Can_Mix_Skin_4x || Lobby.Index_Skin_Mix_4x_Array.Any( i => i != 0 ) || Lobby.UI_Skin_Mix.activeSelf );
	}

	[Fact]
	public void Four_Skin_Mix_Needs_Four_Copies_And_Flags_A_New_Skin()
	{
		DataBaseScript.instance.Skin_Mix_Success_Percent = 0;
		Data.Trainer_Have[ 5 ] = 3;
		Press( "to_into_skinmix_4x", "tomix_skin" );
		// Three copies fill only three slots, so the mix does nothing.
		Assert.Equal( 3, Copies );

		Data.Trainer_Have[ 5 ] = 4;
		Press( "to_into_skinmix_4x", "tomix_skin" );
		Assert.Equal( 0, Copies );
		// Skin 5's four copies are spent, and the 1-star result, not owned before, is flagged
		// instead of counted.
		int Gained = System.Array.IndexOf( Data.Trainer_Bool, true );
		Assert.Equal( 1, DataTableManager.Instance.refSkin[ Gained ].S_STAR );
		Assert.Single( Data.Trainer_Bool, true );
	}

	[Fact]
	public void Bulk_Mix_Takes_44_Copies_Of_The_Tab_Star_For_11_Skins()
	{
		for ( int i = 1; i <= 11; i++ )
			Data.Trainer_Have[ i ] = 4;
		Data.Trainer_Have[ 1 ] = 3;
		Press( "to_into_skinmix_44x", "tomix_skin_44x" );
		// 43 copies leave the bulk mix not ready, so nothing is spent.
		Assert.Equal( 43, Copies );

		Data.Trainer_Have[ 1 ] = 4;
		Press( "to_into_skinmix_44x" );
		Assert.True( Lobby.Can_Mix_Skin_44x );
		Output();
		Press( "tomix_skin_44x" );

		// Each result either flags a new skin or raises a count.
		Assert.Equal( 11, Copies + Data.Trainer_Bool.Count( b => b ) );
		Assert.Equal( 11, Output().Split( "Skin " ).Length - 1 );
		Assert_Saved();
		Assert.False( Lobby.Can_Mix_Skin_44x || Lobby.Index_Skin_Mix_44x_Array.Any( i => i != 0 ) );
	}

	[Fact]
	public void Another_Tab_Mixes_Its_Own_Star()
	{
		DataBaseScript.instance.Skin_Mix_Success_Percent = 0;
		Press( "totest_skin", "toskin_tab 2", "to_into_skinmix_4x", "tomix_skin" );
		// Tab 2 is the 3-star tab: twelve copies lose four and gain one back at 0%, which leaves
		// 9.
		Assert.Equal( new[] { 12, 12, 9 }, new[] { Star_Copies( 1 ), Star_Copies( 2 ), Star_Copies( 3 ) } );
	}

	[Fact]
	public void Mix_Rolls_Never_Pass_The_Top_Star_And_Never_Pick_Skin_0()
	{
		DataBaseScript.instance.Skin_Mix_Success_Percent = 100;
		// At 100% a 4-star skin still rises, but a 5-star skin, the top star, cannot.
		Assert.Equal( new[] { 1, 0 }, new[] { DataBaseScript.instance.Get_Skin_Mix_Success( 4 ), DataBaseScript.instance.Get_Skin_Mix_Success( 5 ) } );
		for ( int i = 0; i < 200; i++ )
			Assert.Equal( 1, DataTableManager.Instance.refSkin[ DataBaseScript.instance.Get_Index_Skin_By_Star( 1 ) ].S_STAR );
	}
}
