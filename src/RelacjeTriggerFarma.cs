/*
 * Works like RelacjeTrigger, but sends ShowRelacje to the Player-tagged object that entered, so
 * nothing has to be found by name first.
 */
using System;
using UnityEngine;

[Serializable]
public class RelacjeTriggerFarma : MonoBehaviour {
	public Transform parentTransform;
	public Transform targetTransform;
	
  	void OnTriggerEnter (Collider other) {
  	  	// A cleared or destroyed target tests false, so nothing is sent until SetTarget names
  	  	// parentTransform.
  	  	if (targetTransform && other.gameObject.tag == "Player" && parentTransform.transform == targetTransform.transform)
  	  	    other.gameObject.SendMessage("ShowRelacje", SendMessageOptions.DontRequireReceiver);
  	}

	public void SetTarget(Transform target)
	{
		targetTransform = target;
	}
	
	public void SetTargetNull()
	{
		targetTransform = null;
	}
}
