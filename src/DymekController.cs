using System;
using UnityEngine;

/// <summary>
/// The speech bubble over a pony. ShowDymek shows it at the 0.2 scale that EmotChange animates at,
/// HideDymek shrinks it to 0, SetTarget picks the pony it floats over.
/// </summary>
[Serializable]
public class DymekController : MonoBehaviour {
	public Transform target;
	public Vector3 offset = new Vector3(0, 2.5f, 0);

	public void ShowDymek()
	{
		transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
	}

	public void HideDymek()
	{
		transform.localScale = Vector3.zero;
	}

	public void SetTarget(Transform t)
	{
		target = t;
	}

	void LateUpdate()
	{
		if (target)
			transform.position = target.position + offset;
	}
}
