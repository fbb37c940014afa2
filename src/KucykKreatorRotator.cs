using UnityEngine;

/// <summary>
/// Spins the preview model around its local Y axis.
/// </summary>
[System.Serializable]
public class KucykKreatorRotator : MonoBehaviour {

	public int rot_speed;
	// Use this for initialization
	public KucykKreatorRotator () {
		// A value set in the Inspector replaces this default after construction.
		this.rot_speed = 100;
	}
	
	// Update is called once per frame
        public virtual void Update () {
		// Rotation is in degrees per second. At 100 and 60 fps that is about 1.67 degrees a frame,
		// or one full turn in 3.6 s.
		transform.Rotate(0, this.rot_speed * Time.deltaTime, 0);
	}
}
