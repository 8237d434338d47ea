/*
 * Spins the object around its local backward axis at 400 degrees per second, scaled by frame time.
 */
using UnityEngine;

public class LoadingRotation : MonoBehaviour {

    private const float speed = 400.0f;

	void Update () {
        transform.Rotate(Vector3.back * Time.deltaTime * speed);
	}
}
