/*
 * Spins the object around the z axis at speed degrees per second, whatever the frame rate.
 */
using UnityEngine;

public class RaysRotation : MonoBehaviour 
{
	public float speed = 40f;


	void Update () 
	{
		transform.Rotate(Vector3.back * Time.deltaTime * speed);
	}
}
