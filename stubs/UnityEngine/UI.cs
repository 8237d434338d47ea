// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): the widgets the game's
// forms use, with their values and listeners.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events {

	public class UnityEvent {
		private readonly List<Action> listeners = new List<Action> ();

		public void AddListener (Action call) {
			listeners.Add (call);
		}

		public void Invoke () {
			foreach (Action call in listeners.ToArray ()) {
				call ();
			}
		}
	}

	public class UnityEvent<T0> {
		private readonly List<Action<T0>> listeners = new List<Action<T0>> ();

		public void AddListener (Action<T0> call) {
			listeners.Add (call);
		}

		public void Invoke (T0 arg0) {
			foreach (Action<T0> call in listeners.ToArray ()) {
				call (arg0);
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = string.Empty;
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class RawImage : Graphic {
		public Texture texture;
	}

	public class Selectable : Behaviour {
		public bool interactable = true;
	}

	public class Button : Selectable {
		public class ButtonClickedEvent : UnityEvent {
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}

	public class InputField : Selectable {
		public string text = string.Empty;
	}

	public class Slider : Selectable {
		public class SliderEvent : UnityEvent<float> {
		}

		private float current;
		/// <summary>
		/// These are plain fields, so changing the range leaves the current value unclamped;
		/// Unity's Slider clamps it again to the new range.
		/// </summary>
		public float minValue;
		public float maxValue = 1;
		public SliderEvent onValueChanged = new SliderEvent ();

		/// <summary>Clamped to the slider's range; onValueChanged fires only when the value changes.</summary>
		public float value {
			get { return current; }
			set {
				float clamped = Math.Clamp (value, minValue, maxValue);
				if (clamped != current) {
					current = clamped;
					onValueChanged.Invoke (current);
				}
			}
		}
	}

	public class GridLayoutGroup : Behaviour {
	}
}
