/*
 * Every frame, puts the mane texture selected by KreatorPostaci2.KolorGrzywy on this renderer.
 */
using UnityEngine;

[System.Serializable]
public class KucykFryzuraKolorKreator : MonoBehaviour
{
	public Texture[] KolorFryzury_tekstury;

	public void Update ()
	{
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[KreatorPostaci2.KolorGrzywy]);
	}
}
