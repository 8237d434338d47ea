/*
 * Plays one of four click animations at random with a randomly chosen texture. While isFaceStart
 * is set it fades the material, and it destroys its object once the animation stops.
 */
using UnityEngine;

public class AnimHackerClick : MonoBehaviour {

	private const float COLOR_STEP = 0.05f;
	private Color color;
	private Animation anim;

	public Texture2D[] textures;
	public bool isFaceStart = false;

	private string[] animations = {
		"AnimationHackerClick",
		"AnimationHackerClick2",
		"AnimationHackerClick3",
		"AnimationHackerClick4"
	};

	void Start () {
		this.color = GetComponent<Renderer> ().material.color;
		this.anim = GetComponent<Animation> ();

		int number = Random.Range (0, this.animations.Length);
		this.anim.Play(this.animations [number]);

		SetTexture ();
	}

	private void SetTexture () {
		int number = Random.Range (0, textures.Length);
		GetComponent<Renderer> ().material.mainTexture = textures [number];
	}
	
	void Update () {
		if (isFaceStart) {
			// Alpha drops per frame, not per second, so from 1 it reaches 0 after 20 frames.
			color.a -= AnimHackerClick.COLOR_STEP;
		}
		GetComponent<Renderer>().material.color = color;

		if (!anim.isPlaying) {
			Destroy (gameObject);
		}
	}
}
