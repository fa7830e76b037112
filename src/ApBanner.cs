/*
 * Wraps an Android banner object and pairs it with a listener GameObject for its events.
 * Construction creates both; Load, Show, IsLoaded and Destroy forward to the Java side, and Show
 * runs at most once per instance.
 */
using UnityEngine;

public class ApBanner
{
	public enum Gravity
	{
		TopLeft,
		TopCenter,
		TopRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
	
	private bool isAlreadyShowed;
	
	private readonly AndroidJavaObject apJavaBanner;
	
	public ApEventsListener eventsListener;
	
	public ApBanner()
	{
		// The same hash code names the listener and is passed to the Java constructor, linking the
		// two.
		GameObject go = new GameObject("ApEventsListener" + GetHashCode(), typeof(ApEventsListener));
		eventsListener = go.GetComponent<ApEventsListener>();
		apJavaBanner = new AndroidJavaObject("com.ap.unity.ApBannerUnity", "" + GetHashCode());
	}
	
	public void Load()
	{
		apJavaBanner.Call("load");
	}	
		
	public void Show(ApBanner.Gravity gravity)
	{
		if (apJavaBanner == null)
		{
			Debug.Log("Banner must be loaded before show");
			return;
		}
		
		if (isAlreadyShowed)
		{
			Debug.Log("Banner was already showed");
			return;
		}
		
		// Set before the Java call, so any later Show returns early even if this call throws.
		isAlreadyShowed = true;
		// The enum's ordinal is sent, for example BottomCenter as 4.
		apJavaBanner.Call("show", (int)gravity);
	}
	
	public bool IsLoaded
	{
		get{ return apJavaBanner.Call<bool>("isLoaded"); }
	}

	/// <summary>
	/// Removes the Java banner and the listener GameObject.
	/// </summary>
	public void Destroy()
	{
		apJavaBanner.Call("destroy");
		UnityEngine.Object.Destroy(eventsListener.gameObject);
	}

}
