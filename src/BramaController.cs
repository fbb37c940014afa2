/*
 * Cross-fades animationLink to bramaOpen when a Player-tagged collider enters the trigger and to
 * bramaClose when it leaves, each over 0.2 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class BramaController : MonoBehaviour
{
	public Animation animationLink;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			animationLink.CrossFade("bramaOpen", 0.2f);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			animationLink.CrossFade("bramaClose", 0.2f);
		}
	}
}
