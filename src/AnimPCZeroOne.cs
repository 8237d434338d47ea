/*
 * Loops a rising, fading sprite. Each cycle waits invisible for a random 0 to 1.5 seconds, then
 * appears at full alpha and climbs every frame. It starts fading at 2.5 seconds, and at a random
 * 3.0 to 3.8 seconds it jumps back to its starting position with a new texture and new timings.
 * These ranges keep the start before the fade and the fade before the end.
 */
using UnityEngine;

public class AnimPCZeroOne : MonoBehaviour {

	private const float COLOR_STEP = 0.005f;
	private const float TRANSLATION_Y = 0.015f;

	[SerializeField]
	[HideInInspector] 
	private new Transform transform;

	private Color color;

	private float timer = 0.0f;
	private float translationY;

	public Texture2D[] textures;

	private Vector3 firstPosition;

	private float randomStart = 0.0f;
	private float randomEnd = 0.0f;

	private bool isColorSetTo1 = false;

	void Start () {
		this.transform = GetComponent<Transform> ();
		this.firstPosition = this.transform.position;
		this.translationY = this.transform.position.y;

		this.color = GetComponent<Renderer> ().material.color;
		ResetColorTo0f ();
		SetTexture ();

		SetRandomStart ();
		SetRandomEnd ();
	}

	/// <summary>
	/// The material is written at once because Update does not write it again until the next start
	/// time passes.
	/// </summary>
	private void ResetColorTo0f () {
		this.isColorSetTo1 = false;
		this.color.a = 0;
		GetComponent<Renderer> ().material.color = this.color;
	}

	private void SetRandomStart () {
		this.randomStart = Random.Range (0.0f, 1.5f);
	}

	private void SetRandomEnd () {
		this.randomEnd = Random.Range (3.0f, 3.8f);
	}

	private void SetTexture () {
		int number = Random.Range (0, textures.Length);
		GetComponent<Renderer> ().material.mainTexture = textures [number];
	}

	private void ResetAnimation () {
		this.timer = 0;
		this.transform.position = this.firstPosition;
		this.translationY = this.transform.position.y;
		
		this.ResetColorTo0f ();
		this.SetTexture ();
		
		this.SetRandomStart ();
		this.SetRandomEnd ();
	}
	
	void Update () {
		this.timer += Time.deltaTime;

		if (this.timer > this.randomStart) {
			if (!this.isColorSetTo1) {
				this.color.a = 1;
				this.isColorSetTo1 = true;
			}

			// The step is per frame, so 120 visible frames raise the sprite by 1.8 units.
			this.translationY += TRANSLATION_Y;

			if (this.timer > 2.5f) {
				this.color.a -= COLOR_STEP;
			}

			GetComponent<Renderer> ().material.color = this.color;

			this.transform.position = new Vector3 (this.transform.position.x, this.translationY, this.transform.position.z);

			if (this.timer > this.randomEnd) {
				ResetAnimation ();
			}
		}
	}
}
