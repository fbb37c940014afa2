/*
 * Moves its GameObject after each frame's updates in one of two modes set by static flags.
 * Normally it follows targetTransform's x and z at the fixed height camera_transform_y. While
 * Budowanie.glue or Budowanie.burzenie is set, it instead scrolls diagonally when the mouse is
 * near a screen edge. While only GUI_farma.sklep is set, neither mode runs and the object stays
 * put.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransformFarma : MonoBehaviour
{
	public Transform targetTransform;
	public bool faceForward;
	private Transform thisTransform;

	public float camera_transform_y;

	/// <summary>
	/// Width in pixels of the edge band that starts scrolling; with 10, the right band begins at
	/// Screen.width - 10.
	/// </summary>
	public int mDelta = 10; //pixels

	/// <summary>
	/// Units per second on each axis; at 5 and a 0.02 s frame, one edge step shifts x and z by 0.1
	/// each, and a corner applies two steps in the same frame.
	/// </summary>
	public float mSpeed = 5.0f; //scale/second
	public float mouseX = 0;

	public void Start ()
	{
		thisTransform = transform;
	}

	public void LateUpdate ()
	{
		if (Budowanie.glue == false && Budowanie.burzenie == false && GUI_farma.sklep == false)
		{
			thisTransform.position = new Vector3 (targetTransform.position.x, camera_transform_y, targetTransform.position.z);
		
			if (faceForward)
				thisTransform.forward = targetTransform.forward;
		}
		else if (Budowanie.glue == true || Budowanie.burzenie == true)
		{
			// Edge scrolling is skipped while GUI_farma.tutorial is 6 or 10, and the follow mode
			// stays off as well.
			if (GUI_farma.tutorial != 6 && GUI_farma.tutorial != 10)
			{
				//LEWO
				if (Input.mousePosition.x >= Screen.width - mDelta)
				{
					// Limits are checked before the step, so the position can pass -30 or -25 by
					// up to one step.
					if (transform.position.x > -30)
					{
						if (transform.position.z > -25)
						{
							Vector3 pos = transform.position;
							pos.x = pos.x - Time.deltaTime * mSpeed;
							transform.position = pos;
						
							pos = transform.position;
							pos.z = pos.z - Time.deltaTime * mSpeed;
							transform.position = pos;
						}
					}
				}
			
				//PRAWO
				if (Input.mousePosition.x <= 0 + mDelta)
				{
					if (transform.position.x < 30)
					{
						if (transform.position.z < 30)
						{
							Vector3 pos = transform.position;
							pos.x = pos.x + Time.deltaTime * mSpeed;
							transform.position = pos;
						
							pos = transform.position;
							pos.z = pos.z + Time.deltaTime * mSpeed;
							transform.position = pos;
						}
					}
				}
			
				//DOL
				if (Input.mousePosition.y >= Screen.height - mDelta)
				{
					if (transform.position.z > -25)
					{
						if (transform.position.x < 30)
						{
							Vector3 pos = transform.position;
							pos.z = pos.z - Time.deltaTime * mSpeed;
							transform.position = pos;
						
							pos = transform.position;
							pos.x = pos.x + Time.deltaTime * mSpeed;
							transform.position = pos;
						}
					}
				}
			
				//GORA
				if (Input.mousePosition.y <= 0 + mDelta)
				{
					if (transform.position.z < 30)
					{
						if (transform.position.x > -30)
						{
							Vector3 pos = transform.position;
							pos.z = pos.z + Time.deltaTime * mSpeed;
							transform.position = pos;
						
							pos = transform.position;
							pos.x = pos.x - Time.deltaTime * mSpeed;
							transform.position = pos;
						}
					}
				}
			}
		}
		// Stored every frame; nothing in this class reads it.
		mouseX = Input.mousePosition.x;
	}
}
