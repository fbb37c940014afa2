/*
 * Launches moving targets endlessly while enabled. Every 0.5 to 1 second it instantiates a random
 * animation path at this object's position and plays it at a random speed from speeds. It parents
 * a random left or right target to that path. When the animation finishes, it destroys the path
 * along with its target.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class targetSpawning : MonoBehaviour 
{
	public GameObject[] theAnimationPaths;
	public GameObject[] theTargetsLeft;
	public GameObject[] theTargetsRight;
	public GameObject thisTarget;
	public float[] speeds;
	
	private float thisAnimationLength;
	private int thisAnimationDirection;
	private int theAnimationPathsLength;
	private int theTargetsLeftLength;
	private int theTargetsRightLength;

	public void Start()
	{
		theAnimationPathsLength = theAnimationPaths.Length;
		theTargetsLeftLength = theTargetsLeft.Length;
		theTargetsRightLength = theTargetsRight.Length;
	}
	
	public void OnEnable () 
	{
		StartCoroutine(Launch());
	}
	
	public IEnumerator Launch () 
	{
		while (true)
		{
			thisAnimationDirection = Random.Range (0, theAnimationPathsLength);
			GameObject thisAnimationPath = Instantiate (theAnimationPaths[thisAnimationDirection], transform.position, Quaternion.identity) as GameObject;
		
			// Random.Range with two ints excludes the upper bound, so the index runs from 0 to
			// speeds.Length - 1; Floor leaves the whole number unchanged.
			float speedIndex = Mathf.Floor(Random.Range (0, speeds.Length));
			thisAnimationLength = speeds[(int)speedIndex];
			thisAnimationPath.animation["Take 001"].speed = thisAnimationLength;
		
			// Path index 0 takes a target from the left set; every other path index takes one from
			// the right set.
			if (thisAnimationDirection == 0)
				thisTarget = Instantiate (theTargetsLeft[Random.Range(0, theTargetsLeftLength)], thisAnimationPath.transform.position, thisAnimationPath.transform.rotation) as GameObject;
			else
				thisTarget = Instantiate (theTargetsRight[Random.Range(0, theTargetsRightLength)], thisAnimationPath.transform.position, thisAnimationPath.transform.rotation) as GameObject;
		
			// Any speed index above 0 moves the target to layer 12, which shootTargets scores at
			// 10 points instead of 5.
			if (speedIndex > 0) 
				thisTarget.layer = 12;
			
			thisTarget.transform.parent = thisAnimationPath.transform;
			// Dividing clip length by playback speed gives the real play time; a 4-second clip at
			// speed 2 is destroyed after 2 seconds, taking the parented target with it.
			Destroy (thisAnimationPath, thisAnimationPath.animation.clip.length / thisAnimationLength);
			yield return new WaitForSeconds (Random.Range (0.5f, 1f));
		}
	}
}
