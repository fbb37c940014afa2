/*
 * Holds this object at fixed Euler angles: x is 90 and z is 0. y is 45 if an object named Miasto
 * exists at Start, and 0 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class PasekRotator : MonoBehaviour
{
	private int x;
	private int y;
	private int z;
	private GameObject miastoLink;
	
	public virtual void Start()
	{
		miastoLink = GameObject.Find("Miasto");
		x = 90;
		y = 0;
		z = 0;
		if(miastoLink)
		{
			y = 45;
		}
	}
	
	/// <summary>
	/// This runs after all Update calls, so any rotation set elsewhere in the same frame is
	/// overwritten.
	/// </summary>
	public virtual void LateUpdate()
	{
		int xTemp = x;
		Vector3 tempVector = transform.eulerAngles;
		tempVector.x = xTemp;
		transform.eulerAngles = tempVector;
		
		int yTemp = y;
		tempVector = transform.eulerAngles;
		tempVector.y = yTemp;
		transform.eulerAngles = tempVector;
		
		int zTemp = z;
		tempVector = transform.eulerAngles;
		tempVector.z = zTemp;
		transform.eulerAngles = tempVector;
	}
}
