/*
 * Maps a NetworkType to its singleton IAds adapter, creating that adapter on first request.
 */
using UnityEngine;
 
public class NetworkFactory  {
	
	public static  IAds Network(NetworkType type,GameObject gameObject)
	{
		if (type == NetworkType.Airpush)
			return N_Airpush.Instance();	
		else if (type == NetworkType.ChartBoost)
		  	return N_ChartBoost.Instance();
		else if (type == NetworkType.UnityAd)
			return N_UnityAds.Instance();
		else if (type == NetworkType.StartaApp)
			return N_StartApp.Instance();
		// Any type not matched above falls back to StartApp.
		return N_StartApp.Instance();
	}
}
