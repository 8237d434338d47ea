/*
 * Holds a 4x4 placeholder texture, kept across scene loads, that the badge download resizes and
 * fills.
 */
using UnityEngine;

public class BadgeImages : MonoBehaviour {

	public Texture2D badge;

	void Start () {
		badge = new Texture2D (4, 4, TextureFormat.ARGB32, false);

		if (Badge.appStartedValue) {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (this);
	}
}
