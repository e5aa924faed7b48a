// Stand-in for Unity Ads (UnityEngine.Advertisements.Advertisement): ready after Initialize with a game id, Show logs and uses it up.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// The stand-in plays a mobile platform; a test may set this false to take the unsupported path.
		public static bool isSupported = true;
		public static bool allowPrecache;

		private static string gameId;
		private static bool ready;

		public static void Initialize(string appId, bool testMode)
		{
			gameId = appId;
			ready = !string.IsNullOrEmpty(appId);
			if (ready)
				Debug.Log("Unity Ads initialized with game id " + appId + (testMode ? " in test mode" : ""));
			else
				Debug.Log("Unity Ads not initialized: no game id");
		}

		public static bool isReady()
		{
			return ready;
		}

		public static void Show()
		{
			if (!ready) {
				Debug.Log("Unity Ads not ready, nothing shown");
				return;
			}
			ready = false;
			Debug.Log("Unity Ads video shown for game id " + gameId);
		}
	}
}
