/*
 * Each frame sets this renderer's _MainTex to the KolorOgona_tekstury entry indexed by
 * KreatorPostaci2Para.KolorOgona, following its changes.
 */
using UnityEngine;

[System.Serializable]
public class KucykOgonKolorKreatorPara : MonoBehaviour {
 
	public Texture[] KolorOgona_tekstury;
        public virtual void Update () 
	{
		GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[KreatorPostaci2Para.KolorOgona]);
	}
}
