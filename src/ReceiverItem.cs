using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One receiver of a SignalSender: after delay seconds its action is sent as a message to receiver.
/// </summary>
[Serializable]
public class ReceiverItem
{
	public GameObject receiver;
	public string action;
	public float delay;

	public virtual IEnumerator SendWithDelay(MonoBehaviour sender)
	{
		yield return new WaitForSeconds(delay);
		receiver.SendMessage(action);
	}
}
