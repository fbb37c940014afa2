using UnityEngine;

[System.Serializable]
public class PlatformerControllerMovement {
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
