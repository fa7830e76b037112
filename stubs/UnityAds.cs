// Stand-in for the Unity Ads service (UnityEngine.Advertisements): it serves an interstitial once
// initialised, fetching the next one itself after a show, and "shows" it as one line of the log.
// noFill makes the service have no ad to give.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool noFill;
		static bool initialized;
		static bool ready;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			if (initialized && !ready)
				ready = !noFill;
			return ready;
		}

		public static void Show()
		{
			if (!IsReady())
				return;
			ready = false;
			Debug.Log("Unity Ads: interstitial shown");
		}
	}
}
