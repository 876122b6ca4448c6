// Stand-in for the Unity 4 engine, which no registry serves: the members that the game's scripts
// call, a frame loop at 60 frames a second, and the host's part (Engine) that the example program
// and the tests drive. Art and sound are missing: a renderer, audio source or particle system only
// keeps its state, and a screen point is the world point at the same x, y.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			if (obj != null)
				Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class Component : Object
	{
		internal bool destroyed;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine up to its first yield at once.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			Add(typeof(Transform));
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Transform transform { get { return (Transform)components[0]; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>An active object of that name, children included, or null.</summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>A part that is not a script stands for missing art or sound, and is added on first ask.</summary>
		public T GetComponent<T> () where T : Component
		{
			T found = GetComponents<T>().FirstOrDefault();
			return found != null || typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) ? found : AddComponent<T>();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)Add(typeof(T));
		}

		Component Add (Type type)
		{
			Component part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		/// <summary>Takes the part off at once.</summary>
		internal void Remove (Component part)
		{
			part.destroyed = true;
			components.Remove(part);
		}

		/// <summary>Calls the method of that name, private ones included, on each script; a message that nothing receives is ignored.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
				Engine.Call(script, methodName, value);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform = value;
				value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children[index];
		}

		public Transform FindChild (string name)
		{
			return children.Find(c => c.name == name);
		}

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class BoxCollider : Component
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
	}

	public enum RuntimePlatform { Android }

	public enum KeyCode { Escape }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>The game is an Android game.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine("URL opened: " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
			Console.WriteLine("Game quit");
		}
	}

	public static class Input
	{
		internal static KeyCode? heldKey;
		internal static bool pressedThisFrame;
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>True only on the frame the key went down, not on the frames it is held.</summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return pressedThisFrame && heldKey == key;
		}
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	/// <summary>
	/// The host's part: builds the levels, runs the frames and hands on the mouse and the keys.
	/// A frame: Start once on each new script of an active object, OnMouseDrag while the mouse is
	/// held, Update on each started script of each active object, coroutines, pending Destroys,
	/// then a pending LoadLevel.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static int pendingLevel = -1;
		static List<Routine> routines = new List<Routine>();
		static double time;
		static GameObject pressed;

		public static bool quit { get; internal set; }

		/// <summary>Clears every object, kept ones included, and builds the level; its scripts start on the next frame.</summary>
		public static void Start (int level)
		{
			objects.ToList().ForEach(Kill);
			routines.Clear();
			doomed.Clear();
			pendingLevel = -1;
			pressed = null;
			quit = false;
			Load(level);
		}

		/// <summary>Any object of that name, inactive ones included, or null.</summary>
		public static GameObject FindAny (string name)
		{
			return objects.Find(o => o.name == name);
		}

		public static void Frame ()
		{
			if (quit)
				return;
			time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
			if (pressed != null)
				pressed.SendMessage("OnMouseDrag");
			foreach (MonoBehaviour script in Scripts().Where(s => s.started))
				Call(script, "Update");
			foreach (Routine routine in routines.ToArray())
				if (time + 1e-6 >= routine.wake) {
					routines.Remove(routine);
					Resume(routine.owner, routine.steps);
				}
			foreach (Object obj in doomed.ToArray()) {
				if (obj is GameObject)
					Kill((GameObject)obj);
				else
					((Component)obj).gameObject.Remove((Component)obj);
			}
			doomed.Clear();
			if (pendingLevel >= 0) {
				objects.Where(o => !o.kept).ToList().ForEach(Kill);
				Load(pendingLevel);
				pendingLevel = -1;
			}
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++)
				Frame();
		}

		/// <summary>Presses the mouse on the object: the pointer goes to it, then OnMouseDown.</summary>
		public static void Press (GameObject target)
		{
			pressed = target;
			Input.mousePosition = target.transform.position;
			target.SendMessage("OnMouseDown");
		}

		public static void MovePointer (float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
		}

		public static void Release ()
		{
			GameObject target = pressed;
			pressed = null;
			target.SendMessage("OnMouseUp");
		}

		/// <summary>Holds the key down for that many frames, one by default.</summary>
		public static void HoldKey (KeyCode key, int frames = 1)
		{
			Input.heldKey = key;
			for (int i = 0; i < frames; i++) {
				Input.pressedThisFrame = i == 0;
				Frame();
			}
			Input.heldKey = null;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.destroyed && routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(new Routine { owner = owner, steps = routine, wake = time + (wait == null ? 0 : wait.seconds) });
			}
		}

		static MonoBehaviour[] Scripts ()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
		}

		/// <summary>Calls the method of that name, private ones included, if the script has one and is not destroyed.</summary>
		internal static void Call (MonoBehaviour script, string methodName, object value = null)
		{
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && !script.destroyed)
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { value }, null);
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
		}

		static void Kill (GameObject target)
		{
			objects.Remove(target);
			foreach (Component part in target.GetComponents<Component>())
				part.destroyed = true;
			for (int i = 0; i < target.transform.childCount; i++)
				Kill(target.transform.GetChild(i).gameObject);
		}

		static void Load (int level)
		{
			Scenes.Build(level);
			Application.loadedLevel = level;
			Console.WriteLine("Level " + level + " loaded");
		}
	}
}
