// Stand-in for the Unity engine (UnityEngine): objects, components and the scene hierarchy.
// Plain, but it really runs the scripts; see EngineHost for the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject can be copied here, and any other object throws NotSupportedException;
		/// Unity's Instantiate also copies a component or an asset.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object {
			if (original is GameObject go) {
				return (T)(Object)EngineHost.Clone (go, null, new Dictionary<Object, Object> ());
			}
			throw new NotSupportedException ("Instantiate takes a GameObject");
		}

		public static void Destroy (Object obj) {
			EngineHost.destroyQueue.Add (obj);
		}

		/// <summary>
		/// The body is empty here; in Unity this call keeps the object alive when a new scene
		/// loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}

	public class GameObject : Object {
		private string objName;
		internal readonly List<Component> components = new List<Component> ();
		internal readonly List<GameObject> children = new List<GameObject> ();
		internal GameObject parent;
		internal bool isAsset;

		public GameObject () : this ("New Game Object") {
		}

		public GameObject (string name) {
			objName = name;
			activeSelf = true;
			AddComponent<Transform> ();
			EngineHost.roots.Add (this);
		}

		public override string name {
			get { return objName; }
			set { objName = value; }
		}

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy {
			get { return activeSelf && (parent == null || parent.activeInHierarchy); }
		}

		public Transform transform {
			get { return (Transform)components [0]; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		internal bool InScene {
			get { return !isAsset && !destroyed; }
		}

		public void SetActive (bool value) {
			if (activeSelf == value) {
				return;
			}
			bool was = activeInHierarchy;
			activeSelf = value;
			if (InScene && was != activeInHierarchy) {
				if (value) {
					EngineHost.Activate (this);
				} else {
					EngineHost.Deactivate (this);
				}
			}
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			if (c is TextMesh && GetComponent<Renderer> () == null) {
				AddComponent<MeshRenderer> ();
			}
			if (InScene && activeInHierarchy && EngineHost.running) {
				EngineHost.Wake (c);
			}
			return c;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T t && !c.destroyed) {
					return t;
				}
			}
			return default(T);
		}

		public static GameObject Find (string name) {
			foreach (GameObject go in EngineHost.AllObjects ()) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component CloneTo (GameObject target) {
			Component c = (Component)MemberwiseClone ();
			c.gameObject = target;
			return c;
		}
	}

	public class Behaviour : Component {
		private bool isEnabled = true;
		internal bool awoken;
		internal bool started;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) {
					return;
				}
				isEnabled = value;
				if (awoken && gameObject.InScene && gameObject.activeInHierarchy) {
					EngineHost.Send (this, value ? "OnEnable" : "OnDisable");
				}
			}
		}

		internal override Component CloneTo (GameObject target) {
			Behaviour b = (Behaviour)base.CloneTo (target);
			b.awoken = false;
			b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine (IEnumerator routine) {
			return EngineHost.StartCoroutine (this, routine);
		}

		public Coroutine StartCoroutine (string methodName) {
			MethodInfo m = EngineHost.FindMethod (GetType (), methodName);
			return StartCoroutine ((IEnumerator)m.Invoke (this, null));
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		/// <summary>
		/// These are plain fields here, so position does not follow the parent and moving a parent
		/// leaves its children where they were, unlike Unity's world-space position.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent {
			get { return gameObject.parent == null ? null : gameObject.parent.transform; }
		}

		public void SetParent (Transform newParent) {
			GameObject go = gameObject;
			if (go.parent != null) {
				go.parent.children.Remove (go);
			} else {
				EngineHost.roots.Remove (go);
			}
			go.parent = newParent == null ? null : newParent.gameObject;
			if (go.parent != null) {
				go.parent.children.Add (go);
			} else {
				EngineHost.roots.Add (go);
			}
		}

		/// <summary>
		/// Adds the angles as given and never wraps them into 0 to 360, whereas Unity rotates
		/// through a quaternion and reads eulerAngles back in that range.
		/// </summary>
		public void Rotate (Vector3 eulers) {
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class RectTransform : Transform {
	}

	public class Coroutine {
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal object waitingFor;
		internal int readyFrame;
		internal float readyTime;
		internal bool done;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			stack.Push (routine);
		}
	}

	public class YieldInstruction {
	}

	public class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame : YieldInstruction {
	}
}
