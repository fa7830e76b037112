using UnityEngine;
public class Monotization
{
	/// <summary>
	/// Asks every network of AdsConfig.NetWorks(), in that order, to load an interstitial.
	/// </summary>
	public static void LoadAds()
	{
		foreach (NetworkType type in AdsConfig.NetWorks())
			NetworkFactory.Network(type, null).LoadAds();
	}
	/// <summary>
	/// Shows one interstitial, from the first network in AdsConfig's order that has one.
	/// </summary>
	public static void ShowAds()
	{
		foreach (NetworkType type in AdsConfig.NetWorks())
		{
			IAds ads = NetworkFactory.Network(type, null);
			if (ads.IsAviableIntersitial())
			{
				ads.ShowAds();
				return;
			}
		}
	}
}
