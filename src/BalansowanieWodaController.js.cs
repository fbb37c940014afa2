/*
 * Shows a water splash with a sound where a tagged character enters this trigger: a "Player" moves
 * the first splash under kucykLink, and an "Oponent" moves the second under kucykOponentLink.
 * Start hides the splashes first, the second only when multi is set. Nothing here hides them
 * again, so each splash stays visible once shown.
 */
using UnityEngine;

[System.Serializable]
public class BalansowanieWodaController : MonoBehaviour
{
    public AudioClip audioClip;
    public Transform kucykLink;
    public Transform kucykOponentLink;
    public GameObject waterSplash;
    public GameObject waterSplash2;
    public bool multi = false;

    public virtual void Start ()
    {
        waterSplash.gameObject.active = false;
        if (multi)
        {
            waterSplash2.gameObject.active = false;
        }
    }

    public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Only x and z are copied from the character, so the splash keeps its own height; for
            // example, a splash at (0, 1.2, 0) and a character at (4, 3, -2) give (4, 1.2, -2).
            var x = kucykLink.transform.position.x;
            var pozycjaX = waterSplash.transform.position;
            pozycjaX.x = x;
            waterSplash.transform.position = pozycjaX;
            var z = kucykLink.transform.position.z;
            var pozycjaZ = waterSplash.transform.position;
            pozycjaZ.z = z;
            waterSplash.transform.position = pozycjaZ;
            waterSplash.gameObject.active = true;
            // Plays the clip once at full volume through the AudioSource on this same object.
            audio.PlayOneShot(audioClip, 1f);
        }
        if (other.gameObject.tag == "Oponent")
        {
            var oponentX = kucykOponentLink.transform.position.x;
            var pozycjaOponentX = waterSplash2.transform.position;
            pozycjaOponentX.x = oponentX;
            waterSplash2.transform.position = pozycjaOponentX;
            var oponentZ = kucykOponentLink.transform.position.z;
            var pozycjaOponentZ = waterSplash2.transform.position;
            pozycjaOponentZ.z = oponentZ;
            waterSplash2.transform.position = pozycjaOponentZ;
            waterSplash2.gameObject.active = true;
            audio.PlayOneShot(audioClip, 1f);
        }
    }

    public virtual void Main ()
    {
    }
}
