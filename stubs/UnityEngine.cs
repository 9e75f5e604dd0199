// A plain stand-in for the Unity engine, the host of these scripts, which is not rebuilt here: only what the
// scripts and the other stand-ins call. The scene is the list of live objects; Engine runs its frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;
	}

	public class Material {
		public Color color;
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public string name { get { return gameObject.name; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;

		public Transform parent {
			set { value.children.Add(this); }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}
	}

	public class Renderer : Component {
		public Material material;
	}

	public class BoxCollider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public class Camera : Component {
		/// <summary>
		/// Orthographic, one screen unit to one world unit.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = new Vector3(position.x, position.y, transform.position.z) };
		}
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			foreach (GameObject go in GameObject.scene) {
				BoxCollider box = go.GetComponent<BoxCollider>();
				Vector3 p = go.transform.position;
				if (box != null && p.z >= ray.origin.z && (hit.transform == null || p.z < hit.transform.position.z)
					&& Math.Abs(ray.origin.x - p.x) <= box.size.x / 2 && Math.Abs(ray.origin.y - p.y) <= box.size.y / 2)
					hit.transform = go.transform;
			}
			return hit.transform != null;
		}
	}

	public class GameObject {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method, public or private, on each component: how the engine sends Awake, Start and Update.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		/// <summary>
		/// Scenes are not written, so the current scene's objects are dropped and nothing new is loaded.
		/// </summary>
		public static void LoadLevel (string name) {
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
			GameObject.scene.Clear();
		}
	}

	public static class Input {
		internal static bool held;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && held;
		}
	}

	public static class Time {
		public static float deltaTime = 0.05f;
	}

	/// <summary>
	/// The engine's own loop, which Unity gives no public name.
	/// </summary>
	public static class Engine {
		public static void Run (float seconds) {
			for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++)
				foreach (GameObject go in GameObject.scene.ToArray())
					go.SendMessage("Update");
		}

		public static void Tap (float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.held = true;
			Run(Time.deltaTime);
			Input.held = false;
		}
	}
}
