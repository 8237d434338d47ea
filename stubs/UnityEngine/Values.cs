// Stand-in for the Unity engine (UnityEngine): value types and assets (vectors, colours, textures,
// materials, fonts, clips) with only the members that the scripts, the example and the stand-ins use.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 back {
			get { return new Vector3 (0, 0, -1); }
		}

		public static Vector3 operator * (Vector3 v, float f) {
			return new Vector3 (v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color (1, 1, 1, 1); }
		}
	}

	public struct Color32 {
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
	}

	public enum TextureFormat {
		ARGB32 = 5
	}

	public enum TextAnchor {
		MiddleCenter = 4
	}

	public enum KeyCode {
		Escape = 27
	}

	public enum RuntimePlatform {
		Android = 11
	}

	public class Texture : Object {
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	/// <summary>Blank placeholder art: a texture has a size and no pixels.</summary>
	public class Texture2D : Texture {
		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Format and mipmap are ignored here; Unity allocates the texture in the given format.
		/// </summary>
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) : this (width, height) {
		}

		internal void Resize (int w, int h) {
			width = w;
			height = h;
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class Material : Object {
		public Color color = Color.white;
		public Texture mainTexture;

		public Material () {
		}

		/// <summary>
		/// Copies only the name, colour and main texture; Unity's copy takes the shader and every
		/// property.
		/// </summary>
		public Material (Material source) {
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
		}
	}

	public class Font : Object {
		public Material material = new Material ();
	}

	public class ScriptableObject : Object {
	}
}
