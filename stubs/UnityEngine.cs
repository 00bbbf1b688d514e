// Stands in for the Unity engine: what src/ calls, and a player loop (Engine.Frame); no physics, rendering or sound.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public void Normalize() { float length = (float)System.Math.Sqrt(sqrMagnitude); x /= length; y /= length; z /= length; }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
	}

	public struct Quaternion { public static Quaternion identity; }

	public class Object
	{
		public string name;

		static GameObject Of(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		/// <summary>
		/// Removal happens at once in this stub, so Find and later messages miss the object
		/// straight away; Unity delays destruction until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject)
				GameObject.scene.Remove((GameObject)obj);
			else
				Of(obj).components.Remove((Component)obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = Of(original), clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			foreach (Component c in source.components)
				if (!(c is Transform))
					clone.Add((Component)c.MemberwiseClone());
			return clone;
		}

		public static void DontDestroyOnLoad(Object target) { Of(target).keep = true; }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool keep;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name) { return scene.Find(go => go.name == name); }

		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			c.Call("Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				c.Call(methodName, value);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
		internal bool alive { get { return GameObject.scene.Contains(gameObject) && gameObject.components.Contains(this); } }

		internal void Call(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && alive)
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate }); }
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
	}

	public static class Engine
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }
		internal static List<Invocation> invokes = new List<Invocation>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		/// <summary>
		/// Each behaviour gets Start, then FixedUpdate and Update exactly once per call, whatever
		/// the step length; Unity runs FixedUpdate on a fixed timestep, which can mean several
		/// times or none in a frame.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.time += seconds;
			foreach (GameObject go in GameObject.scene.ToArray())
				foreach (MonoBehaviour b in go.components.FindAll(c => c is MonoBehaviour))
				{
					if (started.Add(b))
						b.Call("Start");
					b.Call("FixedUpdate");
					b.Call("Update");
					Invocation next;
					while (b.alive && (next = invokes.Find(i => i.owner == b && i.due <= Time.time)) != null)
					{
						if (next.rate > 0)
							next.due += next.rate;
						else
							invokes.Remove(next);
						b.Call(next.method);
					}
				}
		}
	}

	public class Transform : Component { public Vector3 position; }
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// Here the force goes straight into velocity; Unity's default force mode divides it by the
		/// mass and scales it by the time step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity.x += force.x; velocity.y += force.y; velocity.z += force.z; }
	}
	public class Material { public Vector2 mainTextureOffset; }
	public class Renderer : Component { public bool enabled = true; public Material material = new Material(); }
	public class AudioSource : Component { public bool isPlaying; public void Play() { isPlaying = true; } public void Stop() { isPlaying = false; } }
	public class Texture2D : Object { }
	public class GUITexture : Component { public Texture2D texture; }
	public class GUIText : Component { public string text; }
	public class TextMesh : Component { public string text; }
	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }

	public static class Input
	{
		public static Vector3 acceleration;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<string> keys = new List<string>();
		public static float GetAxis(string axisName) { return axes.GetValueOrDefault(axisName); }
		public static bool GetKey(string name) { return keys.Contains(name); }
	}

	public static class Application
	{
		public static bool isEditor, hasQuit;
		public static int loadedLevel;
		public static string loadedLevelName;
		public static void LoadLevel(string name) { loadedLevelName = name; GameObject.scene.RemoveAll(go => !go.keep); }
		/// <summary>
		/// Here the index is only stored and the current scene name is loaded again, while Unity
		/// loads the scene with that build index.
		/// </summary>
		public static void LoadLevel(int index) { loadedLevel = index; LoadLevel(loadedLevelName); }
		public static void Quit() { hasQuit = true; }
	}

	public enum ScreenOrientation { Unknown, Landscape }
	public static class Screen { public static int width, sleepTimeout; public static ScreenOrientation orientation; }
	public static class iPhoneKeyboard { public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight; }
	public static class Time { public static float time; }
	public static class Random { public static float Range(float min, float max) { return min + System.Random.Shared.NextSingle() * (max - min); } }
	public static class Debug { public static void Log(object message) { System.Console.WriteLine(message); } }
}
