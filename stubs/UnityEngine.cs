// Stand-in for the Unity engine, the host program that runs the game's scripts: UnityEngine,
// UnityEngine.UI and UnityEngine.SceneManagement with only the members the scripts call, and the
// engine's frame loop (Engine.Frame) that the host part calls. It draws and simulates nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// A GameObject leaves the scene; a component leaves its GameObject.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				Engine.objects.Remove(go);
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
			if (obj != null)
				obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// A copy of the object and of its components' fields at the parent's position, in the scene;
		/// its scripts' Start has not run yet.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			copy.transform.position = parent.position;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public readonly Transform transform = new Transform();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add(this);
			foreach (Type type in components)
				AddComponent(type);
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Active objects of the scene only.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		/// <summary>
		/// Calls the method on each component that has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToList())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, Engine.methods);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the named method at once up to its first yield; the frame loop resumes it.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Resume(this, (IEnumerator)GetType().GetMethod(methodName, Engine.methods).Invoke(this, null));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 forward = new Vector3(0, 0, 1);

		public void LookAt(Transform target)
		{
			Vector3 way = target.position - position;
			if (way.magnitude > 0)
				forward = way * (1 / way.magnitude);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		// Equal within Unity's tolerance.
		public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }

		/// <summary>
		/// Lands on the target when it is within one step.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			float distance = way.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + way * (maxDistanceDelta / distance);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Material : Object
	{
		public Color color;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { floats.TryGetValue(name, out float value); return value; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(float x, float y, float z)
		{
			velocity += new Vector3(x, y, z);
		}
	}

	public class Collider : Component
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeSinceLevelLoad;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		internal static KeyCode? pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed == key;
		}
	}

	public static class Application
	{
		public static bool hasQuit;

		public static void Quit()
		{
			hasQuit = true;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object value) ? (int)value : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) { return prefs.TryGetValue(key, out object value) ? (float)value : 0; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The engine's frame loop, called by the host part.
	/// </summary>
	public static class Engine
	{
		internal const BindingFlags methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		/// <summary>
		/// The objects of the scene, and those kept through scene loads.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static double clock;

		/// <summary>
		/// One frame of the given length: a pending scene load, Start, FixedUpdate (one physics step a
		/// frame), Update, then the coroutines that are due. The key, if any, is down in this frame.
		/// </summary>
		public static void Frame(float deltaTime, KeyCode? key = null)
		{
			if (SceneManagement.SceneManager.pending != null)
			{
				foreach (GameObject o in objects.Where(o => !o.kept).ToList())
					Object.Destroy(o);
				string scene = SceneManagement.SceneManager.pending;
				SceneManagement.SceneManager.pending = null;
				SceneManagement.SceneManager.scenes[scene]();
				Time.timeSinceLevelLoad = 0;
			}
			Time.deltaTime = deltaTime;
			Input.pressed = key;
			Each("Start");
			Each("FixedUpdate");
			Each("Update");
			foreach (var entry in routines.ToList())
			{
				if (entry.owner.destroyed || entry.owner.gameObject.destroyed)
					routines.Remove(entry);
				else if (clock >= entry.at - 1e-6)
				{
					routines.Remove(entry);
					Resume(entry.owner, entry.routine);
				}
			}
			Input.pressed = null;
			clock += deltaTime;
			Time.timeSinceLevelLoad += deltaTime;
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (!script.gameObject.activeSelf || script.destroyed || script.gameObject.destroyed || script.started != (method != "Start"))
					continue;
				script.started = true;
				script.GetType().GetMethod(method, methods)?.Invoke(script, null);
			}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		/// <summary>
		/// How the host part builds each scene, by name.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pending;

		/// <summary>
		/// Before the next frame, every object of the scene is destroyed and the scene is built afresh.
		/// </summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			pending = sceneName;
		}
	}
}
