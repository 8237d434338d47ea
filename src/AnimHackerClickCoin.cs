/*
 * Fades its material by 0.05 alpha per frame while isFaceStart is set, and destroys its object
 * once its Animation stops playing.
 */
using UnityEngine;

public class AnimHackerClickCoin : MonoBehaviour {

	private const float COLOR_STEP = 0.05f;
	private Color color;
	private Animation anim;

	public bool isFaceStart = false;
	
	void Start () {
		this.color = GetComponent<Renderer>().material.color;
		this.anim = GetComponent<Animation>();
	}

	void Update () {
		if (isFaceStart) {
			color.a -= COLOR_STEP;
		}
		GetComponent<Renderer> ().material.color = color;
		
		if (!anim.isPlaying) {
			Destroy (gameObject);
		}
	}
}
