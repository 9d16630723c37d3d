// A plain stand-in for the Unity engine, which no registry serves: only the members that the
// scripts and the host in example/ call. No physics, rendering or scenes beyond what they need.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public override string ToString () => $"({x:0.##}, {y:0.##})";
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion Euler (Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public struct Bounds { public Vector3 min, max; }
	/// <summary>
	/// The arguments are dropped here; Unity's Rect stores them.
	/// </summary>
	public struct Rect { public Rect (float x, float y, float width, float height) { } }
	public struct Color { public float r, g, b, a; public static Color green => new Color { g = 1, a = 1 }; }
	public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Screen { public static int width = 800, height = 600; }

	public static class Debug { public static void DrawLine (Vector3 start, Vector3 end, Color color) { } }

	public class Object {
		public virtual string name { get; set; }
		/// <summary>
		/// Removes the object at once; Unity destroys it only after the current frame's update.
		/// </summary>
		public static void Destroy (Object obj) { if (obj is GameObject go) GameObject.all.Remove (go); }
	}

	public class GameObject : Object {
		// The scene's live objects.
		public static readonly List<GameObject> all = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		public int layer;
		public Transform transform { get; }

		public GameObject (string name) { this.name = name; transform = AddComponent<Transform> (); all.Add (this); }
		public static GameObject Find (string name) => all.Find (go => go.name == name);

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		// Calls the scripts' message method of that name, public or private, as Unity does.
		public void SendMessage (string methodName, object value = null) {
			// A method that no component has is skipped silently here; Unity by default logs an
			// error when nothing receives the message.
			foreach (var c in components.ToArray ()) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name => gameObject.name;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D> ();
		public Camera camera => GetComponent<Camera> ();
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// Adds the offset in world space; Unity's Translate without a Space argument moves along
		/// the object's own axes.
		/// </summary>
		public void Translate (float x, float y, float z) { position = position + new Vector3 (x, y, z); }
	}

	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }
	public class Camera : Behaviour { public float orthographicSize = 5; }
	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
		public Bounds bounds => new Bounds { min = transform.position + new Vector3 (-size.x / 2, -size.y / 2, 0), max = transform.position + new Vector3 (size.x / 2, size.y / 2, 0) };
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		// One physics step of 0.02 s for a mass of 1.
		public void AddForce (Vector2 force) { velocity = new Vector2 (velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f); }
	}

	public class Animator : Behaviour {
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		public void SetFloat (string name, float value) { parameters[name] = value; }
		public void SetBool (string name, bool value) { parameters[name] = value; }
	}

	public static class LayerMask {
		static readonly Dictionary<string, int> layers = new Dictionary<string, int> { { "Default", 0 }, { "Ground", 8 } };
		public static int NameToLayer (string layerName) => layers.TryGetValue (layerName, out var layer) ? layer : -1;
	}

	public static class Physics2D {
		// True when the segment meets the box collider of a live object on a layer in the mask.
		public static bool Linecast (Vector2 start, Vector2 end, int layerMask) {
			foreach (var go in GameObject.all) {
				var box = go.GetComponent<BoxCollider2D> ();
				if (box == null || (layerMask & 1 << go.layer) == 0) continue;
				var b = box.bounds;
				float t0 = 0, t1 = 1;
				if (Clip (start.x, end.x - start.x, b.min.x, b.max.x, ref t0, ref t1) && Clip (start.y, end.y - start.y, b.min.y, b.max.y, ref t0, ref t1)) return true;
			}
			return false;
		}

		static bool Clip (float from, float delta, float min, float max, ref float t0, ref float t1) {
			if (delta == 0) return from >= min && from <= max;
			float a = (min - from) / delta, b = (max - from) / delta;
			t0 = Math.Max (t0, Math.Min (a, b));
			t1 = Math.Min (t1, Math.Max (a, b));
			return t0 <= t1;
		}
	}

	public static class Input {
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) => held.Contains (key);
	}

	public static class Application {
		// The level asked for, which the host loads at the end of the frame, or -1.
		public static int requestedLevel = -1;
		public static bool quit;
		public static void LoadLevel (int index) { requestedLevel = index; }
		public static void Quit () { quit = true; }
	}

	public class GUIStyle { }

	public static class GUI {
		public static string clicked;
		/// <summary>
		/// Position and style are ignored: the button counts as pressed when its text equals
		/// GUI.clicked, which the host sets from a click line, not from the mouse.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) => text == clicked;
	}
}
