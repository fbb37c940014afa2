/*
 * Picks one hair model and one tail model for an AI character and shows them, each with a colour
 * index. Start and LosujDane roll new indices, and UpdateData shows only the chosen models and
 * passes them their colour.
 */
using UnityEngine;

// Uzycie w grze: losowa zmiana wygladu
[System.Serializable]
public class AIShowFryzuraOgon : MonoBehaviour
{
	public GameObject[] fryzury;
	public GameObject[] ogony;
	
	public int rand_fryzura;
	public int rand_ogon;
	
	public int kolorFryzura;
	public int kolorOgon;
	
	public AIKucykImie imieScript;
	
	// funkcja Start() jest wywoływana na początku symulacji gry
	public virtual void Start ()
	{
		// Integer Random.Range excludes the upper bound, giving hair 0 to 7 and tail and both
		// colours 0 to 4.
		rand_fryzura = Random.Range(0,8);
		rand_ogon = Random.Range(0,5);
		kolorFryzura = Random.Range(0,5);
		kolorOgon = Random.Range(0,5);
		
		UpdateData();
		
		imieScript.enabled = true;
	}
	
	public virtual void UpdateData () {
		// E.g. rand_fryzura 3 enables fryzury[3] and sends it SetFryzura with kolorFryzura, and
		// every other hair renderer is disabled.
		for (var a = 0; a < fryzury.Length; a++) {
			if (a == rand_fryzura) {
				fryzury[a].renderer.enabled = true;
				fryzury[a].SendMessage("SetFryzura", kolorFryzura, SendMessageOptions.DontRequireReceiver);
			} else {
				fryzury[a].renderer.enabled = false;
			}
		}
		
		for (var b = 0; b < ogony.Length; b++) {
			if (b == rand_ogon) {
				ogony[b].renderer.enabled = true;
				ogony[b].SendMessage("SetKolor", kolorOgon, SendMessageOptions.DontRequireReceiver);
			} else {
				ogony[b].renderer.enabled = false;
			}
		}
	}
	
	public virtual void LosujDane () {
		rand_fryzura = Random.Range(0,8);
		rand_ogon = Random.Range(0,5);
		kolorFryzura = Random.Range(0,5);
		kolorOgon = Random.Range(0,5);
		
		UpdateData();
		
		imieScript.LosujDaneImie();
	}
	
	public virtual void Main ()
	{
	}
}
