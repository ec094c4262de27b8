// Stand-in for the Unity 4 engine, which can't be had here: only what the scripts in src/ call,
// written from those callers. Objects, components and input do their plain work; the engine's
// device and service ends (sound, URLs, levels, achievements) print what they were asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		
		internal bool _destroyed;
		
		public static Object FindObjectOfType(Type type)
		{
			return Host.LiveComponents().FirstOrDefault(type.IsInstanceOfType);
		}
		
		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool _aNull = (object) a == null || a._destroyed;
			bool _bNull = (object) b == null || b._destroyed;
			return _aNull || _bNull ? _aNull && _bNull : ReferenceEquals(a, b);
		}
		
		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
		
		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		public Transform transform
		{
			get { return gameObject.transform; }
		}
		
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
		
		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}
	
	public class MonoBehaviour : Component
	{
		internal bool _started;
		
		internal readonly List<Coroutine> _routines = new List<Coroutine>();
		
		public void StartCoroutine(IEnumerator routine)
		{
			Run(new Coroutine(routine, null));
		}
		
		public void StartCoroutine(string methodName)
		{
			Run(new Coroutine((IEnumerator) Host.Message(GetType(), methodName).Invoke(this, null), methodName));
		}
		
		private void Run(Coroutine routine)
		{
			_routines.Add(routine);
			Resume(routine);
		}
		
		public void StopCoroutine(string methodName)
		{
			_routines.RemoveAll(r => r.methodName == methodName);
		}
		
		public void StopAllCoroutines()
		{
			_routines.Clear();
		}
		
		// Runs the routine to its next yield and notes what it waits for.
		internal void Resume(Coroutine routine)
		{
			if (routine.routine.MoveNext())
			{
				WaitForSeconds _wait = routine.routine.Current as WaitForSeconds;
				routine.wait = _wait == null ? 0 : _wait.seconds;
				routine.frame = Host.frameCount;
			}
			else
			{
				_routines.Remove(routine);
			}
		}
	}
	
	public sealed class Coroutine
	{
		internal readonly IEnumerator routine;
		internal readonly string methodName;
		internal float wait;
		internal int frame;
		
		internal Coroutine(IEnumerator routine, string methodName)
		{
			this.routine = routine;
			this.methodName = methodName;
		}
	}
	
	public class GameObject : Object
	{
		public string tag;
		
		public readonly Transform transform;
		
		internal bool _active = true;
		
		internal readonly List<Component> _components = new List<Component>();
		
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host._objects.Add(this);
		}
		
		public Camera camera
		{
			get { return GetComponent<Camera>(); }
		}
		
		public bool activeInHierarchy
		{
			get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		
		public T GetComponent<T>() where T : Component
		{
			return (T) GetComponent(typeof(T));
		}
		
		// Finds a component by its class or by an interface it implements.
		public Component GetComponent(Type type)
		{
			return _components.FirstOrDefault(type.IsInstanceOfType);
		}
		
		public Component[] GetComponents(Type type)
		{
			return _components.Where(type.IsInstanceOfType).ToArray();
		}
		
		public T AddComponent<T>() where T : Component
		{
			return (T) AddComponent(typeof(T));
		}
		
		public Component AddComponent(Type type)
		{
			Component _component = (Component) Activator.CreateInstance(type);
			_component.gameObject = this;
			_component.name = name;
			_components.Add(_component);
			Host.Send(_component, "Awake");
			Host.Send(_component, "OnEnable");
			return _component;
		}
		
		public void SetActive(bool value)
		{
			if (value != _active)
			{
				_active = value;
				SendMessage(value ? "OnEnable" : "OnDisable", false);
			}
		}
		
		// Finds active objects only.
		public static GameObject Find(string name)
		{
			return Host._objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
		
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host._objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
		
		public void SendMessage(string methodName)
		{
			SendMessage(methodName, true);
		}
		
		private void SendMessage(string methodName, bool needsReceiver)
		{
			bool _received = false;
			foreach (Component c in _components.ToList())
			{
				_received |= Host.Send(c, methodName);
			}
			
			if (needsReceiver && !_received)
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver");
			}
		}
	}
	
	public class Transform : Component, IEnumerable
	{
		private Vector3 _localPosition;
		
		private Transform _parent;
		
		private readonly List<Transform> _children = new List<Transform>();
		
		public Transform parent
		{
			get { return _parent; }
			set
			{
				_parent = value;
				value._children.Add(this);
			}
		}
		
		// World space: a child follows its parent.
		public Vector3 position
		{
			get { return _parent == null ? _localPosition : _parent.position + _localPosition; }
			set { _localPosition = _parent == null ? value : value - _parent.position; }
		}
		
		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
		
		public Transform FindChild(string name)
		{
			return _children.FirstOrDefault(c => c.name == name);
		}
		
		public IEnumerator GetEnumerator()
		{
			return _children.GetEnumerator();
		}
	}
	
	public class Camera : Component
	{
		// Orthographic: one world unit a pixel, the screen's centre at the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + new Vector3(position.x - Screen.width * 0.5f, position.y - Screen.height * 0.5f, position.z);
		}
	}
	
	public class Collider : Component
	{
		public bool enabled = true;
	}
	
	public class BoxCollider : Collider
	{
	}
	
	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine(name + ": AudioSource.Play");
		}
	}
	
	public class TextAsset : Object
	{
		public string text;
	}
	
	public struct Vector2
	{
		public float x;
		public float y;
		
		public static readonly Vector2 zero = new Vector2(0, 0);
		
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}
	
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 up = new Vector3(0, 1, 0);
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
		
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}
	
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}
	
	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}
	
	// Set by the host; a button pressed or let go counts as down or up until the next frame ends.
	public static class Input
	{
		internal static readonly HashSet<string> _held = new HashSet<string>();
		internal static readonly HashSet<string> _down = new HashSet<string>();
		internal static readonly HashSet<string> _up = new HashSet<string>();
		internal static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();
		internal static Touch[] _touches = new Touch[0];
		internal static bool _mouseDown;
		internal static string[] _joysticks = new string[0];
		
		public static Vector3 mousePosition;
		
		public static int touchCount
		{
			get { return _touches.Length; }
		}
		
		public static Touch GetTouch(int index)
		{
			return _touches[index];
		}
		
		public static bool GetButtonDown(string buttonName)
		{
			return _down.Contains(buttonName);
		}
		
		public static bool GetButton(string buttonName)
		{
			return _held.Contains(buttonName);
		}
		
		public static bool GetButtonUp(string buttonName)
		{
			return _up.Contains(buttonName);
		}
		
		public static float GetAxis(string axisName)
		{
			float _value;
			_axes.TryGetValue(axisName, out _value);
			return _value;
		}
		
		public static bool GetMouseButton(int button)
		{
			return _mouseDown;
		}
		
		public static string[] GetJoystickNames()
		{
			return _joysticks;
		}
	}
	
	public static class Time
	{
		public static float deltaTime;
	}
	
	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}
	
	public static class RenderSettings
	{
		public static float fogEndDistance;
	}
	
	public static class Screen
	{
		public static int width = 480;
		public static int height = 320;
	}
	
	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();
		
		public static int GetInt(string key, int defaultValue)
		{
			int _value;
			return _ints.TryGetValue(key, out _value) ? _value : defaultValue;
		}
		
		public static void SetInt(string key, int value)
		{
			_ints[key] = value;
		}
	}
	
	public class WaitForSeconds
	{
		internal readonly float seconds;
		
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
	
	// Reads a file of that name, any extension, under the output's Resources folder.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string _file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").FirstOrDefault();
			return _file == null ? null : new TextAsset { name = path, text = File.ReadAllText(_file) };
		}
	}
	
	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL " + url);
		}
		
		public static void LoadLevel(string name)
		{
			Console.WriteLine("Application.LoadLevel " + name);
		}
	}
	
	public static class Social
	{
		public static void ShowAchievementsUI()
		{
			Console.WriteLine("Social.ShowAchievementsUI");
		}
	}
}
