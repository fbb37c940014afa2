/*
 * While the farm tutorial is at step 1, shows the sparkle and arms the trigger; a Player-tagged
 * collider entering then sets the step to 2. At other steps, Update hides the sparkle and disarms
 * the trigger every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class PodejdzDoKoncaSciezki : MonoBehaviour {

	public GameObject sparcleLink;
	public bool wejdz = false;
	public Transform kamien;
	public GameObject guiLink;
	public Camera kamera;

	void Update () {
		if (GUI_farma.tutorial == 1)
		{
			sparcleLink.SetActiveRecursively(true);
			wejdz = false;
		}
		else if (GUI_farma.tutorial != 1)
		{
			sparcleLink.SetActiveRecursively(false);
			wejdz = true;
		}
    }
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player" && wejdz == false) {
			GUI_farma.tutorial = 2;
		}
	}
}
