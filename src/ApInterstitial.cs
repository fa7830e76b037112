using UnityEngine;

public class ApInterstitial
{
	private readonly AndroidJavaObject apJavaInterstitial;	
	public ApEventsListener eventsListener;
	
	public ApInterstitial()
	{
		// Listener GameObject and Java object share this instance's hash code as their identifying
		// string.
		GameObject go = new GameObject("ApEventsListener" + GetHashCode(), typeof(ApEventsListener));
		// The listener outlives scene loads, as the singleton ad networks that own it do.
		UnityEngine.Object.DontDestroyOnLoad(go);
		eventsListener = go.GetComponent<ApEventsListener>();
		apJavaInterstitial = new AndroidJavaObject("com.ap.unity.ApInterstitialUnity", "" + GetHashCode());
	}
	
	public void Load()
	{
		apJavaInterstitial.Call("load");
	}
	
	public void Show()
	{
		if (apJavaInterstitial == null)
		{
			Debug.Log("Interstitial must be loaded before show");
			return;
		}
		apJavaInterstitial.Call("show");
	}

	public bool IsLoaded
	{
		get{ return apJavaInterstitial.Call<bool>("isLoaded"); }
	}

	/// <summary>
	/// Removes the listener GameObject; the Java interstitial object is left alone here.
	/// </summary>
	public void Destroy()
	{
		UnityEngine.Object.Destroy(eventsListener.gameObject);
	}
}
