/*
 * On spawn, shows a random texture from textures and doubles the playback speed of the fast-click
 * animation.
 */
using UnityEngine;

public class FastClickEffect : MonoBehaviour {

	public Texture2D[] textures;

	void Start () {
		// The integer Random.Range excludes its upper bound, so the index is always valid for a
		// non-empty array.
		int iRandom = Random.Range(0, textures.Length);
		GetComponent<Renderer>().material.mainTexture = textures[iRandom];
		GetComponent<Animation>()["AnimationFastClickText"].speed = 2.0f;
	}
	
}
