// Stand-in for the StartApp ad service: no ads are fetched or shown; it keeps whether an ad is
// loaded and whether one is on screen, which is all the game's scripts ask of it.
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static bool AdLoaded { get; private set; }
		public static bool AdOnScreen { get; private set; }

		public static void loadAd() => AdLoaded = true;

		/// <summary>Shows the loaded ad, if one is.</summary>
		public static void showAd()
		{
			AdOnScreen = AdLoaded;
			AdLoaded = false;
		}

		/// <summary>True only when the back press closed an ad on screen.</summary>
		public static bool onBackPressed(string gameObjectName)
		{
			bool closed = AdOnScreen;
			AdOnScreen = false;
			return closed;
		}

		internal static void Reset() => AdLoaded = AdOnScreen = false;
	}
}
