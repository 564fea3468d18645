// Plain stand-in for the Unity engine: only the members the game, its start and tests call, doing plain work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Host.Live().Where(type.IsInstanceOfType).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}

		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Host.Resume(routine);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		/// <summary>
		/// This only flips the flag, whereas Unity runs Awake and OnEnable at once when an object
		/// is first activated; here Awake and Start wait for the next Host.Frame.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Unity runs Awake inside AddComponent on an active object, but here it waits for the next
		/// Host.Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A method that no component declares is skipped silently, whereas Unity's SendMessage by
		/// default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Host.Send(behaviour, methodName, value);
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// Position is stored per object and does not move with the parent, unlike Unity, where a
		/// child's world position follows its parent.
		/// </summary>
		public Vector3 position { get; set; }
		public Transform parent { get; private set; }
		public Transform root => parent == null ? this : parent.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float this[int index] => index == 0 ? x : index == 1 ? y : z;
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit { public Vector3 point; }
	public struct Color { public float r, g, b, a; public static Color red => new Color { r = 1, a = 1 }; }
	public enum KeyCode { H = 104 }
	public class SerializeField : Attribute { }
	public class WaitForFixedUpdate { }
	public class WaitForSeconds { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public class AudioClip : Object { }
	public class Collider : Component { }
	public class BoxCollider : Collider { public Vector3 size; }

	public class AudioSource : Component
	{
		public bool mute { get; set; }
		// The stand-in for the sound device: says what would play.
		public void PlayOneShot(AudioClip clip) => Console.WriteLine($"AudioSource plays {clip?.name ?? "no clip"}, muted: {mute}");
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		static float Next() => (float)source.NextDouble() * 2 - 1;

		public static Vector3 insideUnitSphere
		{
			get { Vector3 p; do p = new Vector3(Next(), Next(), Next()); while (p.magnitude > 1); return p; }
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
		/// <summary>
		/// This draws nothing, whereas Unity shows the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and are lost when the process ends, whereas Unity keeps
		/// PlayerPrefs on disk between runs.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.GetValueOrDefault(key) is int i ? i : 0;
		public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			bool found = Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(file) + ".*").Length > 0;
			// This returns an empty object named after the file, with none of the file's content,
			// where Unity returns the loaded asset.
			return found ? new T { name = Path.GetFileName(file) } : null;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition => Host.mousePosition;
		public static bool GetButtonDown(string buttonName) => Host.buttons.Contains(buttonName);
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
	}

	// Looks straight down; a screen pixel is a world unit.
	public class Camera : Component
	{
		public static Camera main => FindObjectOfType<Camera>();
		public Ray ScreenPointToRay(Vector3 pos) => new Ray(transform.position + new Vector3(pos.x, 0, pos.y), new Vector3(0, -1, 0));
	}

	public static class Physics
	{
		/// <summary>
		/// Only BoxColliders are tested, as unrotated boxes, whereas Unity's Raycast checks every
		/// collider shape.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Object.FindObjectsOfType(typeof(BoxCollider)))
			{
				float near = 0, far = nearest;
				for (int i = 0; i < 3; i++)
				{
					float low = (box.transform.position[i] - box.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					float high = (box.transform.position[i] + box.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					near = Math.Max(near, Math.Min(low, high));
					far = Math.Min(far, Math.Max(low, high));
				}
				if (near <= far)
				{
					nearest = near;
					hit.point = ray.origin + ray.direction * near;
				}
			}
			return nearest < float.MaxValue;
		}
	}

	// The host's side, not Unity's API: frames, input, unloading.
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(IEnumerator routine, float due, int frame)> routines = new List<(IEnumerator, float, int)>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition;

		internal static List<Component> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			foreach (Component c in Live().Where(c => !c.awoken)) { c.awoken = true; Send(c, "Awake"); }
			foreach (Component c in Live().Where(c => !c.started)) { c.started = true; Send(c, "Start"); }
			// FixedUpdate runs exactly once per frame here, whereas Unity runs it on a fixed
			// timestep, zero or more times per frame.
			foreach (Component c in Live()) Send(c, "FixedUpdate");
			foreach (Component c in Live()) Send(c, "Update");
			foreach (var entry in routines.Where(r => r.frame < Time.frameCount && r.due <= Time.time).ToList())
			{
				routines.Remove(entry);
				Resume(entry.routine);
			}
			buttons.Clear();
			keys.Clear();
		}

		public static void Unload()
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			routines.Clear();
		}

		// Runs the routine to its next yield: WaitForSeconds waits game time, anything else a frame.
		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), Time.frameCount));
		}

		internal static void Send(object target, string method, params object[] args) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
	}
}

namespace UnityEngine.AI
{
	public struct NavMeshHit { public Vector3 position; }

	// A flat navmesh at height 0.
	public static class NavMesh
	{
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit();
			if (Math.Abs(sourcePosition.y) > maxDistance) return false;
			hit.position = new Vector3(sourcePosition.x, 0, sourcePosition.z);
			return true;
		}
	}

	public class NavMeshAgent : Component
	{
		Vector3 destination;
		public float speed = 3.5f;
		public bool hasPath { get; private set; }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return hasPath = true;
		}

		void Update()
		{
			if (!hasPath) return;
			Vector3 way = destination - transform.position;
			float step = speed * Time.deltaTime;
			if (way.magnitude <= step) { transform.position = destination; hasPath = false; }
			else transform.position += way * (step / way.magnitude);
		}
	}
}
