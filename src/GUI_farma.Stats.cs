/*
 * Keeps the pony's need and skill stats within bounds and reacts when they change. The Add and Sub
 * methods move a stat one unit at a time, stopping at 0 at the bottom. The top is 100 for hunger,
 * energy and hygiene, and 1000 for beauty, knowledge, sociability and fitness. SetHigiena reads
 * the active pony's backpack list from PlecakController and raises hygiene with bonuses for three
 * groups of item ids. It counts how often each group is used and removes an item through
 * SendMessage after a fixed number of uses. Two coroutines show a tooltip for one second and then
 * clear it.
 */
using UnityEngine;
using System.Collections;

public partial class GUI_farma : MonoBehaviour {
	//gazeta i repertuar
	public void UstawFilmy(string[] filmy){
		gazetaRepertuarText = filmy;
	}
	
	/// <summary>
	/// Must be run with StartCoroutine. It waits one second of scaled time, so a second call
	/// started during the wait is cleared early when the first call's timer ends.
	/// </summary>
	public IEnumerator ShowTooltipPlecak(string s){
		plecakTooltipText = s;
		yield return new WaitForSeconds(1);
	    plecakTooltipText = string.Empty;
	}
	
	public IEnumerator ShowTooltipGralKonkurs(){
		// plec must be a valid index into gralKonkursText.
		gralKonkursTooltip = gralKonkursText[plec];
		yield return new WaitForSeconds(1);
	    gralKonkursTooltip = string.Empty;
	}
	
	public void AddGlod(int g){
		// Adding one unit per step yields min(stat + g, 100). For example, 95 with g = 10 gives
		// 100, and a zero or negative g changes nothing.
		for (int i = 0;i < g;i++) if(statGlod < 100) statGlod = statGlod + 1;
		
		if(tutorial == 0){
			int tt;
			// Random.Range with int arguments excludes the upper bound, so tt is 0 to 14 and the
			// flag is set with a 1 in 15 chance.
			tt = Random.Range(0,15);
			if(tt == 1) CzasController.bolZeba = 1;
		}
	}
	
	public void SubGlod(int g){
		// The stat is floored at 0, so 3 with g = 5 gives 0.
		for (int i = 0;i < g;i++) if(statGlod > 0) statGlod = statGlod - 1;
	}
	public void AddEnergia(int e){
		for (int i = 0;i < e;i++) if(statEnergia < 100) statEnergia = statEnergia + 1;
	}
	
	public void SubEnergia(int e){
		for (int i = 0;i < e;i++) if(statEnergia > 0) statEnergia = statEnergia - 1;
	}
	
	public void AddHigiena(int h){
		for (int i = 0;i < h;i++) if(statHigiena < 100) statHigiena = statHigiena + 1;
	} 
	
	public void SubHigiena(int h){
		for (int i = 0;i < h;i++) if(statHigiena > 0) statHigiena = statHigiena - 1;
	}
	
