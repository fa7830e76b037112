/*
 * Turns six incoming method calls into C# events: each *Event method raises the matching event,
 * and OnFailedEvent passes its reason string along. The ad wrappers create it on its own
 * GameObject and subscribe to these events.
 */
using UnityEngine;

public class ApEventsListener : MonoBehaviour
{

	public delegate void OnLoadedHandler();
	public delegate void OnOpenedHandler();
	public delegate void OnClosedHandler();
	public delegate void OnLeaveApplicationHandler();
	public delegate void OnClickedHandler();
	public delegate void OnFailedHandler(string reason);

	public event OnLoadedHandler OnLoaded;
	public event OnOpenedHandler OnOpened;
	public event OnClosedHandler OnClosed;
	public event OnLeaveApplicationHandler OnLeaveApplication;
	public event OnClickedHandler OnClicked;
	public event OnFailedHandler OnFailed;

	public void OnLoadedEvent()
	{
		// The null check skips the call when nothing is subscribed, which would otherwise throw;
		// every method here follows this pattern.
		if (OnLoaded != null)
		{
			OnLoaded();
		}
	}

	public void OnOpenedEvent()
	{
		if (OnOpened != null)
		{
			OnOpened();
		}
	}

	public void OnClosedEvent()
	{
		if (OnClosed != null)
		{
			OnClosed();
		}
	}

	public void OnLeaveApplicationEvent()
	{
		if (OnLeaveApplication != null)
		{
			OnLeaveApplication();
		}
	}

	public void OnClickedEvent()
	{
		if (OnClicked != null)
		{
			OnClicked();
		}
	}

	public void OnFailedEvent(string reason)
	{
		if (OnFailed != null)
		{
			OnFailed(reason);
		}
	}
}
