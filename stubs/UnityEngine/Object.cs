// Stand-in for Unity's scene objects (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, WaitForSeconds): the members the game's scripts call, with Unity's
// rules for active objects, messages and coroutines. Engine runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Only null gives false in this stub; Unity also gives false for a destroyed object.
	/// </summary>
	public class Object {
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			return o != null;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		bool IsUnder (GameObject root) {
			return this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));
		}

		/// <summary>
		/// Objects that become active in the hierarchy wake their behaviours; objects that stop being
		/// active lose their coroutines.
		/// </summary>
		public void SetActive (bool value) {
			GameObject[] under = Engine.objects.Where(o => o.IsUnder(this)).ToArray();
			bool[] was = under.Select(o => o.activeInHierarchy).ToArray();
			// No OnDisable is sent to objects that stop being active in the hierarchy, unlike
			// Unity.
			active = value;
			for (int i = 0; i < under.Length; i++) {
				if (!was[i] && under[i].activeInHierarchy) {
					foreach (MonoBehaviour b in under[i].components.OfType<MonoBehaviour>().ToArray()) b.Wake();
				}
			}
			Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy) b.Wake();
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T> () where T : Component {
			return Engine.objects.Where(o => o.IsUnder(this) && o.activeInHierarchy)
				.OrderBy(o => o != this).SelectMany(o => o.components.OfType<T>()).FirstOrDefault();
		}

		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Send(methodName, value);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T> () where T : Component {
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field here: setting it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class Transform : Component {
		/// <summary>
		/// A plain world position: unlike Unity, a child does not move when its parent moves.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class MonoBehaviour : Behaviour {
		bool awake;
		internal bool started;

		internal void Wake () {
			if (!awake) {
				awake = true;
				Send("Awake");
			}
			if (enabled) Send("OnEnable");
		}

		/// <summary>
		/// Calls a message such as Update or OnTriggerEnter by name, as Unity does, if the script has it.
		/// </summary>
		internal void Send (string methodName, params object[] args) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume(new Engine.Coroutine { owner = this, routine = routine });
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
