/*
 * Adapts StartApp to IAds as a singleton. LoadAds hands the wrapper a load listener and ShowAds a
 * display listener. Readiness is tracked in hasAd, which the load listener sets and ShowAds
 * clears.
 */
using UnityEngine;
using StartApp;
public  class N_StartApp : IAds
{
	static N_StartApp _instance;
	public bool hasAd= false;
	StartAppWrapper.AdEventListener LoadLisner		= new startAppLoadAdsCallBacks();
	StartAppWrapper.AdDisplayListener  ShowLisner	= new startAppDisplayAdsCallBacks();
	public N_StartApp()
	{
	}
	public static N_StartApp Instance()
	{
		if (_instance == null)
		{
			_instance = new N_StartApp();
			_instance.ini();
		}
		return _instance;
	}
	public  void ini()
	{
		StartAppWrapper.init();
	}
	public  void LoadAds()
	{
		if (IsAviableIntersitial())
			return;
		StartAppWrapper.loadAd(LoadLisner);
	}
	public void ShowAds()
	{
		hasAd 	= false;
		StartAppWrapper.showAd(ShowLisner);
	}
	public  bool IsAviableIntersitial()
	{
		return hasAd;
	}
	
}
class startAppLoadAdsCallBacks :StartAppWrapper.AdEventListener
{
	public void onReceiveAd()
	{
		// Sets the flag through Instance(), so it reaches the singleton that asked for the load.
		N_StartApp.Instance().hasAd=true;
	}
	/// <summary>
	/// A failed load leaves hasAd false, so the next LoadAds asks again.
	/// </summary>
	public void onFailedToReceiveAd()
	{
	}
}
class startAppDisplayAdsCallBacks :StartAppWrapper.AdDisplayListener
{
	public void adHidden()
	{
	}
	public void adDisplayed()
	{
	}
	public void adClicked()
	{
	}
}
