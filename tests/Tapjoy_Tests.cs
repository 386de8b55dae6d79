/*
 * Checks the offer-wall flow and the balance-to-gems exchange through messages to the Tapjoy
 * object.
 */
using Prime31;
using Xunit;

public class Tapjoy_Tests : Lobby_Test
{
	[Fact]
	public void Start_Initializes_The_Service_And_Requests_The_Placement()
	{
		Assert.Equal( "Lobby_SDK", Tapjoy.sdkName );
		Assert.True( Tapjoy.isPlacementContentAvailable( "Offer_Wall" ) );
	}

	[Fact]
	public void ShowTapjoy_Shows_Loaded_Content_Else_Requests_It_Again()
	{
		Output();
		// Loaded content is shown and used up.
		Lobby_Scene.Press( "Tapjoy ShowTapjoy" );
		Assert.Equal( "Tapjoy shows Offer_Wall\n", Output() );
		Assert.False( Tapjoy.isPlacementContentAvailable( "Offer_Wall" ) );

		Tapjoy.sdkName = null;
		// With nothing loaded there is no show, but the service is set up and the placement is
		// requested again, which requestPlacement keeps only once sdkName is set.
		Lobby_Scene.Press( "Tapjoy ShowTapjoy" );
		Assert.Equal( "", Output() );
		Assert.True( Tapjoy.isPlacementContentAvailable( "Offer_Wall" ) );

		Tapjoy.sdkName = null;
		// While content is loaded, Set_Tapjoy leaves the service alone; once the placements are
		// cleared, it requests again.
		Lobby_Scene.Press( "Tapjoy Set_Tapjoy" );
		Assert.Null( Tapjoy.sdkName );
		Tapjoy.placements.Clear();
		Lobby_Scene.Press( "Tapjoy Set_Tapjoy" );
		Assert.True( Tapjoy.isPlacementContentAvailable( "Offer_Wall" ) );
	}

	[Fact]
	public void GetAvailGem_Turns_The_Balance_Into_Gems()
	{
		Lobby_Scene.Press( "Tapjoy GetAvailGem" );
		Assert.Equal( 0, Lobby.Now_Gem() );

		Tapjoy.currencyBalance = 25;
		Lobby.UI_Skin_Mix.SetActive( true );
		Output();
		// The whole balance of 25 becomes gems: it is spent on the service, the data is saved, the
		// popup is closed and "+25" is shown in cyan.
		Lobby_Scene.Press( "Tapjoy GetAvailGem" );
		Assert.Equal( 0, Tapjoy.currencyBalance );
		Assert.Equal( 25, Lobby.Now_Gem() );
		Assert_Saved();
		Assert.False( Lobby.UI_Skin_Mix.activeSelf );
		Assert.Equal( "text RGBA(0.0, 1.0, 1.0, 1.0) +25\n", Output() );
	}
}
