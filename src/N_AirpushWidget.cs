/*
 * Adapts an Airpush widget to IAds as a singleton built the same way as the interstitial one. ini
 * initialises Airpush and hooks OnLoaded to set hasAd, ShowAds clears it, and LoadAds is skipped
 * while it is set.
 */
using UnityEngine;
public  class N_AirpushWidget : IAds
{
	public bool hasAd 		= false;
	static N_AirpushWidget _instance;
	ApWidget apWidget = new ApWidget();
	public N_AirpushWidget()
	{
		
	}
	public static N_AirpushWidget Instance()
	{
		if (_instance == null)
		{
			_instance = new N_AirpushWidget();
			_instance.ini();
		}
		return _instance;
	}
	public  void ini()
	{
		AirPush.init(AdsConfig.AirpushAPIKey, AdsConfig.AirpushAdID);
		apWidget.eventsListener.OnLoaded += OnInterstitialLoadedHandler;
	}
	public   void OnInterstitialLoadedHandler()
	{
		hasAd 	= true;		
	}
	public void LoadAds()
	{
		if (IsAviableIntersitial())
			return;
		apWidget.Load();
	}
	public void ShowAds()
	{
		hasAd 	= false;
		apWidget.Show();
	}
	public  bool IsAviableIntersitial()
	{
		return hasAd;
	}
	/// <summary>
	/// Destroys the widget and its listener, and leaves hasAd as it was.
	/// </summary>
	public void Dissmiss()
	{
		if (apWidget != null)
		{
			apWidget.Destroy();
		}
	}
}
