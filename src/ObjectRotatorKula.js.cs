/*
 * Rotates this object about its local x or z axis at a random speed, drawing a new axis, speed and
 * direction every three or four seconds. Start waits two seconds, and then losuj and powtorz keep
 * starting each other, so the draws repeat for as long as the object runs them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObjectRotatorKula : MonoBehaviour
{
    private int predkosc_obrotu = 0;
    public int predkosc_obrotu_min = 0;
    public int predkosc_obrotu_max = 0;
    /// <summary>
    /// The value 3 lasts only until the first draw: it takes the z branch with speed 0, so nothing
    /// turns during the first two seconds.
    /// </summary>
    private int dir = 3;

    public virtual IEnumerator Start ()
    {
        yield return new WaitForSeconds(2);
        StartCoroutine_Auto(losuj());
    }

    public virtual void Update ()
    {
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
        // Integer Random.Range excludes its upper bound, so dir is 0 (x axis) or 1 (z axis), and
        // the wait below is 3 or 4 whole seconds.
        dir = Random.Range(0, 2);
        predkosc_obrotu = Random.Range(predkosc_obrotu_min, predkosc_obrotu_max);
        var znak = Random.Range(0, 2);
        if (znak > 0)
        {
            predkosc_obrotu = -predkosc_obrotu;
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
