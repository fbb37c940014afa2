/*
 * Every frame, puts the mane texture selected by KreatorPostaci2Para.KolorGrzywy on this renderer.
 */
using UnityEngine;

[System.Serializable]
public class KucykFryzuraKolorKreatorPara : MonoBehaviour
{
	public Texture[] KolorFryzury_tekstury;

	public void Update ()
	{
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[KreatorPostaci2Para.KolorGrzywy]);
	}
}
