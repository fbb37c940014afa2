/*
 * Spins this object about its local x or z axis at a speed that grows with the shared timer
 * WankaWstankaControllerSingle.czas. losuj redraws the axis, and may flip the direction, every
 * three or four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObjectRotatorKulaSingle : MonoBehaviour
{
    public int predkosc_obrotu = 0;
    private int predkosc_obrotu_start = 0;
    private int czas = 0;
    private int dir = 3;
    private int znak_obrotu = 1;

    public virtual void Start ()
    {
        predkosc_obrotu_start = 20;
        StartCoroutine_Auto(losuj());
    }

    public virtual void Update ()
    {
        czas = WankaWstankaControllerSingle.czas;
        // Integer division halves the timer; for example, czas 15 gives 20 + 7 = 27 degrees per
        // second, negated when znak_obrotu is -1. This value replaces predkosc_obrotu every frame.
        predkosc_obrotu = znak_obrotu * (predkosc_obrotu_start + czas / 2);
        if (dir == 0)
        {
            transform.Rotate(predkosc_obrotu * Time.deltaTime, 0, 0, Space.Self);
        }
        if (dir > 0)
        {
            transform.Rotate(0, 0, predkosc_obrotu * Time.deltaTime, Space.Self);
        }
    }

    public virtual IEnumerator losuj ()
    {
        dir = Random.Range(0, 2);
        var znak = Random.Range(0, 2);
        if (znak > 0)
        {
            predkosc_obrotu = -predkosc_obrotu;
            // The flip is kept in znak_obrotu because Update rebuilds predkosc_obrotu from it
            // every frame.
            znak_obrotu = -znak_obrotu;
        }
        yield return new WaitForSeconds(Random.Range(3, 5));
        powtorz();
    }

    public virtual void powtorz ()
    {
        StartCoroutine_Auto(losuj());
    }

    public virtual void Main ()
    {
    }
}
