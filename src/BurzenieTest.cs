/*
 * Each frame enables the linked ObjectPodswietlenie only while Budowanie.burzenie equals a boxed
 * true; a null or non-bool value counts as false and disables it.
 */
using UnityEngine;

[System.Serializable]
public class BurzenieTest : MonoBehaviour
{
    public ObjectPodswietlenie podswLink;

    private object burzenie;

    public virtual void Update()
    {
        burzenie = Budowanie.burzenie;
        if (object.Equals(burzenie, true))
            podswLink.enabled = true;
        else
            podswLink.enabled = false;
    }

    public virtual void Main()
    {
    }
}
