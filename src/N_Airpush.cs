/*
 * Adapts an Airpush interstitial to IAds as a lazily created singleton. Instance builds it once
 * and runs ini, which initialises Airpush and subscribes to the load event. hasAd turns true on
 * load and false when shown, and LoadAds does nothing while an ad is ready.
 */
using UnityEngine;
public  class N_Airpush : IAds
{
	public bool hasAd 		= false;
	static N_Airpush _instance;
	ApInterstitial apInterstitial = new ApInterstitial();
 	public N_Airpush()
	{

	}
 	public static N_Airpush Instance()
	{
		if (_instance == null)
			 {
				 _instance = new N_Airpush();
                 _instance.ini();
			 }
		return _instance;
	}
	public  void ini()
	{
		AirPush.init(AdsConfig.AirpushAPIKey, AdsConfig.AirpushAdID);
        apInterstitial.eventsListener.OnLoaded += OnInterstitialLoadedHandler;
	}
	public   void OnInterstitialLoadedHandler()
	{
		hasAd 	= true;		
	}
 	public void LoadAds()
	{
		if (IsAviableIntersitial())
			return;
		apInterstitial.Load();
	}
	public void ShowAds()
	{
		hasAd 	= false;
		apInterstitial.Show();
	}
	public  bool IsAviableIntersitial()
	{
		return hasAd;
	}
}
