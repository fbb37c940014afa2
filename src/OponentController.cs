/*
 * Holds an opponent's movement and jumping settings and state as plain serializable data classes
 * with no behavior. The NonSerialized fields are kept out of the Inspector and saved data, so they
 * begin from their initializers.
 */
using UnityEngine;

[System.Serializable]
public class OponentControllerMovement {
	public float walkSpeed = 3.0f;
	public float inAirControlAcceleration = 1.0f;

	public float gravity = 60.0f;
	public float maxFallSpeed = 10.0f;
	
	public float speedSmoothing = 5.0f;
	public float rotationSmoothing = 10.0f;

	[System.NonSerialized]
	public Vector3 direction = Vector3.zero;
	[System.NonSerialized]
	public float verticalSpeed;
	[System.NonSerialized]
	public float speed;
	
	[System.NonSerialized]
	public bool isMoving;
	
	[System.NonSerialized]
	public CollisionFlags collisionFlags;
	
	[System.NonSerialized]
	public Vector3 velocity;
	[System.NonSerialized]
	public Vector3 inAirVelocity = Vector3.zero;
	[System.NonSerialized]
	public float hangTime; 
}

[System.Serializable]
public class OponentControllerJumping {
	public bool enabled = true;

	public float height = 1.0f;
	/// <summary>
	/// repeatTime and timeout are NonSerialized, so unlike height they cannot be tuned in the
	/// Inspector and start at 0.05 and 0.15.
	/// </summary>
	[System.NonSerialized]
	public float repeatTime = 0.05f;
	[System.NonSerialized]
	public float timeout = 0.15f;

	[System.NonSerialized]
	public bool jumping = false;
	[System.NonSerialized]
	public bool reachedApex = false;
	[System.NonSerialized]
	public float lastButtonTime = -10.0f;
	[System.NonSerialized]
	public float lastTime = -1.0f;
	[System.NonSerialized]
	public float lastStartHeight = 0.0f;
}
