// Stand-in for the StartApp ad service (StartApp.StartAppWrapper): loads an interstitial once
// initialised, answers the listeners, and "shows" a loaded one as one line of the log. noFill makes
// the service have no ad to give.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public interface AdEventListener
		{
			void onReceiveAd();
			void onFailedToReceiveAd();
		}

		public interface AdDisplayListener
		{
			void adHidden();
			void adDisplayed();
			void adClicked();
		}

		public static bool noFill;
		static bool initialized;
		static bool loaded;

		public static void init()
		{
			initialized = true;
		}

		public static void loadAd(AdEventListener listener)
		{
			loaded = initialized && !noFill;
			if (loaded)
				listener.onReceiveAd();
			else
				listener.onFailedToReceiveAd();
		}

		public static void showAd(AdDisplayListener listener)
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("StartApp: interstitial shown");
			listener.adDisplayed();
		}
	}
}
