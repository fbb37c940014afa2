/*
 * Offers three coroutines that each wait waitTime seconds and then activate one GameObject: a
 * firework or a ball picked by index from its array, or the single klasy transform.
 */
using System;
[Serializable]
public class KucykAkcje : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform[] fajerwerki;
    public UnityEngine.Transform[] pilki;
    public UnityEngine.Transform klasy;
    public float waitTime;
    public virtual System.Collections.IEnumerator WlaczFajerwerki(int f)
    {
        yield return new UnityEngine.WaitForSeconds(waitTime);
        // An index outside the array throws here, after the wait.
        fajerwerki[f].gameObject.active = true;
    }
    public virtual System.Collections.IEnumerator WlaczPilke(int p)
    {
        yield return new UnityEngine.WaitForSeconds(waitTime);
        pilki[p].gameObject.active = true;
    }
    public virtual System.Collections.IEnumerator WlaczKlasy()
    {
        yield return new UnityEngine.WaitForSeconds(waitTime);
        klasy.gameObject.active = true;
    }
    public virtual void Main()
    {
    }
}
