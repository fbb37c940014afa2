/*
 * Every frame during scenario 1, activates all listed colliders while tutorial is 65 and
 * deactivates them at any other step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class MiastoCollidery : MonoBehaviour {
	public GameObject[] colliders;

	void Update()
	{
		if (GUI_miasto_park.scenariusz == 1) {
			for (int i = 0; i < colliders.Length; i++) {
				if (GUI_miasto_park.tutorial == 65) colliders[i].SetActiveRecursively(true);
				else 								colliders[i].SetActiveRecursively(false);
			}
		}
	}
}
