// Stand-in for Unity's bridge to Android's Java (AndroidJavaObject, AndroidJavaClass) and for the
// Java side it reaches: the Unity player's activity and Airpush's SDK (com.ap). A Java class is the
// C# class of the same full name below. An ad unit "shows" its ad as one line of the log and answers
// its listener GameObject as UnitySendMessage would. AirPush.noFill makes Airpush have no ad to give.
using System;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly Type type;
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			type = Type.GetType(className, true);
			instance = Activator.CreateInstance(type, args);
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, instance, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(methodName, instance, args); }
		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, null, args); }
		public T GetStatic<T>(string fieldName) { return (T)type.GetField(fieldName).GetValue(null); }

		object Invoke(string methodName, object target, object[] args)
		{
			BindingFlags flags = BindingFlags.InvokeMethod | BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			return type.InvokeMember(methodName, flags, null, target, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
	}

	public class UnityPlayerActivity
	{
	}
}

namespace com.ap
{
	public class AirPush
	{
		public static bool noFill;
		internal static bool initialized;

		public static void init(AndroidJavaObject activity, string apiKey, string appId)
		{
			initialized = true;
		}
	}
}

namespace com.ap.unity
{
	public class ApAdUnity
	{
		readonly string id;
		readonly string kind;
		bool loaded;

		protected ApAdUnity(string id, string kind)
		{
			this.id = id;
			this.kind = kind;
		}

		public void load()
		{
			loaded = com.ap.AirPush.initialized && !com.ap.AirPush.noFill;
			GameObject listener = GameObject.Find("ApEventsListener" + id);
			if (loaded)
				listener?.SendMessage("OnLoadedEvent");
			else
				listener?.SendMessage("OnFailedEvent", com.ap.AirPush.initialized ? "no fill" : "AirPush is not initialised");
		}

		public bool isLoaded()
		{
			return loaded;
		}

		public void show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("Airpush: " + kind + " shown");
		}

		public void destroy()
		{
			loaded = false;
		}
	}

	public class ApInterstitialUnity : ApAdUnity
	{
		public ApInterstitialUnity(string id) : base(id, "interstitial") { }
	}

	public class ApBannerUnity : ApAdUnity
	{
		public ApBannerUnity(string id) : base(id, "banner") { }

		public void show(int gravity)
		{
			show();
		}
	}

	public class ApWidgetUnity : ApAdUnity
	{
		public ApWidgetUnity(string id) : base(id, "widget") { }
	}
}
