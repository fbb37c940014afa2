/*
 * Lets the game finish saving before it exits, scales the GUI area to a target aspect ratio, and
 * gathers data for the statistics panel. OnApplicationQuit cancels the first quit and starts
 * DelayedQuit. DelayedQuit saves, waits two real-time seconds, sets allowQuitting and calls Quit
 * again, so the second OnApplicationQuit neither starts another coroutine nor cancels. GetGUIData
 * reads the friends component and local fields, then freezes the game with timeScale 0 after
 * storing the old value in lastTimeScale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GUI_farma : MonoBehaviour 
{
	public void OnApplicationQuit()
	{
		// The saving flag stops the re-entrant quit call made by DelayedQuit from starting a
		// second coroutine.
		if(saving == false)
	    	StartCoroutine("DelayedQuit");

	    if (allowQuitting == false)
		    Application.CancelQuit();
	}
	
	public IEnumerator DelayedQuit()
	{
	 	saving = true;
	 	
		xml.SendMessage("zapisz_xml", (object)0);
		ZapiszDane();
	    // Real time is used because GetGUIData may have set timeScale to 0, and a scaled-time wait
	    // would then never end.
	    float koniecCzekania = Time.realtimeSinceStartup + 2.0f;
	    while (Time.realtimeSinceStartup < koniecCzekania)
	    	yield return null;
	    
	    // This must be set before Quit, or the OnApplicationQuit that Quit triggers would cancel
	    // it again.
	    allowQuitting = true;
	    
	 	Application.Quit();
	}
	
	public void DataSaved()
	{
		// Records the time and raises the loading flag.
		timeLerp = Time.time;
		loading = true;
	}
	
	public void ScaleGUI () 
	{		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		currentRatio = screenWidth/screenHeight;
		scaleRatio = targetRatio/currentRatio;
		
		// On a screen whose ratio is about 4:3 the method returns here, leaving the width, height
		// and offsets as they were.
		if(currentRatio >= 1.33f && currentRatio <= 1.34f)
			return;          
		
		// Only one side shrinks. For example, a 4:3 target on a 1920x1080 screen gives a
		// scaleRatio of 0.75, a width of 1440 and guiOffsetX = 240, with the height unchanged.
		screenWidth = screenWidth * Mathf.Min(scaleRatio, 1.0f);
		screenHeight = screenHeight / Mathf.Max(scaleRatio, 1.0f);
		
		guiOffsetX = (Screen.width - screenWidth) / 2;
		guiOffsetY = (Screen.height - screenHeight) / 2;
	}

	
	public IEnumerator GetGUIData () 
	{

		// SendMessage runs synchronously, so the friend lists are filled before the count is read.
		gameObject.SendMessage("GetListaPrzyjaciol", new Vector2(numerProfilu, TapControlPC_Mobile.aktywnyKucyk));
		
		iloscPrzyjaciol = gameObject.GetComponent<GUIListaPrzyjaciol>().GetIloscPrzyjaciol(TapControlPC_Mobile.aktywnyKucyk);
		
		// A pony index outside 0–2 keeps the previous przyjacieleDane.
		if(TapControlPC_Mobile.aktywnyKucyk == 0)
			przyjacieleDane = gameObject.GetComponent<GUIListaPrzyjaciol>().przyjacieleDane;
		else if(TapControlPC_Mobile.aktywnyKucyk ==  1)
			przyjacieleDane = gameObject.GetComponent<GUIListaPrzyjaciol>().przyjacieleDane2;
		else if(TapControlPC_Mobile.aktywnyKucyk ==  2)
			przyjacieleDane = gameObject.GetComponent<GUIListaPrzyjaciol>().przyjacieleDane3;

		//Zawody
		zawodyList = new List<int>();
		
		if(zawodFryzjer == 1)
			zawodyList.Add(0);
		if(zawodLekarz == 1)
			zawodyList.Add(1);
		if(zawodKucharz == 1)
			zawodyList.Add(2);
		if(zawodAktor == 1)
			zawodyList.Add(3);
		if(zawodNauczyciel == 1)
			zawodyList.Add(4);
		if(zawodHandlowiec == 1)
			zawodyList.Add(5);
		if(zawodTrener == 1)
			zawodyList.Add(6);
		if(zawodKelner == 1)
			zawodyList.Add(7);
		
		zawodyArray = new int[zawodyList.Count];
		
		for(int index = 0; index < zawodyList.Count; index++)
		{
			zawodyArray[index] = zawodyList[index]; 
		}
		
		// The scroll content is 50 units per profession, and the scroll position is reset on every
		// call.
		scrollViewZawodySize.x = zawodyArray.Length*50;
		scrollViewZawodyVector.x = 0; //cały czas inicjalizuj na 0!!
		
		
		//Rozmowa z koleżankami
		lubiRozmawiacInt[0] = lubiRozmawiacOPieniadzach;
		lubiRozmawiacInt[1] = lubiRozmawiacODzieciach;
		lubiRozmawiacInt[2] = lubiRozmawiacODomu;
		lubiRozmawiacInt[3] = lubiRozmawiacORodzinie;
		lubiRozmawiacInt[4] = lubiRozmawiacOKucykach;
		lubiRozmawiacInt[5] = lubiRozmawiacOPogodzie;
		lubiRozmawiacInt[6] = lubiRozmawiacOPracy;
		lubiRozmawiacInt[7] = lubiRozmawiacOZabawie;
		lubiRozmawiacInt[8] = lubiRozmawiacOUrodzie;
		lubiRozmawiacInt[9] = lubiRozmawiacOTrendach;
		lubiRozmawiacInt[10] = lubiRozmawiacOZainteresowaniach;
		
		var maxInt = 0;
        maxInt = lubiRozmawiacInt[0];
        maxFinal = 0;
        // The strict > keeps the first topic on ties.
        for(var index = 0; index < lubiRozmawiacInt.Length; index++)
        if (lubiRozmawiacInt[index] > maxInt) {
		    maxInt = lubiRozmawiacInt[index];
		    maxFinal = index;
		}
		
		// 11 selects the entry for no favourite topic, so lubiRozmawiacString needs at least 12
		// entries.
		if(maxInt == 0)
			maxFinal = 11;
		
		lubiRozmawiacO = lubiRozmawiacString[maxFinal];

        //Ulubiony i nielubiany kucyk
        if(przyjacieleDane.Length != 0)
        {
	        AIKucykiImiona = new string[przyjacieleDane.Length];
	        AIKucykiSympatia = new int[przyjacieleDane.Length];
			for(var i = 0; i < przyjacieleDane.Length; i++)
			{
				AIKucykiImiona[i] = przyjacieleDane[i].Imie;
				AIKucykiSympatia[i] = przyjacieleDane[i].Sympatia;
			}
			
			var maxSympatia = 0;
			var minSympatia = 0;
	        maxSympatia = AIKucykiSympatia[0];
	        minSympatia = AIKucykiSympatia[0];
	        maxSympatiaFinal = 0;
	        minSympatiaFinal = 0;
			for(var j = 0; j < AIKucykiSympatia.Length; j++)
			{
				if(AIKucykiSympatia[j] > maxSympatia) {
				    maxSympatia = AIKucykiSympatia[j];
				    maxSympatiaFinal = j;
				}
				
				if(AIKucykiSympatia[j] < minSympatia) {
				    minSympatia = AIKucykiSympatia[j];
				    minSympatiaFinal = j;
				}
			}
			
	        // Only a positive sympathy makes a favourite, and only a negative one makes a disliked
	        // pony. For {3,-2,0}, the favourite is index 0 and the disliked pony is index 1.
	        if(maxSympatia <= 0)
	        	ulubionyKucyk = "None";
	        else
	        	ulubionyKucyk = AIKucykiImiona[maxSympatiaFinal];
	        
	        if(minSympatia >= 0)
	        	nielubianyKucyk = "None";
	        else
	        	nielubianyKucyk = AIKucykiImiona[minSympatiaFinal];
        }
        
        lastTimeScale =  Time.timeScale;
        statystyki = true;
        
        // One 0.1-second wait in scaled time passes before the game is frozen.
        yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0;
	}
	
	public void Main () 
	{
	}
}