	// higiena
	public void SetHigiena(int h){
		// If aktywnyKucyk is not 0, 1 or 2, this empty list stays in place, so no bonus applies
		// and no item is removed.
		plecakDataList = new System.Collections.Generic.List<int>();
		int compareS = 0;
		int compareM = 0;
		int compareP = 0;
		
		if(aktywnyKucyk == 0) plecakDataList = gameObject.GetComponent<PlecakController>().plecakItems;
		else if(aktywnyKucyk == 1) plecakDataList = gameObject.GetComponent<PlecakController>().plecakItems2;
		else if(aktywnyKucyk == 2) plecakDataList = gameObject.GetComponent<PlecakController>().plecakItems3;
		// Any id from 44 to 48 or from 54 to 58 earns a 10 bonus.
		if(plecakDataList.Contains(44)
		|| plecakDataList.Contains(45)
		|| plecakDataList.Contains(46)
		|| plecakDataList.Contains(47)
		|| plecakDataList.Contains(48)
		|| plecakDataList.Contains(54)
		|| plecakDataList.Contains(55)
		|| plecakDataList.Contains(56)
		|| plecakDataList.Contains(57)
		|| plecakDataList.Contains(58)
		) compareS = 10;
		
		if(plecakDataList.Contains(49)
		|| plecakDataList.Contains(50)
		|| plecakDataList.Contains(51)
		|| plecakDataList.Contains(52)
		|| plecakDataList.Contains(53)
		) compareM = 10;
		
		if(plecakDataList.Contains(59)
		|| plecakDataList.Contains(60)
		|| plecakDataList.Contains(61)
		|| plecakDataList.Contains(62)
		|| plecakDataList.Contains(63)
		) compareP = 10;
		
		// The target is h plus the bonuses. For example, h = 50 with items from the first and
		// third groups gives 70.
		int statHigienaPrev = 0;
		statHigienaPrev += h;
		statHigienaPrev += compareS;
		statHigienaPrev += compareM;
		statHigienaPrev += compareP;
		
		// perfumy counts the calls made while an item with id 59 to 63 is held. On the 20th call,
		// the first such item found is removed and the counter is reset.
		if(compareP == 10){
			AddUroda(5);
			int plecakNum = -1;
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(59);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(60);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(61);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(62);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(63);
			perfumy ++;
			if(plecakNum != -1 && perfumy == 20){
				// The Vector2 carries the slot index and TapControlPC_Mobile.aktywnyKucyk.
				gameObject.SendMessage("RemoveItem", new Vector2(plecakNum,TapControlPC_Mobile.aktywnyKucyk));
				// plecakDane is re-read after the removal so it matches the active pony's changed
				// backpack.
				if(aktywnyKucyk == 0) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
				else if(aktywnyKucyk == 1) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
				else if(aktywnyKucyk == 2) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
				perfumy = 0;
			}
		}
		// This works the same way for ids 49 to 53, removing an item on every 10th call.
		if(compareM == 10){
			int plecakNum = -1;
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(49);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(50);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(51);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(52);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(53);
			mydlo ++;
			if(plecakNum != -1 && mydlo == 10){
				gameObject.SendMessage("RemoveItem", new Vector2(plecakNum,TapControlPC_Mobile.aktywnyKucyk));
				if(aktywnyKucyk == 0) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
				else if(aktywnyKucyk == 1) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
				else if(aktywnyKucyk == 2) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
				mydlo = 0;
			}
		}
		// This works the same way for the first group, removing an item on every 30th call.
		if(compareS == 10){
			int plecakNum = -1;
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(44);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(45);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(46);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(47);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(48);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(54);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(55);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(56);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(57);
			if(plecakNum == -1) plecakNum = plecakDataList.IndexOf(58);
			
			szczotka ++;
			if(plecakNum != -1 && szczotka == 30){
				gameObject.SendMessage("RemoveItem", new Vector2(plecakNum,TapControlPC_Mobile.aktywnyKucyk));
				if(aktywnyKucyk == 0) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
				else if(aktywnyKucyk == 1) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
				else if(aktywnyKucyk == 2) plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
				szczotka = 0;
			}
		}
		// Hygiene is raised to the target but never lowered by this method.
		if(statHigiena < statHigienaPrev)
			statHigiena = statHigienaPrev;
	}
	
	public void AddUroda(int u){
		// The skill stats share a ceiling of 1000 in place of 100.
		for (int i = 0;i < u;i++) if(statUroda < 1000) statUroda = statUroda + 1;
	}
	
	public void SubUroda(int u){
		for (int i = 0;i < u;i++) if(statUroda > 0) statUroda = statUroda - 1;
	}
	
	public void AddWiedza(int w){
		for (int i = 0;i < w;i++) if(statWiedza < 1000) statWiedza = statWiedza + 1;
	}
	
	public void SubWiedza(int w){
		for (int i = 0;i < w;i++) if(statWiedza > 0) statWiedza = statWiedza - 1;
	}
	
	public void AddTowarzyskosc(int t){
		for (int i = 0;i < t;i++) if(statTowarzyskosc < 1000) statTowarzyskosc = statTowarzyskosc + 1;
	}
	
	public void SubTowarzyskosc(int t){
		for (int i = 0;i < t;i++) if(statTowarzyskosc > 0) statTowarzyskosc = statTowarzyskosc - 1;
	}
	
	public void AddKondycja(int k){
		for (int i = 0;i < k;i++) if(statKondycja < 1000) statKondycja = statKondycja + 1;
		
		// As in AddGlod, outside the tutorial there is a 1 in 15 chance, here of setting
		// CzasController.skaleczenie.
		if(tutorial == 0){
			int tt;
			tt = Random.Range(0,15);
			if(tt == 1) CzasController.skaleczenie = 1;
		}
	}
	
	public void SubKondycja(int k){
		for (int i = 0;i < k;i++) if(statKondycja > 0) statKondycja = statKondycja - 1;
	}
}
