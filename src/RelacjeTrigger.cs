/*
 * Sends ShowRelacje to the object named Player when a Player-tagged collider enters while the
 * current target is parentTransform; SetTarget and SetTargetNull change that target.
 */
using System;
using UnityEngine;

[Serializable]
public class RelacjeTrigger : MonoBehaviour {
	public Transform parentTransform;
	public Transform targetTransform;
	public Transform playerLink;

	void Awake()
	{
		// GameObject.Find returns null when no active object is named Player, and reading
		// transform then throws, so that object must exist and be active at Awake.
		playerLink = GameObject.Find("Player").transform;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (targetTransform && other.gameObject.tag == "Player" && parentTransform.transform == targetTransform.transform && playerLink) {
			// The message goes to the object found by name, not to the collider that entered.
			// DontRequireReceiver raises no error when no ShowRelacje method exists.
			playerLink.gameObject.SendMessage("ShowRelacje", SendMessageOptions.DontRequireReceiver);
		}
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
