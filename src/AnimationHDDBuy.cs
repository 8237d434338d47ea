/*
 * Fades its material by 0.05 alpha per frame while isFaceStart is set, but leaves its object
 * alive.
 */
using UnityEngine;

public class AnimationHDDBuy : MonoBehaviour {
	
	private const float COLOR_STEP = 0.05f;
	private Color color;
	
	public bool isFaceStart = false;
	
	void Start () {
		this.color = GetComponent<Renderer>().material.color;
	}
	
	void Update () {
		if (isFaceStart) {
			color.a -= COLOR_STEP;
		}
		GetComponent<Renderer>().material.color = color;
	}
}
