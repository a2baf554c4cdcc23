// Stands in for the Unity engine, which these machines lack: only the members that the game's scripts
// call, each doing its plain work, and what the example needs to play the engine's part (Engine: the
// scene's objects, frames, touches and the levels it builds). Written from the scripts' calls, not from
// the engine's source. Nothing is drawn; sounds and logs are reported on standard output.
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
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public GameObject parent;
		public bool activeSelf = true;

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, body = routine });
	}

	public class GUIElement : Behaviour
	{
		// The element's screen rectangle, set by whoever builds the scene.
		public Vector2 place, size;

		public bool HitTest(Vector2 point) => gameObject.activeInHierarchy
			&& point.x >= place.x && point.x < place.x + size.x && point.y >= place.y && point.y < place.y + size.y;
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GUITexture : GUIElement
	{
	}

	public class GUIStyle
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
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
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Sin(float f) => (float)Math.Sin(f);
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key) => saved.TryGetValue(key, out object value) && value is int i ? i : 0;
		public static float GetFloat(string key) => saved.TryGetValue(key, out object value) && value is float f ? f : 0;
		public static void SetInt(string key, int value) => saved[key] = value;
		public static void SetFloat(string key, float value) => saved[key] = value;
		public static void DeleteAll() => saved.Clear();
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Application
	{
		public static int loadedLevel = -1;

		public static void LoadLevel(int index) => Engine.next = index;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
	}

	/// <summary>
	/// The engine's part: the objects of the scene now loaded, the scenes the example registers under their
	/// build index, and one frame as the engine runs it.
	/// </summary>
	public static class Engine
	{
		public const float Step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		internal static int next = -1;
		static readonly List<Routine> routines = new List<Routine>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
		}

		// Runs a coroutine up to its next yield; a WaitForSeconds holds it for that much game time.
		internal static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (routine.body.MoveNext())
			{
				routine.until = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
				routines.Add(routine);
			}
		}

		// Calls a method on each enabled script of an active object: Start once, the others after it.
		static void Call(string method)
		{
			foreach (MonoBehaviour script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			{
				if (!script.enabled || !script.gameObject.activeInHierarchy || (method == "Start") == script.started)
					continue;
				script.started = true;
				script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
			}
		}

		/// <summary>
		/// One frame with these touches: Start, Update, coroutines and OnGUI, then game time moves on and a
		/// level asked for is built in place of the scene.
		/// </summary>
		public static void Frame(params Touch[] touches)
		{
			Input.touches = touches;
			Call("Start");
			Call("Update");
			foreach (Routine routine in routines.ToList())
				if (routine.owner.gameObject.activeInHierarchy && Time.time >= routine.until)
					Resume(routine);
			Call("OnGUI");
			Input.touches = new Touch[0];
			Time.time += Step * Time.timeScale;
			if (next >= 0)
			{
				objects.Clear();
				routines.Clear();
				Application.loadedLevel = next;
				next = -1;
				levels[Application.loadedLevel]();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}
}
