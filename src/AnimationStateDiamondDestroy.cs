/*
 * Destroys the animated GameObject as soon as the Animator enters the state this behaviour is
 * attached to.
 */
using UnityEngine;

public class AnimationStateDiamondDestroy : StateMachineBehaviour {
	
	protected GameObject clone;

	override public void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		Destroy (animator.gameObject);
	}
}
