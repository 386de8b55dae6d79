// Stand-in for the two Prime31 plugins the project calls: Tapjoy (an ad service's offer wall) and
// PlayGameServices (sign-in and cloud save). Plain replacements with no network: they keep their state here.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class Tapjoy
	{
		public static string sdkName;
		// The placements whose content is loaded and not yet shown.
		public static readonly HashSet<string> placements = new HashSet<string>();
		// The player's currency on the service: 0 until a test's own call sets it.
		public static int currencyBalance;
		// Receives the answer of getCurrencyBalance.
		public static Action<int> onCurrencyBalance;

		public static void init( string sdkName_, bool debug_, object options_ ) => sdkName = sdkName_;

		public static void requestPlacement( string placement_ )
		{
			if ( sdkName != null )
				placements.Add( placement_ );
		}

		public static bool isPlacementContentAvailable( string placement_ ) => placements.Contains( placement_ );

		public static void showPlacementContent( string placement_ )
		{
			if ( placements.Remove( placement_ ) )
				Console.WriteLine( "Tapjoy shows " + placement_ );
		}

		public static void spendCurrency( int amount_ ) => currencyBalance -= amount_;

		public static void getCurrencyBalance() => onCurrencyBalance?.Invoke( currencyBalance );
	}

	public static class PlayGameServices
	{
		// False until a test's own call signs in.
		public static bool signedIn;
		// What was last saved to the cloud.
		public static string cloudData;

		public static bool isSignedIn() => signedIn;

		public static void saveToCloud( string data_ ) => cloudData = data_;
	}
}
