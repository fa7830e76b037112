/*
 * Adapts Chartboost interstitials at the default location to IAds as a singleton. ini subscribes
 * to the cached event, which sets hasAd. LoadAds asks for a cache only when no ad is held, and
 * ShowAds clears hasAd before showing.
 */
using UnityEngine;
public  class N_ChartBoost : IAds
{
	public bool hasAd 		= false;
	static N_ChartBoost _instance;
 	public N_ChartBoost()
	{ 
	}
	public static N_ChartBoost Instance()
	{
		if (_instance == null)
		{
			_instance = new N_ChartBoost();
			_instance.ini();
		}
		return _instance;
	}
	public void ini()
	{
		ChartboostSDK.Chartboost.didCacheInterstitial += OnInterstitialCachedHandler;
	}
	/// <summary>
	/// The location argument is ignored, so a cache at any location counts.
	/// </summary>
	public   void OnInterstitialCachedHandler(ChartboostSDK.CBLocation location)
	{
		hasAd 	= true;
	}
	public  void LoadAds()
	{
		if (IsAviableIntersitial())
			return;
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
	public void ShowAds()
	{
		hasAd 	= false;
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}
	public    bool IsAviableIntersitial()
	{
		return hasAd;
	}
}
