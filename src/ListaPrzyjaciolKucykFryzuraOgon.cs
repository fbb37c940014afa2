/*
 * Shows one mane and one tail model on a friend pony in the list: only the objects at indexes
 * rand_fryzura and rand_ogon are rendered and sent their colour, and every other model is hidden.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[Serializable]
public class ListaPrzyjaciolKucykFryzuraOgon : MonoBehaviour
{

	public GameObject[] fryzury;
	public GameObject[] ogony;
	
	public int rand_fryzura;
	public int rand_ogon;
	public int kolorFryzura;
	public int kolorOgon;
	
	public virtual void Start() {
	    UpdateData();
	}
	
	public virtual void UpdateData() {
		for(int i = 0; i < fryzury.Length; i++) {
			// An index outside the array leaves every model hidden.
			if(i == rand_fryzura) {
				fryzury[i].renderer.enabled = true;
				fryzury[i].SendMessage("SetFryzura", kolorFryzura);
			}
			else {
				fryzury[i].renderer.enabled = false;
			}
		}
		for(int j = 0; j < ogony.Length; j++) {
			if(j == rand_ogon) {
				ogony[j].renderer.enabled = true;
				ogony[j].SendMessage("SetKolor", kolorOgon);
			}
			else {
				ogony[j].renderer.enabled = false;
			}
		}
	}

    /// <summary>
    /// The LPSet methods only store values; nothing on screen changes until UpdateData runs again.
    /// </summary>
    public virtual void LPSetKolorGrzywy(int kG) {
		kolorFryzura = kG;
    }
    
    public virtual void LPSetKolorOgona(int kO) {
		kolorOgon = kO;
	}
	
	public virtual void LPSetRodzajGrzywy(int rG) {
		rand_fryzura = rG;
	}
	
	public virtual void LPSetRodzajOgona(int rO) {
		rand_ogon = rO;
	}

}
