/*
 * During scenario 1, switches on kamien once GUI_farma.kamien is 1, and jablon with jablonBody and
 * jablonEditorCollider once GUI_farma.jablon is 1; nothing here switches them off.
 */
using System;
using UnityEngine;

[Serializable]
public class ObiektyFarma : MonoBehaviour {
	public GameObject kamien;
	public GameObject jablon;
	public GameObject jablonBody;
	public GameObject jablonEditorCollider;

	void Update()
	{
		if (GUI_farma.scenariusz == 1) {
			if (GUI_farma.kamien == 1 && kamien) 
			{
				kamien.SetActiveRecursively(true);
			}
			if (GUI_farma.jablon == 1 && jablon) {
				jablon.active = true;
				jablonBody.active = true;
				jablonEditorCollider.active = true;
			}
		}
	}
}
