// Stand-in for the Unity engine's services and components that the game's scripts call: input,
// application, PlayerPrefs, Resources, renderers, rigidbody (records forces, no physics), camera,
// particle systems (plain state), immediate-mode GUI (labels recorded), on-screen keyboard and the
// Android plugin bridge (the device is not rebuilt: a static call is logged).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Backspace, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow, RightShift, LeftShift, C, N, P
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key);
		}
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { English, German }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string loadedLevelName { get { return Host.activeScene; } }

		// Like the engine's, the load happens at the end of the frame.
		public static void LoadLevel(string name)
		{
			Host.pendingScene = name;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		internal static string file;

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return int.TryParse(GetString(key), out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}

		public static void Save()
		{
			if (file != null) File.WriteAllLines(file, values.Select(v => v.Key + "\t" + v.Value));
		}

		/// <summary>Host-facing: keeps the prefs in a file, one key TAB value a line, loaded now.</summary>
		public static void UseFile(string path)
		{
			file = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('\t')))
				values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Texture2D : Object
	{
	}

	/// <summary>
	/// Loads from the Resources folder beside the program: NAME.txt as a TextAsset, NAME.prefab as a
	/// prefab (first line: the root's component types, each maybe followed by field=value words; then
	/// "child: Type field=value ..." a line), any other file as a placeholder texture.
	/// </summary>
	public static class Resources
	{
		static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			string file = Path.Combine(root, path), name = Path.GetFileName(path);
			if (File.Exists(file + ".txt")) return new TextAsset { name = name, text = File.ReadAllText(file + ".txt") };
			if (File.Exists(file + ".prefab")) return new GameObject(name, false) { prefab = File.ReadAllText(file + ".prefab") };
			string folder = Path.GetDirectoryName(file);
			if (Directory.Exists(folder) && Directory.GetFiles(folder, name + ".*").Any()) return new Texture2D { name = name };
			return null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}

		internal static GameObject Build(string name, string prefab)
		{
			string[] lines = prefab.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
			var obj = new GameObject(name);
			obj.SetActive(false);
			// Words with "=" set a field of the component named before them; a GameObject field is set to the root.
			Component component = null;
			Action<string> word = w =>
			{
				if (!w.Contains('='))
				{
					component = component.gameObject.AddComponent(FindType(w));
					return;
				}
				FieldInfo field = component.GetType().GetField(w.Substring(0, w.IndexOf('=')));
				string value = w.Substring(w.IndexOf('=') + 1);
				field.SetValue(component, field.FieldType == typeof(GameObject) ? obj : field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value)
					: Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
			};
			component = obj.transform;
			foreach (string w in lines[0].Split(' ', StringSplitOptions.RemoveEmptyEntries)) word(w);
			foreach (string line in lines.Skip(1))
			{
				string child = line.Substring(0, line.IndexOf(':'));
				var childObj = new GameObject(child);
				childObj.transform.parent = obj.transform;
				component = childObj.transform;
				foreach (string w in line.Substring(line.IndexOf(':') + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries)) word(w);
				foreach (Component owner in obj.components)
				{
					FieldInfo field = owner.GetType().GetField(child);
					if (field != null && field.FieldType.IsInstanceOfType(component)) field.SetValue(owner, component);
				}
			}
			obj.SetActive(true);
			return obj;
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		static Type FindType(string name)
		{
			Type type;
			if (!types.TryGetValue(name, out type))
				types[name] = type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).First(t => t.FullName == name);
			return type;
		}
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public float mass = 1, drag;
		/// <summary>The last force added (there is no physics simulation).</summary>
		public Vector3 lastForce;

		public void AddForce(Vector3 force)
		{
			lastForce = force;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public Color startColor = new Color(1, 1, 1, 1);
		MinMaxCurve rate;

		public float emissionRate
		{
			get { return rate.constantMax; }
			set { rate = new MinMaxCurve(value); }
		}

		public EmissionModule emission
		{
			get { return new EmissionModule { system = this }; }
		}

		public struct EmissionModule
		{
			internal ParticleSystem system;

			public MinMaxCurve rate
			{
				get { return system.rate; }
				set { system.rate = value; }
			}
		}

		public struct MinMaxCurve
		{
			public float constantMax;

			public MinMaxCurve(float constant)
			{
				constantMax = constant;
			}
		}
	}

	/// <summary>Immediate-mode GUI: this frame's labels and sliders are kept for the host to print.</summary>
	public static class GUI
	{
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text)
		{
			labels.Add(text);
		}

		// Drawn as a label; the stand-in has no pointer, so it is never clicked.
		public static bool Button(Rect position, string text)
		{
			labels.Add("[" + text + "]");
			return false;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			value = Mathf.Clamp(value, leftValue, rightValue);
			labels.Add(string.Format(CultureInfo.InvariantCulture, "slider {0} of {1}..{2}", value, leftValue, rightValue));
			return value;
		}
	}

	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard open;
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text)
		{
			return open = new TouchScreenKeyboard { text = text };
		}
	}

	public class AndroidJavaClass
	{
		readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Host.Log.Add("device: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
