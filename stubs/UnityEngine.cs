// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SocialPlatforms). It is not the
// engine: it has only the members that the game's scripts call, and Engine, with which the start builds the
// scene and runs frames. There is no physics or renderer: the start sets what the physics would. What a
// player would see or hear prints one line on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	// The player loop as the start drives it: the scene, frames of real seconds, messages and Invoke.
	public static class Engine
	{
		public const float frame = 0.02f;
		public static bool running;
		internal static Action build;
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();

		// Registers the scene's build, so that Application.LoadLevel builds it again, and builds it.
		public static void Load (Action build)
		{
			foreach (GameObject go in scene.ToArray ())
				Object.Destroy (go);
			invokes.Clear ();
			running = true;
			(Engine.build = build) ();
		}

		public static MonoBehaviour[] Scripts ()
		{
			return scene.SelectMany (go => go.components).OfType<MonoBehaviour> ().ToArray ();
		}

		// Calls the method named as the engine would, whatever its access, on a component still in the scene.
		public static void Send (Component target, string message, params object[] args)
		{
			MethodInfo method = target.GetType ().GetMethod (message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null && target.gameObject.components.Contains (target))
				method.Invoke (target, method.GetParameters ().Length == 0 ? null : args);
		}

		internal static void Invoke (MonoBehaviour script, string method, float delay)
		{
			invokes.Add ((script, method, Time.time + delay));
		}

		public static void Frame ()
		{
			Time.time += frame * Time.timeScale;
			foreach (MonoBehaviour script in Scripts ())
				if (!script.started) {
					script.started = true;
					Send (script, "Start");
				}
			foreach (MonoBehaviour script in Scripts ())
				Send (script, "Update");
			for (var due = invokes.Find (i => i.due <= Time.time); due.script != null; due = invokes.Find (i => i.due <= Time.time)) {
				invokes.Remove (due);
				Send (due.script, due.method);
			}
		}

		public static void Run (float seconds)
		{
			for (int i = (int) Math.Round (seconds / frame); i > 0; i--)
				Frame ();
		}

		// Ends the run as the engine does: OnApplicationQuit, then OnDestroy, to every script.
		public static void End ()
		{
			running = false;
			foreach (MonoBehaviour script in Scripts ())
				Send (script, "OnApplicationQuit");
			foreach (GameObject go in scene.ToArray ())
				Object.Destroy (go);
			invokes.Clear ();
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			if (obj is GameObject go) {
				Engine.scene.Remove (go);
				foreach (Component component in go.components.ToArray ())
					Destroy (component);
			} else if (obj is Component component && component.gameObject.components.Contains (component)) {
				Engine.Send (component, "OnDestroy");
				component.gameObject.components.Remove (component);
			}
		}

		// Copies a prefab's name and tag into the scene; the placeholder prefabs have nothing else.
		public static Object Instantiate (Object original)
		{
			GameObject prefab = (GameObject) original;
			return new GameObject (prefab.name + "(Clone)") { tag = prefab.tag };
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene)
				Engine.scene.Add (this);
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody> ();

		// True while a component is constructed: the engine refuses PlayerPrefs in a constructor or field initializer.
		internal static bool constructing;

		public T AddComponent<T> () where T : Component, new ()
		{
			constructing = true;
			try {
				T component = new T { name = name, gameObject = this };
				components.Add (component);
				return component;
			} finally {
				constructing = false;
			}
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public static GameObject Find (string name) => Engine.scene.Find (go => go.name == name);

		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.scene.Where (go => go.tag == tag).ToArray ();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource> ();
		public HingeJoint hingeJoint => GetComponent<HingeJoint> ();

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print (object message) => Console.WriteLine (message);

		public void Invoke (string methodName, float time) => Engine.Invoke (this, methodName, time);
	}

	public class Transform : Component
	{
		public Vector3 position;

		// Turning shows only on screen, which this stand-in doesn't draw.
		public void LookAt (Vector3 worldPosition)
		{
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

		public static Vector3 zero => new Vector3 (0, 0, 0);

		public float magnitude => (float) Math.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => this * (1 / magnitude);

		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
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

		public static Color red => new Color (1, 0, 0, 1);
		public static Color green => new Color (0, 1, 0, 1);

		public override string ToString () => "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class HingeJoint : Component
	{
	}

	public class AudioClip : Object
	{
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool loop {
			set {
				if (value)
					Console.WriteLine (name + " loops " + clip.name);
			}
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Console.WriteLine ("plays " + clip.name);
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string id, bool value)
		{
			bools.TryGetValue (id, out bool old);
			if (old != value)
				Console.WriteLine (name + " animator: " + id + " " + value);
			bools[id] = value;
		}
	}

	public static class Time
	{
		// Scaled seconds since the run began; a frame adds its real length times timeScale.
		public static float time, timeScale = 1f;
	}

	// Kept in a file in the working directory, read on first use and written by Save.
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists (file)
			? File.ReadAllLines (file).Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => int.Parse (pair[1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key) => GameObject.constructing
			? throw new InvalidOperationException ("GetInt can't be called from a script's constructor or field initializer; call it in Start")
			: Values.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => Values[key] = value;
		public static bool HasKey (string key) => Values.ContainsKey (key);
		public static void Save () => File.WriteAllLines (file, Values.Select (pair => pair.Key + "=" + pair.Value));

		public static void DeleteAll ()
		{
			values = new Dictionary<string, int> ();
			File.Delete (file);
		}
	}

	public static class Mathf
	{
		public static float Ceil (float f) => (float) Math.Ceiling (f);
		public static int CeilToInt (float f) => (int) Math.Ceiling (f);
		public static int RoundToInt (float f) => (int) Math.Round (f);
		public static float Abs (float f) => Math.Abs (f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		// The game is an Android build.
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel;

		public static void LoadLevel (int index)
		{
			Console.WriteLine ("loads scene " + index);
			Engine.Load (Engine.build);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quits");
			Engine.End ();
		}

		public static void OpenURL (string url) => Console.WriteLine ("opens " + url);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// The keys held down, and those let go, in this frame; the start sets them.
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), released = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) => held.Contains (key);
		public static bool GetKeyUp (KeyCode key) => released.Contains (key);
	}

	public static class Resources
	{
		// A blank placeholder prefab, out of the scene, named and tagged as its path ("stump").
		public static Object Load (string path) => new GameObject (path, false) { tag = path };
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	public static class Social
	{
		public static ISocialPlatform Active;

		public static void ReportScore (long score, string board, Action<bool> callback) => Active.ReportScore (score, board, callback);
		public static void ShowAchievementsUI () => Active.ShowAchievementsUI ();
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		void ReportScore (long score, string board, Action<bool> callback);
		void ShowAchievementsUI ();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string shown;

		public string text {
			get => shown;
			set {
				shown = value;
				Console.WriteLine (name + ": " + value.Replace ("\n", " | "));
			}
		}
	}
}
