// Stand-in for the StartApp ads plug-in (StartApp.StartAppWrapper): it shows no ads, and prints what it
// would show. showAd shows the ad that loadAd loaded; the back key closes an ad that is showing.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { TOP }

		static bool loaded, showing;

		public static void loadAd ()
		{
			loaded = true;
			Console.WriteLine ("ad loaded");
		}

		public static void showAd ()
		{
			if (!loaded)
				return;
			loaded = false;
			showing = true;
			Console.WriteLine ("ad shown");
		}

		public static void addBanner (BannerType type, BannerPosition position) => Console.WriteLine ("banner " + type + " at " + position);

		// True when it closed an ad that was showing, false when the back key is the game's.
		public static bool onBackPressed (string gameObjectName)
		{
			if (!showing)
				return false;
			showing = false;
			Console.WriteLine ("ad closed");
			return true;
		}
	}
}
