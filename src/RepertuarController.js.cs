/*
 * Picks four films at random, with no repeats, from the inspector arrays of names and prices, and
 * passes them on. UstawRepertuar, run from Start, draws the set and sends the names to this object
 * with the message UstawFilmy. In the miasto location it also sends the names and prices to
 * teatrLink.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityScript.Lang;

[System.Serializable]
public class RepertuarController : MonoBehaviour
{
    public lokacje lokacja;
    public string[] filmyNazwy;
    public int[] filmyCeny;
    public List<string> filmyList = new List<string>();
    public List<int> cenyList = new List<int>();
    public string[] repertuarBiezaceFilmy;
    public int[] repertuarBiezaceCeny;
    public int liczba;
    public GameObject teatrLink;

    public virtual void Start ()
    {
        UstawRepertuar();
    }

    /// <summary>
    /// Expects filmyNazwy to hold at least four entries, filmyCeny at least as many as filmyNazwy,
    /// and both result arrays to have room for four.
    /// </summary>
    public virtual void LosujFilmy ()
    {
        for (var a = 0; a < (filmyNazwy as System.Array).get_length(); (a)++)
        {
            filmyList.Add(filmyNazwy[a]);
            cenyList.Add(filmyCeny[a]);
        }
        for (var i = 0; i < 4; i++)
        {
            liczba = Random.Range(0, filmyList.Count);
            repertuarBiezaceFilmy[i] = filmyList[liczba];
            repertuarBiezaceCeny[i] = cenyList[liczba];
            // Removing the same index from both lists keeps each name beside its price and stops a
            // film from being drawn twice.
            filmyList.RemoveAt(liczba);
            cenyList.RemoveAt(liczba);
        }
    }

    public virtual void UstawRepertuar ()
    {
        LosujFilmy();
        gameObject.SendMessage("UstawFilmy", repertuarBiezaceFilmy);
        if (lokacja == lokacje.miasto)
        {
            teatrLink.SendMessage("UstawFilmy", repertuarBiezaceFilmy);
            teatrLink.SendMessage("UstawCeny", repertuarBiezaceCeny);
        }
    }

    public virtual void Main ()
    {
    }
}
