// Stand-in for the Unity engine's object model, script lifecycle and scenes, plus the host-facing calls
// (Host) that the console host and the tests use to run frames. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static void Destroy(Object obj)
		{
			if (obj) Host.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).keep = true;
		}

		// Makes a scene object from a prefab that Resources.Load returned.
		public static GameObject Instantiate(GameObject original)
		{
			// Unity clones any GameObject and adds "(Clone)" to the name; here only an object from
			// Resources.Load has prefab text to build from, and the name is kept.
			return Resources.Build(original.name, original.prefab);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		internal string prefab;
		bool active = true;
		public readonly Transform transform;

		public GameObject(string name = "GameObject") : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			components.Add(transform);
			if (inScene) Host.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Host.Sync(this);
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			// Copied once: renaming the object later leaves this name behind, whereas in Unity a
			// component's name is always its object's.
			component.name = name;
			components.Add(component);
			Host.Sync(this);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A message no behaviour handles is skipped quietly; Unity by default logs an error
			// when nothing receives it.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Host.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform) parentTransform.children.Remove(this);
				// Local position and rotation are kept, so the world pose moves; Unity's parent
				// setter keeps the world pose instead.
				parentTransform = value;
				if (value) value.children.Add(this);
				Host.Sync(gameObject);
			}
		}

		public Vector3 position
		{
			// Parent scale is ignored, unlike Unity, where a parent's scale also stretches its
			// children's offsets.
			get { return parentTransform ? parentTransform.position + parentTransform.rotation * localPosition : localPosition; }
			set { localPosition = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position) : value; }
		}

		public Quaternion rotation
		{
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, live, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				Host.Sync(gameObject);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// A pending Invoke (method set) or a running coroutine (routine set), due at the time "at".
		internal class Timer
		{
			public string method;
			public IEnumerator routine;
			public float at, repeat;
		}

		internal readonly List<Timer> timers = new List<Timer>();

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			timers.Add(new Timer { method = methodName, at = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			timers.RemoveAll(t => t.method == methodName);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Host.Call(this, methodName, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var timer = new Timer { routine = routine };
			if (Host.Step(timer)) timers.Add(timer);
			return new Coroutine();
		}

		internal void RunTimers()
		{
			foreach (Timer timer in timers.ToList())
			{
				if (!timers.Contains(timer) || Time.time + 0.0001f < timer.at) continue;
				if (timer.routine != null)
				{
					if (!Host.Step(timer)) timers.Remove(timer);
					continue;
				}
				if (timer.repeat > 0) timer.at += timer.repeat;
				else timers.Remove(timer);
				Host.Call(this, timer.method, null);
			}
		}
	}

	public class Coroutine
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

	// Fixed frames of 1/60 s: the frame's time is read by every script alike.
	public static class Time
	{
		public static float time, deltaTime = 1f / 60f;
		public static int frameCount;
	}

	/// <summary>
	/// The host's side of the stand-in: frames, input, scenes and what the stand-ins logged.
	/// </summary>
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static event Action Tweens;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
		internal static string activeScene = "", pendingScene;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		/// <summary>What the stand-ins logged (ads, audio, device) since the host last cleared it.</summary>
		public static readonly List<string> Log = new List<string>();

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		public static void Press(KeyCode key)
		{
			nextKeys.Add(key);
		}

		/// <summary>Types into the open on-screen keyboard and closes it.</summary>
		public static void Type(string text)
		{
			if (TouchScreenKeyboard.open == null) return;
			TouchScreenKeyboard.open.text = text;
			TouchScreenKeyboard.open.done = true;
			TouchScreenKeyboard.open = null;
		}

		public static void SetNetwork(bool reachable)
		{
			Application.internetReachability = reachable ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.Where(o => o.activeInHierarchy); }
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Mathf.Round(seconds / Time.deltaTime); i++) Frame();
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.time = Time.frameCount * Time.deltaTime;
			keys = nextKeys;
			nextKeys = new HashSet<KeyCode>();
			List<Behaviour> all = objects.SelectMany(o => o.components).OfType<Behaviour>().ToList();
			foreach (Behaviour b in all.Where(b => b.live && !b.started).ToList())
			{
				b.started = true;
				Call(b, "Start", null, true);
			}
			// FixedUpdate runs exactly once a frame and LateUpdate never; Unity may run
			// FixedUpdate zero or several times a frame, and calls LateUpdate after Update.
			Each(all, "FixedUpdate");
			Each(all, "Update");
			foreach (MonoBehaviour b in all.OfType<MonoBehaviour>())
				if (!b.destroyed && b.gameObject.activeInHierarchy) b.RunTimers();
			if (Tweens != null) Tweens();
			foreach (Camera camera in all.OfType<Camera>().Where(c => c.live).ToList())
				Each(camera.gameObject.components.OfType<Behaviour>().ToList(), "OnPreRender");
			GUI.labels.Clear();
			// OnGUI runs once a frame here; Unity may call it several times a frame, once per GUI
			// event.
			Each(all, "OnGUI");
			foreach (Object obj in destroyQueue.ToList()) DestroyNow(obj);
			destroyQueue.Clear();
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				foreach (GameObject root in objects.Where(o => !o.transform.parent && !o.keep).ToList()) DestroyNow(root);
				activeScene = scene;
				scenes[scene]();
			}
		}

		/// <summary>Empties the world, the prefs, the time and the logs: a fresh start for a test.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			Tweens = null;
			pendingScene = null;
			activeScene = "";
			Time.time = 0;
			Time.frameCount = 0;
			keys.Clear();
			nextKeys.Clear();
			Log.Clear();
			PlayerPrefs.values.Clear();
			PlayerPrefs.file = null;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			TouchScreenKeyboard.open = null;
		}

		static void Each(List<Behaviour> all, string method)
		{
			foreach (Behaviour b in all)
				if (b.live) Call(b, method, null, true);
		}

		// Brings every behaviour below the object in line with its active and enabled state.
		internal static void Sync(GameObject obj)
		{
			foreach (Behaviour b in obj.components.OfType<Behaviour>().ToList())
			{
				if (b.destroyed || obj.destroyed) continue;
				if (!b.awoken && obj.activeInHierarchy)
				{
					b.awoken = true;
					Call(b, "Awake", null, true);
				}
				bool now = b.enabled && obj.activeInHierarchy;
				if (now == b.live) continue;
				b.live = now;
				Call(b, now ? "OnEnable" : "OnDisable", null, true);
			}
			foreach (Transform child in obj.transform.children.ToList()) Sync(child.gameObject);
		}

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToList()) DestroyNow(c);
				if (go.transform.parent) go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
				go.destroyed = true;
				return;
			}
			var b = obj as Behaviour;
			if (b != null && b.live)
			{
				b.live = false;
				Call(b, "OnDisable", null, true);
			}
			if (b != null && b.awoken) Call(b, "OnDestroy", null, true);
			obj.destroyed = true;
			((Component)obj).gameObject.components.Remove((Component)obj);
		}

		// One step of a coroutine; false when it has ended.
		internal static bool Step(MonoBehaviour.Timer timer)
		{
			if (!timer.routine.MoveNext()) return false;
			// Any other yielded value, a nested coroutine included, waits one frame; Unity waits
			// for a nested coroutine to finish.
			var wait = timer.routine.Current as WaitForSeconds;
			timer.at = Time.time + (wait != null ? wait.seconds : 0.001f);
			return true;
		}

		// Calls a method by name, private ones and those of base classes too, with or without its argument.
		internal static object Call(object target, string name, object arg, bool lifecycle = false)
		{
			var key = (target.GetType(), name, arg != null);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= (lifecycle ? 0 : 1))
						.OrderBy(m => m.GetParameters().Length == (arg != null ? 1 : 0) ? 0 : 1).FirstOrDefault();
				methods[key] = method;
			}
			if (method == null) return null;
			object[] args = method.GetParameters().Length == 1 ? new[] { arg } : null;
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene { name = Host.activeScene };
		}
	}
}

namespace UnityEngine.UI
{
	// CustomPopup names this namespace; it calls nothing in it.
	internal class Placeholder
	{
	}
}
