// Stand-in for the Unity engine: the members that the scripts call and the host side that the player
// and the bike need. It keeps the objects, runs frames and prints what a player would see.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		public static implicit operator bool(Object obj)
		{
			return obj != null && obj.alive;
		}

		public static void Destroy(Object obj)
		{
			// Here destruction takes effect at once, so the object tests false immediately; Unity
			// delays the actual destroy until after the current Update loop.
			obj.destroyed = true;
		}

		/// <summary>
		/// Here only a GameObject is accepted, and a component throws a cast error; Unity also
		/// takes a component and keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return SceneManager.objects.Where(o => o).SelectMany(o => o.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object
	{
		public string name;
		public Transform transform;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		internal override bool alive { get { return !destroyed && (transform.parent == null || transform.parent.gameObject); } }

		internal GameObject root { get { return transform.parent == null ? this : transform.parent.gameObject.root; } }

		public static GameObject Find(string name)
		{
			return SceneManager.objects.FirstOrDefault(o => o && o.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Here a method name that no script has is silently ignored; Unity's default SendMessage
		/// logs an error when a message has no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
			{
				script.Send(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		internal override bool alive { get { return !destroyed && gameObject; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Send(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && this)
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0f, 0f, 0f, 1f);
		public Transform parent;

		public void LookAt(Vector3 worldPosition)
		{
			// Turns about the up axis, then tilts, so that +z faces the point.
			float x = worldPosition.x - position.x, y = worldPosition.y - position.y, z = worldPosition.z - position.z;
			float yaw = (float)(Math.Atan2(x, z) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2(y, Math.Sqrt(x * x + z * z)) * 180 / Math.PI);
			rotation = Quaternion.AngleAxis(yaw, Vector3.up) * Quaternion.AngleAxis(pitch, new Vector3(1f, 0f, 0f));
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

		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360, length = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float s = (float)(Math.Sin(half) / length);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		/// <summary>
		/// Here any first live camera counts; Unity returns the first enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(); } }
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
			Console.WriteLine(gameObject.name + " plays " + name);
		}
	}

	public static class Screen
	{
		public static int height = 480;
		public static float dpi = 160;
	}

	public static class Time
	{
		internal static double now;

		public static float time { get { return (float)now; } }

		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Space,
		Escape
	}

	public static class Input
	{
		internal static KeyCode? down;

		public static bool GetKeyDown(KeyCode key)
		{
			return down == key;
		}
	}

	public static class Application
	{
		internal static bool quit;

		public static void LoadLevel(int index)
		{
			SceneManager.requested = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.FindIndex(SceneManager.scenes, s => s.name == name));
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("opens " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quits");
			quit = true;
		}

		public static void CaptureScreenshot(string filename)
		{
			// Here an empty file is written; Unity saves a rendered image of the screen.
			File.WriteAllBytes(filename, new byte[0]);
			Console.WriteLine("saves " + filename);
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// The player's part: the scenes in build order, a fresh start and one frame.
	/// </summary>
	public static class SceneManager
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static (string name, Action build)[] scenes;
		internal static int requested = -1;

		public static void Start(params (string name, Action build)[] buildOrder)
		{
			scenes = buildOrder;
			objects.Clear();
			PlayerPrefs.ints.Clear();
			Time.now = 0;
			Application.quit = false;
			Load(0);
		}

		/// <summary>
		/// Runs one frame with the key given down in it and the input (a click) after the Starts, and
		/// tells whether the game still runs.
		/// </summary>
		public static bool Frame(double deltaTime, KeyCode? key = null, Action input = null)
		{
			Time.deltaTime = (float)deltaTime;
			Time.now += deltaTime;
			Input.down = key;
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>().Where(s => !s.started))
			{
				script.started = true;
				script.Send("Start", null);
			}
			if (input != null)
			{
				input();
			}
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
			{
				script.Send("Update", null);
			}
			if (requested >= 0)
			{
				Load(requested);
			}
			return !Application.quit;
		}

		static void Load(int index)
		{
			requested = -1;
			foreach (GameObject o in objects.Where(o => !o.root.kept))
			{
				o.destroyed = true;
			}
			objects.RemoveAll(o => !o);
			scenes[index].build();
			Console.WriteLine("scene " + index + " " + scenes[index].name);
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
			{
				script.Send("OnLevelWasLoaded", index);
			}
		}
	}
}
