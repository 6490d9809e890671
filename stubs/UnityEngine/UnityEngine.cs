// Stand-in for the Unity engine: only the members that src/ calls. No rendering; Player.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			foreach (var component in source.components) {
				copy.components.Add(component.CopyTo(copy));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Player.objects.Add(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner) {
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Unity calls a script's Start, Update and contact methods by name, private ones too.
		internal void Call(string method, params object[] arguments) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, arguments);
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		/// <summary>
		/// Angles here simply add and never wrap, so turning by -40 reads -40 in eulerAngles.z;
		/// Unity composes the rotation and reports eulerAngles between 0 and 360, 320 in that case.
		/// </summary>
		public void Rotate(float x, float y, float z) {
			rotation.eulerAngles.x += x;
			rotation.eulerAngles.y += y;
			rotation.eulerAngles.z += z;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Holds Euler angles in degrees, so a tilt can be read.
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
	}

	public class Rigidbody : Component {
		internal Vector3 velocity;

		public void AddForce(Vector3 force) {
			velocity.x += force.x * Time.deltaTime;
			velocity.y += force.y * Time.deltaTime;
			velocity.z += force.z * Time.deltaTime;
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Collision {
		public GameObject gameObject { get; }
		internal Collision(GameObject other) => gameObject = other;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("♪ " + clip.name);
	}

	public enum KeyCode { Return, Space }

	public static class Input {
		public static bool GetKey(KeyCode key) => Player.held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => GetKey(key) && !Player.before.Contains(key);
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts exactly 1/64 s here, so 64 frames make one second; in Unity deltaTime
		/// changes from frame to frame.
		/// </summary>
		public static readonly float deltaTime = 1f / 64;
		public static float time { get; internal set; }
	}

	public static class Mathf {
		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Sin(float f) => (float)Math.Sin(f);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug {
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public static class Resources {
		public static Object Load(string path) => Player.prefabs.GetValueOrDefault(path);
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float value;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(string sceneName) => Player.next = sceneName;
	}
}
