using System;
using UnityEngine;

/// <summary>
/// The speech bubble over a pony. ShowDymek shows it at the 0.2 scale that EmotChange animates at,
/// HideDymek shrinks it to 0, SetTarget picks the pony it floats over and shows it there (the talk partner's
/// bubble gets no ShowDymek, only SetTarget before its HideDymek).
/// </summary>
[Serializable]
public class DymekController : MonoBehaviour {
	public Transform target;
	public Vector3 offset = new Vector3(0, 2.5f, 0);

	public void ShowDymek()
	{
		transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
	}

	// A hidden bubble ends the talk: the place's GUI takes the next one (after its short wait).
	public void HideDymek()
	{
		transform.localScale = Vector3.zero;
		GameObject gui = GameObject.Find("!GUI_lokacja");
		if (gui)
			gui.SendMessage("SetRelacjeWTrakcieFalse", SendMessageOptions.DontRequireReceiver);
	}

	public void SetTarget(Transform t)
	{
		target = t;
		ShowDymek();
	}

	void LateUpdate()
	{
		if (target)
			transform.position = target.position + offset;
	}
}
