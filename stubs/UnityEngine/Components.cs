// Stand-in for the Unity engine (UnityEngine): the built-in components the scripts use. Renderers keep
// a material, colliders are boxes from position and scale, animations are named clips with a length.
using System.Collections.Generic;

namespace UnityEngine {

	public class Renderer : Component {
		private Material instance;
		public Material sharedMaterial = new Material ();
		public bool enabled = true;

		/// <summary>As in Unity, the first read gives this renderer its own copy of the shared material.</summary>
		public Material material {
			get {
				if (instance == null) {
					instance = new Material (sharedMaterial);
				}
				return instance;
			}
			set { instance = value; }
		}

		internal override Component CloneTo (GameObject target) {
			Renderer r = (Renderer)base.CloneTo (target);
			if (instance != null) {
				r.instance = new Material (instance);
			}
			return r;
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	/// <summary>An orthographic camera looking along +z: a screen point is the world point (x, y).</summary>
	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject go = GameObject.Find ("Main Camera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new Vector3 (position.x, position.y, -1000), new Vector3 (0, 0, 1));
		}
	}

	public static class Physics {
		/// <summary>The nearest enabled collider on an active object whose box holds the ray's (x, y).</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (GameObject go in EngineHost.AllObjects ()) {
				if (!go.activeInHierarchy) {
					continue;
				}
				Collider c = go.GetComponent<Collider> ();
				if (c == null || !c.enabled) {
					continue;
				}
				Transform t = go.transform;
				bool inside = System.Math.Abs (ray.origin.x - t.position.x) <= System.Math.Abs (t.localScale.x) / 2
					&& System.Math.Abs (ray.origin.y - t.position.y) <= System.Math.Abs (t.localScale.y) / 2;
				if (inside && t.position.z < nearest) {
					nearest = t.position.z;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class AnimationState {
		public string name;
		public float length;
		public float speed = 1;
		public float time;
		internal bool playing;
	}

	public class Animation : Behaviour {
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public bool playAutomatically = true;
		/// <summary>The name of the default clip.</summary>
		public string clip;

		public AnimationState this [string name] {
			get { return states [name]; }
		}

		/// <summary>Adds a named clip of the given length in seconds; the first one is the default clip.</summary>
		public void AddClip (string name, float length) {
			states [name] = new AnimationState { name = name, length = length };
			if (clip == null) {
				clip = name;
			}
		}

		public bool isPlaying {
			get {
				foreach (AnimationState s in states.Values) {
					if (s.playing) {
						return true;
					}
				}
				return false;
			}
		}

		public bool Play () {
			return clip != null && Play (clip);
		}

		public bool Play (string animation) {
			Stop ();
			AnimationState s = states [animation];
			s.time = 0;
			s.playing = true;
			return true;
		}

		public void Stop () {
			foreach (AnimationState s in states.Values) {
				s.playing = false;
			}
		}

		internal void Advance (float deltaTime) {
			foreach (AnimationState s in states.Values) {
				if (s.playing) {
					s.time += deltaTime * s.speed;
					if (s.time >= s.length) {
						s.playing = false;
					}
				}
			}
		}

		internal override Component CloneTo (GameObject target) {
			Animation a = (Animation)base.CloneTo (target);
			a.states = new Dictionary<string, AnimationState> ();
			foreach (AnimationState s in states.Values) {
				a.states [s.name] = new AnimationState { name = s.name, length = s.length, speed = s.speed };
			}
			return a;
		}
	}

	public struct AnimatorStateInfo {
	}

	public class StateMachineBehaviour : ScriptableObject {
		public virtual void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		}
	}

	/// <summary>One clip of a length; when it ends, the next state is entered and its behaviours told.</summary>
	public class Animator : Behaviour {
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public float length = 1;
		public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour> ();
		private float time;
		private bool entered;

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}

		internal void Restart () {
			time = 0;
			entered = false;
		}

		internal void Advance (float deltaTime) {
			time += deltaTime;
			if (!entered && time >= length) {
				entered = true;
				foreach (StateMachineBehaviour b in behaviours) {
					b.OnStateEnter (this, new AnimatorStateInfo (), 0);
				}
			}
		}

		internal override Component CloneTo (GameObject target) {
			Animator a = (Animator)base.CloneTo (target);
			a.Restart ();
			return a;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;

		public void Play () {
		}

		public void Stop () {
		}
	}

	public class TextMesh : Component {
		public string text = string.Empty;
		public Font font;
		public TextAnchor anchor;
		public int fontSize;
		public Color color = Color.white;
	}
}
