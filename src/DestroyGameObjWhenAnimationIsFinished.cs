/*
 * Destroys its own GameObject on the first frame its Animation is no longer playing, checked every
 * Update.
 */
using UnityEngine;

public class DestroyGameObjWhenAnimationIsFinished : MonoBehaviour {

    private Animation anim;

	void Start () {
        anim = GetComponent<Animation>();
	}
	
	void Update () {
        if (!anim.isPlaying) {
            Destroy(gameObject);
        }
	}
}
