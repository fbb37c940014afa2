/*
 * On a collision, turns the object 180 degrees about Y, then ignores further collisions for 0.5
 * seconds through the block flag.
 */
using UnityEngine;
using System.Collections;

public class MapBoundaryCollision : MonoBehaviour {
	public Transform startPosition;
	public bool block;
	
	void Start ()
	{
		startPosition = transform;
	}
	
	void OnCollisionEnter (Collision c)
	{
		if(!block)
		{
			StartCoroutine(Block());
			transform.Rotate(0,180,0);
		}
	}
	
	public IEnumerator Block()
	{
		block=true;
		yield return new WaitForSeconds(0.5f);
		block=false;		
	}
}
