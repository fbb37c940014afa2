/*
 * Starts each receiver's SendWithDelay as a coroutine on the given sender; when onlyOnce is set,
 * only the first SendSignals call does anything.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class SignalSender {
	public bool onlyOnce=false;
	public ReceiverItem[] receivers;

	private bool hasFired = false;

	public virtual void SendSignals (MonoBehaviour sender) {
		if (!hasFired || !onlyOnce) {
			for(int i = 0; i < receivers.Length; i++) {
				// These coroutines belong to sender, so they stop if sender's object is destroyed
				// or deactivated.
				sender.StartCoroutine(receivers[i].SendWithDelay(sender));
			}
			hasFired = true;
		}
	}
}
