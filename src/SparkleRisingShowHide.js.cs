/*
 * Fades in a ring's tint and shows particles when a "Player" enters this trigger, and hides both
 * on exit. Activate raises the tint alpha in steps. Deactivate stops that coroutine and resets
 * alpha to 0, so a fade cut short by leaving does not carry on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SparkleRisingShowHide : MonoBehaviour
{
    public GameObject particles;
    public Renderer kolko;
    public Color kolor = new Color(0.314f, 0.286f, 0.227f, 0);

    public virtual void Awake ()
    {
        // Starts the ring at kolor, whose default alpha of 0 leaves it invisible.
        kolko.renderer.material.SetColor("_TintColor", kolor);
    }

    public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine_Auto(Activate());
        }
    }

    public virtual void OnTriggerExit (Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Deactivate();
        }
    }

    public virtual IEnumerator Activate ()
    {
        particles.active = true;
        {
            // Eight steps of 0.03, spaced 0.1 s apart, take alpha from 0 to 0.24 in about 0.8 s.
            for (var i = 0; i < 8; i++)
            {
                kolor.a = kolor.a + 0.03f;
                kolko.renderer.material.SetColor("_TintColor", kolor);
                yield return new WaitForSeconds(0.1f);
            }
        }
    }

    public virtual void Deactivate ()
    {
        StopAllCoroutines();
        kolor.a = 0;
        kolko.renderer.material.SetColor("_TintColor", kolor);
        particles.active = false;
    }

    public virtual void Main ()
    {
    }
}
