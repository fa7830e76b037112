/*
 * Holds the ad network credentials as static strings and builds the list of networks the game
 * uses.
 */
using UnityEngine;
using System.Collections.Generic;
public  class AdsConfig : MonoBehaviour
{
	public static string AirpushAdID 	= "YOUR_AIRPUSH_APP_ID";
	public static string AirpushAPIKey 	= "YOUR_AIRPUSH_API_KEY";
	public static string UnityAdAdID 	= "YOUR_UNITY_ADS_GAME_ID";	
	public static string privacyLink    = string.Empty;
	
	
	/// <summary>
	/// Builds a new list on every call, in the order Unity Ads, Airpush, Chartboost, StartApp.
	/// </summary>
	public static List<NetworkType> NetWorks()
	{
		List<NetworkType> netWorksList = new List<NetworkType>();
		netWorksList.Add(NetworkType.UnityAd);
		netWorksList.Add(NetworkType.Airpush);
		netWorksList.Add(NetworkType.ChartBoost);
		netWorksList.Add(NetworkType.StartaApp);
		return netWorksList;
	}

}
