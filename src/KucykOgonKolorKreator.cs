/*
 * Each frame sets this renderer's _MainTex to the KolorOgona_tekstury entry indexed by
 * KreatorPostaci2.KolorOgona.
 */
using UnityEngine;

[System.Serializable]
public class KucykOgonKolorKreator : MonoBehaviour {
 
	public Texture[] KolorOgona_tekstury;
        public virtual void Update () 
	{
		GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[KreatorPostaci2.KolorOgona]);
	}
}
