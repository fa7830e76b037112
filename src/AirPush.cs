/*
 * Bridges to the Android Airpush class through JNI, reading the running activity from
 * UnityPlayer.currentActivity for init and switching on test mode.
 */
using UnityEngine;

public class AirPush
{
	public static void init(string apiKey, string appId)
	{
		AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
		// The static methods are called through a newly constructed instance of the Java class.
		var airpushClass = new AndroidJavaObject("com.ap.AirPush");
		airpushClass.CallStatic("init", activity, apiKey, appId);
	}
	
	public static void enableTestMode()
	{
		var airpushClass = new AndroidJavaObject("com.ap.AirPush");
		airpushClass.CallStatic("enableTestMode");
	}
}
