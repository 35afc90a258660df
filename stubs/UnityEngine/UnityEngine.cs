// A plain stand-in for the Unity engine: only what src/, example/ and tests/ call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 up => new (0, 1, 0);
		public float magnitude => (float) System.Math.Sqrt (x * x + y * y + z * z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + -1 * b;
		public static Vector3 operator * (float f, Vector3 a) => new (f * a.x, f * a.y, f * a.z);
		public static Vector3 operator * (Vector3 a, float f) => f * a;
	}

	public record struct Vector2 (float x, float y);

	public static class Mathf {
		public static float Min (float a, float b) => System.Math.Min (a, b);
		public static float Abs (float f) => System.Math.Abs (f);
		public static float Sin (float f) => System.MathF.Sin (f);
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Random {
		static System.Random random = new ();
		/// <summary>
		/// NextSingle never returns 1, unlike Unity's Random.value, whose range includes 1.
		/// </summary>
		public static float value => random.NextSingle ();
		public static void InitState (int seed) => random = new (seed);
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static KeyCode[] held = { };
		public static Dictionary<string, float> axes = new ();
		public static bool GetKey (KeyCode key) => held.Contains (key);
		/// <summary>
		/// Gives the raw stored value, and 0 for an unknown axis, unlike Unity, which smooths
		/// keyboard axes and throws for an axis that is not set up.
		/// </summary>
		public static float GetAxis (string name) => axes.GetValueOrDefault (name);
	}

	public static class Application {
		public static bool quitting;
		public static void Quit () => quitting = true;
	}

	public class Object {
		public string name;
		public static GameObject Instantiate (GameObject original) {
			GameObject o = new (original.name + "(Clone)");
			o.components.Clear ();
			foreach (Component c in original.components)
				o.Add ((Component) c.MemberwiseClone ());
			return o;
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new ();
		internal List<Component> components = new ();
		public Transform transform => (Transform) components[0];
		public T AddComponent<T> () where T : Component, new () => (T) Add (new T ());
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			scene.Add (this);
		}

		internal Component Add (Component c) {
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public void SendMessage (string method) {
			foreach (Component c in components)
				c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Vector3 position, eulerAngles, localScale = new (1, 1, 1);
		/// <summary>
		/// Adds v in world space, unlike Unity, whose Translate(Vector3) moves along the object's
		/// own rotated axes by default.
		/// </summary>
		public void Translate (Vector3 v) => position += v;
	}

	public class Animator : Component {
		public Dictionary<string, int> integers = new ();
		public void SetInteger (string name, int value) => integers[name] = value;
	}

	public class Renderer : Component {
		public Material material = new ();
	}

	public class Material {
		public Dictionary<string, Vector2> offsets = new ();
		public void SetTextureOffset (string name, Vector2 offset) => offsets[name] = offset;
	}
}
