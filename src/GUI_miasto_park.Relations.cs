using System;
using UnityEngine;
using System.Collections;

public partial class GUI_miasto_park : MonoBehaviour
{
	public void ShowRelacje1() {
		mozeAnulowacRuch = false;
		dymki=true;
	}
	
	public void ShowRelacje2() {
		mozeAnulowacRuch = false;
		dymki2=true;
	}
	
	public void SetTarget(Transform target) {
		targetLink=target;
		stopienZnajomosci=targetLink.gameObject.GetComponent<AIFriendController>().stopienZnajomosci;
		// Only aktywnyKucyk 0 or 1 reach the marriage check; scenariusz 3 skips it, and it runs
		// only when the target's plec differs and stanCywilny is "Single".
		if(aktywnyKucyk==0 || aktywnyKucyk==1)	// nie dla kucników!
		// sprawdza czy nie przeciwna płeć i czy może zawrzec małżeństwo
		if (scenariusz!=3)		if ((targetLink.gameObject.GetComponentInChildren<AIKucykImie>().plec!=plec) && (stanCywilny=="Single"))
			 SprawdzMalzenstwo();
		// Cancelling the move is allowed again only after the target is set, matching the false
		// set when a bubble opens.
		mozeAnulowacRuch = true;
	}
	
	public void HideRelacje2()
	{
		playerLink.transform.gameObject.SendMessage("HideRelacje",SendMessageOptions.DontRequireReceiver);
		targetLink.transform.gameObject.BroadcastMessage("HideImieRozmowa");
		targetLink = null;
		dymki=false;
		dymki2=false;
		dymkiRelacje=false;
		wTrakcie=false;
	}
	
	public IEnumerator SetRelacjeWTrakcieFalse()
	{
		// czeka moment - by nie uruchomiono relacji z innego gracza a inny nie skończył animacji
		yield return new WaitForSeconds(0.1f);
		wTrakcie=false;
	}
	
	public void StartLoading(int numerSceny) {
		// Restores normal time before loading so timeLerp timing runs.
		Time.timeScale=1;
		ZapiszDane();
		timeLerp=Time.time;
		farma_numer_sceny=numerSceny;
		loading=true;
	}

	
}
