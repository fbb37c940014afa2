/*
 * Turns off collision detection on the assigned CharacterController when the object wakes.
 */
using UnityEngine;

public class CharacterControllerOptions : MonoBehaviour {
	public CharacterController characterController;
	// Use this for initialization
	void Awake () {
		characterController.detectCollisions = false;
	}	
}
