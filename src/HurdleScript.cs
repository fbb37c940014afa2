/*
 * Awards a one-time 10-point bonus on this hurdle. Each frame it looks up the player and two
 * opponents by name. The first racer found within 1.5 units of the hurdle along z and more than 2
 * units past it along x gets the points, unless Drop was called first. Within a frame the player
 * is checked before Oponent1 and Oponent2.
 */
using UnityEngine;

[System.Serializable]
public class HurdleScript : MonoBehaviour 
{
	public bool dropped; 
	public bool added; 

	public void Start () 
	{
		dropped = false; 
		added = false; 
	}

	public void Update () 
	{
		GameObject player = GameObject.Find("Player"); 
		GameObject oponent1 = GameObject.Find("Oponent1"); 
		GameObject oponent2 = GameObject.Find("Oponent2"); 
		
		if(player) 
		{
			// The two empty branches skip a racer whose z is 1.5 or more units from the hurdle's,
			// so only racers in this hurdle's band are scored; with the hurdle at z 10, racer z
			// must lie strictly between 8.5 and 11.5.
			if(player.transform.position.z >= this.transform.position.z + 1.5f) 
			{
				// player is out of range
			}
			else if(player.transform.position.z <= this.transform.position.z - 1.5f) 
			{
				// player is out of range
			}
			else if(added == false && dropped == false)
			{
				if(player.transform.position.x > this.transform.position.x + 2f)
				{
					player.GetComponent<PlatformerController>().AddPoints(10);
					// Setting added here also blocks both opponent checks below in the same frame,
					// so when several racers qualify at once the player gets the points.
					added = true;
				}
			}
		}
		
		if(oponent1) 
		{
			if(oponent1.transform.position.z >= this.transform.position.z + 1.5f) 
			{
				// oponent is out of range
			}
			else if(oponent1.transform.position.z <= this.transform.position.z - 1.5f) 
			{
				// oponent is out of range
			}
			else if(added == false && dropped == false)
			{
				if(oponent1.transform.position.x > this.transform.position.x + 2f)
				{
					oponent1.GetComponent<OponentController>().AddPoints(10);
					added = true;
				}
			}
		}
		
		if(oponent2) 
		{
			if(oponent2.transform.position.z >= this.transform.position.z + 1.5f) 
			{
				// oponent is out of range
			}
			else if(oponent2.transform.position.z <= this.transform.position.z - 1.5f) 
			{
				// oponent is out of range
			}
			else if(added == false && dropped == false)
			{
				if(oponent2.transform.position.x > this.transform.position.x + 2f)
				{
					oponent2.GetComponent<OponentController>().AddPoints(10);
					added = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Once dropped is set, no racer can earn this hurdle's points; only Start clears added and
	/// dropped.
	/// </summary>
	public void Drop()
	{
		dropped = true; 
	}
}
