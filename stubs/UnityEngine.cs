// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call, run by the example instead of the player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		// Destroy takes the object out of the scene, so Find no longer returns it.
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object target) { }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		// No parents here, so the local and the world position are one vector.
		public Vector3 localPosition;
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		// As in Unity: only an active object of that name is found.
		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(go => go.activeSelf && go.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		public Component AddComponent(string className)
		{
			return Attach((Component)Activator.CreateInstance(Type.GetType("UnityEngine." + className)));
		}

		private Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		// Calls the method of that name, of any visibility, on every component that has one; an exception
		// is printed and the next receiver goes on, as Unity's player does.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null) continue;
				try
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine(e.InnerException);
				}
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class TextAsset : Object
	{
		public string text;

		public override string ToString() { return text; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Debug.Log("Play sound: " + (clip == null ? "(none)" : clip.name));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1F;
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
		public static int antiAliasing;
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName = string.Empty;

		// The host stops when this is raised.
		public static event Action quitting;

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			if (quitting != null) quitting();
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		// Set by the host for the frame in which that key went down.
		public static KeyCode keyDownThisFrame = KeyCode.None;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDownThisFrame;
		}
	}

	public enum TextAnchor { LowerLeft }

	// No Java VM here: each static call is printed and answers the type's default.
	public class AndroidJavaClass
	{
		private readonly string className;

		public AndroidJavaClass(string className) { this.className = className; }

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("[Java] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			return default(T);
		}
	}

	public static class Resources
	{
		// Loads Resources/<path>.<ext> beside the program, named by the file's name; null where none exists.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".json")) return new TextAsset { name = name, text = File.ReadAllText(file + ".json") };
			if (File.Exists(file + ".wav")) return new AudioClip { name = name };
			if (File.Exists(file + ".png")) return new Texture2D { name = name };
			return null;
		}
	}

	// Kept in a file in the working folder, read at first use and written at each set.
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FileName))
						foreach (string line in File.ReadAllLines(FileName))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static string GetString(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
