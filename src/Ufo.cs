/*
 * Spins the graphic continuously about its own up axis.
 */
using UnityEngine;

public class Ufo : MonoBehaviour {
	public Transform graphic;
	public float speed = 10f;

	void Start() {

	}

	void Update() {
		// Turns speed degrees per second, scaled by frame time so frame rate doesn't matter.
		graphic.localRotation *= Quaternion.Euler(Vector3.up * speed * Time.deltaTime);
	}
}
