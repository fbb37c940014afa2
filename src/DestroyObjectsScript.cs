/*
 * Each frame, finds the objects named Player, Oponent1 and Oponent2 and destroys any that exist,
 * keeping them out of the scene while this component runs.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyObjectsScript : MonoBehaviour
{
	public GameObject playerLink;
	public GameObject oponent1Link;
	public GameObject oponent2Link;
	
	public virtual void Update()
	{
		playerLink = GameObject.Find("Player");
		if(playerLink)
			Destroy(playerLink.gameObject);
		oponent1Link = GameObject.Find("Oponent1");
		if(oponent1Link)
			Destroy(oponent1Link.gameObject);
		oponent2Link = GameObject.Find("Oponent2");
		if(oponent2Link)
			Destroy(oponent2Link.gameObject);
	}
}
