/*
 * Adapts Unity Ads to IAds as a singleton; ini initialises with the configured game ID and test
 * mode off.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public  class N_UnityAds : IAds
{
	static N_UnityAds _instance;
	bool hasAd= false;
 	public N_UnityAds()
	{
	}
	public static N_UnityAds Instance()
	{
		if (_instance == null)
		{
			_instance = new N_UnityAds();
			_instance.ini();
		}
		return _instance;
	}
	public  void ini()
	{
		Advertisement.Initialize(AdsConfig.UnityAdAdID, false);
	}
	public  void LoadAds()
	{}
	public void ShowAds()
	{
		Advertisement.Show();
	}
	/// <summary>
	/// Readiness is read from Advertisement.IsReady each call, so LoadAds has nothing to do.
	/// </summary>
	public  bool IsAviableIntersitial()
	{
		hasAd=Advertisement.IsReady();
		return hasAd;
	}
}
