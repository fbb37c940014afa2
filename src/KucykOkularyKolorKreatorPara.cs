/*
 * Every frame, mirrors KreatorPostaci2Para.Okulary onto the glasses mesh: a positive value selects
 * that texture, and zero or below hides the renderer.
 */
using System;
using UnityEngine;

[Serializable]
public class KucykOkularyKolorKreatorPara : MonoBehaviour
{
	public Texture[] KolorOkularow_tekstury;

	public virtual void Update()
	{
		if (KreatorPostaci2Para.Okulary > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex", KolorOkularow_tekstury[KreatorPostaci2Para.Okulary]);
		}
		else
			renderer.enabled = false;
	}

	public virtual void Main()
	{
	}
}
