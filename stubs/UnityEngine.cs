// A plain stand-in for the Unity engine, the host program, which is not rebuilt here: only the members
// that the game's scripts call, plus what a host (example/) needs to play them as the engine does.
// It is the renderer and the speaker too: it prints one line for each change that a player would see
// or hear, and each Debug.Log and print.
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

		internal static void Show(string line) => Console.WriteLine(line);

		// Copies the object with its components and children, as "NAME(Clone)", into play.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = Copy((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.turn = rotation;
			GameObject.scene.Add(copy);
			Show("Instantiate " + copy.name);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { active = original.active };
			if (parent != null) copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.turn = original.transform.turn;
			foreach (var component in original.components.Where(c => !(c is Transform))) {
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (var child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		// Takes a script off its object, or an object out of play.
		public static void Destroy(Object obj)
		{
			if (obj is Component component) {
				component.gameObject.components.Remove(component);
			} else {
				GameObject.scene.Remove((GameObject)obj);
				Show("Destroy " + obj.name);
			}
		}
	}

	public class GameObject : Object
	{
		// The objects in play in the loaded level: the host adds those it builds, Instantiate its copies.
		public static readonly List<GameObject> scene = new List<GameObject>();

		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		// Calls the method of that name, private ones too, on each of the object's scripts.
		public void SendMessage(string methodName)
		{
			foreach (var component in components.ToArray())
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			Show(name + (state ? ": active" : ": inactive"));
			foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		// Refused before the component is on its object, in a constructor too.
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		internal Quaternion turn = Quaternion.identity;
		Transform parentTransform;

		public Vector3 position;

		public Quaternion rotation {
			get => turn;
			set { turn = value; Show(gameObject.name + " rotation: " + value); }
		}

		public Transform parent {
			get => parentTransform;
			set { parentTransform = value; value.children.Add(this); }
		}

		public Transform FindChild(string name) => children.Find(child => child.gameObject.name == name);
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get => on;
			set {
				if (value != on) Show(GetType().Name + " " + gameObject.name + (value ? ": on" : ": off"));
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs the routine through: every operation that it waits for completes at once.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Camera : Behaviour { }
	public class Light : Behaviour { }
	public class Renderer : Behaviour { }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2 }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play() => Show("AudioSource " + gameObject.name + " plays " + clip?.name + (loop ? ", looped" : ""));
	}

	public class AudioClip : Object { }
	public class Texture2D : Object { }
	public class GUISkin : Object { }
	public class AsyncOperation { }

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		// The point that the host clicked for this OnGUI pass, in GUI coordinates from the top-left.
		public static (float x, float y)? click;

		// True for the first button drawn over the click, which takes it.
		public static bool Button(Rect position, string text)
		{
			if (!(click is (float x, float y)) || x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height)
				return false;
			click = null;
			Object.Show("Button " + text);
			return true;
		}

		public static bool Button(Rect position, Texture2D image) => Button(position, image?.name);
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		// Set by the host for each frame: the key that went down, the axes' values and the buttons held.
		public static string keyDown;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();

		public static bool GetKeyDown(string name) => name == keyDown;
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
	}

	public static class Time
	{
		static float scale = 1;

		public static float timeScale {
			get => scale;
			set { scale = value; Object.Show("Time.timeScale: " + value); }
		}
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good }

	public static class QualitySettings
	{
		static QualityLevel level = QualityLevel.Good;

		public static QualityLevel currentLevel {
			get => level;
			set { level = value; Object.Show("QualitySettings.currentLevel: " + value); }
		}
	}

	public static class Application
	{
		// The level names in build order, as the host gives them.
		public static string[] levels = { };
		public static int loadedLevel;
		public static string loadedLevelName;
		// The level asked for, which the host builds once the frame is over; null when none is.
		public static string pending;

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(levels, name);
			if (index < 0) Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build");
			else LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			loadedLevelName = pending = levels[index];
			Object.Show("LoadLevel " + pending);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			LoadLevel(levelName);
			return new AsyncOperation();
		}

		public static void OpenURL(string url) => Object.Show("OpenURL " + url);
		public static void Quit() => Object.Show("Quit");
	}

	public static class Debug
	{
		public static void Log(object message) => Object.Show(message?.ToString());
	}

	public static class Mathf
	{
		public static float Min(float a, float b) => Math.Min(a, b);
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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		// Equal when closer than 1e-5, as in the engine.
		public static bool operator ==(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && v == this;
		public override int GetHashCode() => 0;
		public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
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

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// Degrees about Z, then X, then Y, as in the engine.
		public static Quaternion Euler(float x, float y, float z) => Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);

		static Quaternion Turn(float x, float y, float z, float degrees)
		{
			float sin = MathF.Sin(degrees * MathF.PI / 360);
			return new Quaternion(x * sin, y * sin, z * sin, MathF.Cos(degrees * MathF.PI / 360));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(turned.x, turned.y, turned.z);
		}

		public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00}, {w:0.00})");
	}
}
