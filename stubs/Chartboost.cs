// Stand-in for the Chartboost ad service (ChartboostSDK): caches an interstitial per location when
// asked, raises didCacheInterstitial, and "shows" a cached one as one line of the log. noFill makes
// the service have no ad to give.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static bool noFill;
		public static event Action<CBLocation> didCacheInterstitial;
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			if (noFill)
				return;
			cached.Add(location);
			didCacheInterstitial?.Invoke(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
				Debug.Log("Chartboost: interstitial shown");
		}
	}
}
