// Stand-in for the Unity player: scenes and prefabs that the host registers by name, the frame loop,
// a plain physics step and the contacts that the host reports.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Player {
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static string next;
		internal static KeyCode[] held = { }, before = { };

		public static List<GameObject> objects { get; private set; } = new List<GameObject>();
		public static string scene { get; private set; }

		public static void Scene(string name, Action build) => scenes[name] = build;

		// A prefab stays out of every scene; Resources.Load answers it by name.
		public static GameObject Prefab(string name) {
			var prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefabs[name] = prefab;
		}

		public static void Load(string name) {
			objects = new List<GameObject>();
			scene = name;
			next = null;
			scenes[name]();
			StartNew();
		}

		// Lets go of every key, so the next frame's keys are fresh presses.
		public static void Release() => held = Array.Empty<KeyCode>();

		public static void Frame(params KeyCode[] keys) {
			before = held;
			held = keys;
			StartNew();
			foreach (var script in Scripts().Where(s => s.started).ToList()) {
				script.Call("Update");
			}
			foreach (var body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null)) {
				body.velocity.y -= 9.81f * Time.deltaTime;
				body.transform.position.x += body.velocity.x * Time.deltaTime;
				body.transform.position.y += body.velocity.y * Time.deltaTime;
				body.transform.position.z += body.velocity.z * Time.deltaTime;
			}
			Time.time += Time.deltaTime;
			if (next != null) {
				Load(next);
			}
		}

		// A trigger on either side makes it OnTriggerEnter, else OnCollisionEnter, on both sides' started scripts.
		public static void Touch(GameObject a, GameObject b) {
			bool trigger = a.GetComponent<Collider>()?.isTrigger == true || b.GetComponent<Collider>()?.isTrigger == true;
			foreach (var (self, other) in new[] { (a, b), (b, a) }) {
				foreach (var script in self.components.OfType<MonoBehaviour>().Where(s => s.started)) {
					if (trigger) {
						script.Call("OnTriggerEnter", other.GetComponent<Collider>());
					} else {
						script.Call("OnCollisionEnter", new Collision(other));
					}
				}
			}
		}

		// Start runs once for each new script before its first Update, so a loaded scene is set up at once.
		static void StartNew() {
			foreach (var script in Scripts().Where(s => !s.started).ToList()) {
				script.started = true;
				script.Call("Start");
			}
		}

		static IEnumerable<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>());
	}
}
