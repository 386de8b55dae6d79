/*
 * Checks the artifact shop: each draw spends its price and raises artifact levels, ten-draws open
 * at level 10, and a draw writes the cloud save only while signed in.
 */
using System.Linq;
using Prime31;
using Xunit;

public class Artifact_Tests : Lobby_Test
{
	[Fact]
	public void Gold_Draws_Take_Their_Price_And_Raise_Artifacts()
	{
		// 55000 gold pays for one single draw; at level 1 the ten-draw is refused, which leaves
		// 50000.
		Lobby.GOLD = 5000 * 11;
		Press( "tobuy_artifact_1", "tobuy_artifact_1_10x" );
		Assert.Equal( 1, Data.Artipact_Lv_1.Sum() );
		Assert.Equal( 50000, Lobby.Now_Gold() );
		Assert_Saved();
		Assert.Contains( "Artifact 1-", Output() );

		Lobby.LV = 10;
		// The ten-draw spends all 50000 for ten levels, so the single draw after it finds no gold
		// and the sum stops at 11.
		Press( "tobuy_artifact_1_10x", "tobuy_artifact_1" );
		Assert.Equal( 11, Data.Artipact_Lv_1.Sum() );
		Assert.Equal( 0, Lobby.Now_Gold() );
		Assert.Equal( 0, Data.Artipact_Lv_2.Sum() );
	}

	[Fact]
	public void Gem_Draws_Take_Their_Price_And_Raise_Artifacts()
	{
		Lobby.GEM = 300 * 11;
		Press( "tobuy_artifact_2_10x", "tobuy_artifact_2" );
		Assert.Equal( 1, Data.Artipact_Lv_2.Sum() );
		Assert.Equal( 3000, Lobby.Now_Gem() );

		Lobby.LV = 10;
		Press( "tobuy_artifact_2_10x", "tobuy_artifact_2" );
		Assert.Equal( 11, Data.Artipact_Lv_2.Sum() );
		Assert.Equal( 0, Lobby.Now_Gem() );
		Assert_Saved();
	}

	[Fact]
	public void A_Draw_Writes_The_Cloud_Save_Only_While_Signed_In()
	{
		Lobby.GOLD = 10000;
		Press( "tobuy_artifact_1" );
		Assert.Null( PlayGameServices.cloudData );

		PlayGameServices.signedIn = true;
		Press( "tobuy_artifact_1" );
		Assert.Equal( Saved, PlayGameServices.cloudData );
	}
}
