/*
 * Cross-fades animationLink to bramaOpen on a Player-tagged trigger entry and to bramaClose on
 * exit, but only while GUI_farma.tutorial is 0; at any other tutorial value neither clip plays.
 */
using System;
using UnityEngine;

[Serializable]
public class BramaControllerFarma : MonoBehaviour
{
	public Animation animationLink;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player" && GUI_farma.tutorial == 0)
		{
			animationLink.CrossFade("bramaOpen", 0.2f);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player" && GUI_farma.tutorial == 0)
		{
			animationLink.CrossFade("bramaClose", 0.2f);
		}
	}
}
