// Stand-in for the Unity engine (UnityEngine), the host these scripts run in: only the members that
// src/, the start (example/) and the tests call. It keeps the scenes that the host builds, runs
// frames, moves plain 2D rigid bodies and passes on the contacts that the host reports; it draws
// nothing and detects no collisions. Host is the part the start calls in Unity's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Clones a GameObject with its components and their field values, active, and wakes it.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.components.Clear();
			foreach (var component in source.components)
			{
				var copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour behaviour)
				{
					behaviour.awoken = behaviour.started = false;
				}
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Host.Wake(clone);
			return clone as T;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Host.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// The first T on an active object, also when that behaviour is disabled.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			return Host.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, private too, on each script of the object: with the value,
		/// or without it where the method takes none.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				Host.Call(behaviour, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Calls the method after that many seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add((this, methodName, Time.time + time));
		}

		/// <summary>
		/// Runs to the first yield at once; each yield resumes it in the next frame.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Host.coroutines.Add((this, routine));
			}
			return new Coroutine();
		}

		public void StopAllCoroutines()
		{
			Host.coroutines.RemoveAll(c => c.behaviour == this);
		}
	}

	public sealed class Coroutine
	{
	}

	public class Transform : Component
	{
		float angle;
		public Vector3 position { get; set; }
		public Transform parent { get; set; }

		/// <summary>
		/// A turn about z alone, as everything in this 2D game turns.
		/// </summary>
		public Quaternion rotation
		{
			get { return new Quaternion(0, 0, (float)Math.Sin(angle * Math.PI / 360), (float)Math.Cos(angle * Math.PI / 360)); }
			set { angle = (float)(Math.Atan2(value.z, value.w) * 360 / Math.PI); }
		}

		public Vector3 eulerAngles => new Vector3(0, 0, (angle % 360 + 360) % 360);
		public Vector3 right => new Vector3((float)Math.Cos(angle * Math.PI / 180), (float)Math.Sin(angle * Math.PI / 180), 0);

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			angle += zAngle;
		}
	}

	/// <summary>
	/// A body with mass and inertia 1 and no gravity, moved by its velocity each physics step.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		/// <summary>
		/// Degrees per second.
		/// </summary>
		public float angularVelocity { get; set; }

		public void AddForce(Vector2 force)
		{
			velocity = velocity + force * Time.fixedDeltaTime;
		}

		/// <summary>
		/// The torque is in radians.
		/// </summary>
		public void AddTorque(float torque)
		{
			angularVelocity += (float)(torque * Time.fixedDeltaTime * 180 / Math.PI);
		}
	}

	public class Collision2D
	{
		internal Collision2D(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
	}

	public class Material
	{
		internal Renderer owner;
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		Material own;

		/// <summary>
		/// Each renderer its own: a clone's renderer copies the material before changing it.
		/// </summary>
		public Material material
		{
			get
			{
				if (own == null || own.owner != this)
				{
					own = new Material { owner = this, color = own == null ? Color.white : own.color };
				}
				return own;
			}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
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

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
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
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f);
		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);
		public static Color magenta => new Color(1, 0, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime => fixedDeltaTime * timeScale;
		/// <summary>
		/// Scaled time since the start.
		/// </summary>
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}
	}

	/// <summary>
	/// Kept in memory; an unset key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out var value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum KeyCode
	{
		Return = 13,
		KeypadEnter = 271
	}

	public static class Input
	{
		/// <summary>
		/// True in the frame after the host releases the key.
		/// </summary>
		public static bool GetKeyUp(KeyCode key)
		{
			return Host.keysUp.Contains(key);
		}

		public static bool GetKeyUp(string name)
		{
			return Enum.TryParse(name, true, out KeyCode key) && GetKeyUp(key);
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Host.pending = index;
		}
	}

	/// <summary>
	/// What the Unity player does around the scripts, called by the start: it registers the scenes,
	/// runs frames, and passes on released keys and the contacts that its physics engine would find.
	/// </summary>
	public static class Host
	{
		/// <summary>
		/// The loaded scene's objects, inactive and kept ones too; prefabs are not in it.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour behaviour, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static int? pending;
		internal static SceneManagement.Scene active;

		/// <summary>
		/// The builder creates the scene's objects and sets their fields; Awake follows it.
		/// </summary>
		public static void AddScene(int buildIndex, string name, Action build)
		{
			scenes[buildIndex] = (name, build);
		}

		/// <summary>
		/// Takes the object out of the scene, as an asset that Instantiate clones.
		/// </summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			objects.Remove(gameObject);
			return gameObject;
		}

		public static void Release(KeyCode key)
		{
			released.Add(key);
		}

		public static void Touch(GameObject a, GameObject b)
		{
			contacts.Add((a, b));
			Message(a, b, "OnCollisionEnter2D");
		}

		public static void Leave(GameObject a, GameObject b)
		{
			contacts.RemoveAll(c => c == (a, b) || c == (b, a));
			Message(a, b, "OnCollisionExit2D");
		}

		static void Message(GameObject a, GameObject b, string method)
		{
			a.SendMessage(method, new Collision2D(b));
			b.SendMessage(method, new Collision2D(a));
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Call(MonoBehaviour behaviour, string methodName, object value = null)
		{
			var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		internal static void Wake(GameObject gameObject)
		{
			if (!gameObject.activeInHierarchy)
			{
				return;
			}
			foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake");
			}
		}

		static void Each(string method)
		{
			foreach (var behaviour in Behaviours().Where(b => b.enabled && b.started))
			{
				Call(behaviour, method);
			}
		}

		/// <summary>
		/// One frame: Start where due, then, unless the game is stopped, FixedUpdate and the physics
		/// step; Update, due Invokes and coroutines, LateUpdate, the deferred Destroys and a pending
		/// scene load.
		/// </summary>
		public static void Frame()
		{
			keysUp.UnionWith(released);
			released.Clear();
			for (bool again = true; again;)
			{
				again = false;
				foreach (var behaviour in Behaviours())
				{
					Wake(behaviour.gameObject);
					if (behaviour.enabled && !behaviour.started)
					{
						behaviour.started = again = true;
						Call(behaviour, "Start");
					}
				}
			}
			if (Time.timeScale != 0)
			{
				Each("FixedUpdate");
				foreach (var body in objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Rigidbody2D>()).Where(b => b != null))
				{
					body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.fixedDeltaTime);
					body.transform.Rotate(0, 0, body.angularVelocity * Time.fixedDeltaTime);
				}
				foreach (var (a, b) in contacts.ToList())
				{
					Message(a, b, "OnCollisionStay2D");
				}
			}
			Time.time += Time.deltaTime;
			Each("Update");
			foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(due);
				Call(due.behaviour, due.method);
			}
			foreach (var coroutine in coroutines.Where(c => c.behaviour.gameObject.activeInHierarchy).ToList())
			{
				if (!coroutine.routine.MoveNext())
				{
					coroutines.Remove(coroutine);
				}
			}
			Each("LateUpdate");
			destroyed.Distinct().ToList().ForEach(Remove);
			destroyed.Clear();
			keysUp.Clear();
			if (pending is int index)
			{
				pending = null;
				objects.Where(go => !go.kept).ToList().ForEach(Remove);
				active = new SceneManagement.Scene(scenes[index].name);
				scenes[index].build();
				objects.ToList().ForEach(Wake);
			}
		}

		static void Remove(GameObject gameObject)
		{
			foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.awoken))
			{
				Call(behaviour, "OnDestroy");
			}
			objects.Remove(gameObject);
			contacts.RemoveAll(c => c.a == gameObject || c.b == gameObject);
			invokes.RemoveAll(i => i.behaviour.gameObject == gameObject);
			coroutines.RemoveAll(c => c.behaviour.gameObject == gameObject);
		}
	}
}
