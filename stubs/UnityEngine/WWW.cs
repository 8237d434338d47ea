// Stand-in for the Unity engine (UnityEngine): WWW does a real HTTP GET. It goes through the proxy
// that the standard http_proxy variable names, which points the game's hosts at the GameBackend
// stand-in; with no server the text is empty and the scripts take their own failure paths.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

	public class WWW {
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		private readonly Task<byte[]> request;
		private byte[] bytes = new byte[0];

		public WWW (string url) {
			request = client.GetByteArrayAsync (url);
		}

		public static string EscapeURL (string s) {
			return WebUtility.UrlEncode (s);
		}

		/// <summary>A coroutine that yields this resumes in the frame after the answer has come.</summary>
		internal void Wait () {
			try {
				bytes = request.GetAwaiter ().GetResult ();
			} catch (Exception e) {
				error = e.Message;
				Debug.Log ("WWW error: " + e.Message);
			}
		}

		/// <summary>Null after a successful answer, else what went wrong.</summary>
		public string error { get; private set; }

		public string text {
			get { return System.Text.Encoding.UTF8.GetString (bytes); }
		}

		/// <summary>Gives the texture the size of the downloaded PNG.</summary>
		public void LoadImageIntoTexture (Texture2D tex) {
			if (bytes.Length >= 24) {
				tex.Resize (ReadInt (16), ReadInt (20));
			}
		}

		private int ReadInt (int at) {
			return (bytes [at] << 24) | (bytes [at + 1] << 16) | (bytes [at + 2] << 8) | bytes [at + 3];
		}
	}
}
