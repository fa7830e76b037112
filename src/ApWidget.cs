/*
 * Wraps an Android widget ad and pairs it with a listener GameObject that survives scene loads,
 * both keyed by this instance's hash code. Load and IsLoaded forward to Java, Show runs once until
 * Destroy clears the shown flag, and Destroy also removes the Java widget and the listener.
 */
using UnityEngine;

public class ApWidget
{
	private bool isAlreadyShowed;
	
	private readonly AndroidJavaObject apJavaWidget;

	public ApEventsListener eventsListener;

	public ApWidget()
	{
		GameObject go = new GameObject("ApEventsListener" + GetHashCode(), typeof(ApEventsListener));
		// The listener outlives scene loads, as the singleton ad networks that own it do.
		UnityEngine.Object.DontDestroyOnLoad(go);
		eventsListener = go.GetComponent<ApEventsListener>();
		apJavaWidget = new AndroidJavaObject("com.ap.unity.ApWidgetUnity", "" + GetHashCode());
	}
	
	public void Load()
	{
		apJavaWidget.Call("load");
	}	
		
	public void Show()
	{
		if (apJavaWidget == null)
		{
			Debug.Log("Widget must be loaded before show");
			return;
		}
		if (isAlreadyShowed)
		{
			Debug.Log("Widget was already showed");
			return;
		}
		// Marked before the Java call, so repeated Show calls are refused.
		isAlreadyShowed = true;
		apJavaWidget.Call("show");
	}
	
	public bool IsLoaded
	{
		get{ return apJavaWidget.Call<bool>("isLoaded"); }
	}

	public bool IsAlreadyShowed()
	{
		return isAlreadyShowed;
	}

	public void Destroy()
	{
		isAlreadyShowed = false;
		apJavaWidget.Call("destroy");
		UnityEngine.Object.Destroy(eventsListener.gameObject);
	}
}
