/*
 * Every frame, shows the glasses mesh with the texture at KreatorPostaci2.Okulary, or hides it
 * when that index is zero or below.
 */
using System;
using UnityEngine;

[Serializable]
public class KucykOkularyKolorKreator : MonoBehaviour
{
	public Texture[] KolorOkularow_tekstury;

	public virtual void Update()
	{
		if (KreatorPostaci2.Okulary > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex", KolorOkularow_tekstury[KreatorPostaci2.Okulary]);
		}
		else
			renderer.enabled = false;
	}

	public virtual void Main()
	{
	}
}
