/*
 * Tracks how one AI pony relates to up to three player ponies, picked by aktywnyKucyk as slot 0, 1
 * or 2. Each slot has a sympatia score, a friend flag and, for the first two, conversation and
 * present counters. Awake and LosujDaneFriend draw favourite and disliked topics from
 * tematyRozmowy and reset the counters. Rozmowa, RozmowaZnajomi and DajPrezent update the counters
 * and feed AddSympatia or SubSympatia. Update turns slot 0's sympatia and the linked AIKucykImie's
 * plec and status into stopienZnajomosci, and counts days against CzasController.licznikDniGlobal,
 * with -1 meaning a clock has not started.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AIFriendController : MonoBehaviour
{
	public AIKucykImie imieLink;
	public bool isFriend;
	public bool isFriend2;
	public bool isFriend3;
	public int sympatia;
	public int sympatia2;
	public int sympatia3;
	/// <summary>
	/// Pool both topic lists are drawn from; it must hold at least iloscUlubionychTematow +
	/// iloscNielubianychTematow distinct strings, or the drawing loops never finish.
	/// </summary>
	public string[] tematyRozmowy;
	public string[] zawody;
	public List<string> ulubioneTematy;
	public List<string> nielubianeTematy;
	public int iloscUlubionychTematow;
	public int iloscNielubianychTematow;
	public string ulubionyTemat1;
	public string ulubionyTemat2;
	public string ulubionyTemat3;
	public string ulubionyTemat4;
	public string ulubionyTemat5;
	public string nielubianyTemat;
	public int czasZnajomosciStart;
	public int czasZnajomosci;
	public int iloscRozmow;
	public int iloscRozmowUlubione;
	public int prezent;
	public int czasUkochanyStart;
	public int czasUkochany;
	public int czasZnajomosciStart2;
	public int czasZnajomosci2;
	public int iloscRozmow2;
	public int iloscRozmowUlubione2;
	public int prezent2;
	public string stopienZnajomosci;

	public virtual void Awake ()
	{
		ulubioneTematy = new List<string>();
		nielubianeTematy = new List<string>();

		//ulubione tematy
		int i = 0;
		// Redraws until the requested number of distinct topics is collected; as a do-while it
		// adds at least one topic even when the count is 0.
		do
		{
			string temat = tematyRozmowy[UnityEngine.Random.Range(0,tematyRozmowy.Length)];
			if(!ulubioneTematy.Contains(temat))
			{
				ulubioneTematy.Add(temat);
				i++;
			}
		}
		while(i < iloscUlubionychTematow);

		//nielubiane tematy
		int j = 0;
		do
		{
			string temat2 = tematyRozmowy[UnityEngine.Random.Range(0,tematyRozmowy.Length)];
			// A disliked topic is never also a favourite, and never listed twice.
			if(!ulubioneTematy.Contains(temat2) && !nielubianeTematy.Contains(temat2))
			{
				nielubianeTematy.Add(temat2);
				j++;
			}
		}
		while(j < iloscNielubianychTematow);
		// These indices require at least 5 favourites and 1 disliked topic; Rozmowa and
		// RozmowaZnajomi compare only against these copies, not the lists.
		ulubionyTemat1 = ulubioneTematy[0];
		ulubionyTemat2 = ulubioneTematy[1];
		ulubionyTemat3 = ulubioneTematy[2];
		ulubionyTemat4 = ulubioneTematy[3];
		ulubionyTemat5 = ulubioneTematy[4];
		nielubianyTemat = nielubianeTematy[0];
		// -1 marks a clock not yet started, which Update checks before computing elapsed days.
		czasZnajomosciStart = -1;
		czasZnajomosci = 0;
		iloscRozmow = 0;
		iloscRozmowUlubione = 0;
		prezent = 0;

		czasUkochanyStart = -1;
		czasUkochany = 0;

		czasZnajomosciStart2 = -1;
		czasZnajomosci2 = 0;
		iloscRozmow2 = 0;
		iloscRozmowUlubione2 = 0;
		prezent2 = 0;

		stopienZnajomosci = "brak";


	}
	
	public virtual void Update ()
	{
		// Elapsed days since the start day; e.g. start 3 and global day 10 give 7.
		if(czasZnajomosciStart != -1) 
			czasZnajomosci = CzasController.licznikDniGlobal - czasZnajomosciStart;
		if(czasUkochanyStart != -1) 
			czasUkochany = CzasController.licznikDniGlobal - czasUkochanyStart;
		// Only slot 0's sympatia picks the label: 0–199 colleague, 200–499 pal, 500–899 friend,
		// and 900–1000 beloved when single or friend when married. Any other status at 900–1000,
		// or a score outside 0–1000, keeps the previous label.
		if(sympatia >= 0 && sympatia < 200) 
		{
			if(imieLink.plec == 0) stopienZnajomosci = "colleague";
			else if(imieLink.plec == 1) stopienZnajomosci = "colleague";
		}
		else if(sympatia >= 200 && sympatia < 500) 
		{
			if(imieLink.plec == 0) stopienZnajomosci = "pal";
			else if(imieLink.plec == 1) stopienZnajomosci = "pal";
		}
		else if(sympatia >= 500 && sympatia < 900) 
		{
			if(imieLink.plec == 0) stopienZnajomosci = "friend";
			else if(imieLink.plec == 1) stopienZnajomosci = "friend";
		}
		else if(sympatia >= 900 && sympatia <= 1000) 
			if(imieLink.status == "single" || imieLink.status == "single")
			{
				if(imieLink.plec == 0) stopienZnajomosci = "beloved";
				else if(imieLink.plec == 1) stopienZnajomosci = "beloved";
			} 
		else if(imieLink.status == "married" || imieLink.status == "married") 
			if(imieLink.plec == 0) stopienZnajomosci = "friend";
			else if(imieLink.plec == 1) stopienZnajomosci = "friend";
		
		if(stopienZnajomosci == "beloved" || stopienZnajomosci == "beloved")
		{
			// The start is set to the current day, so czasUkochany counts the days since
			// becoming beloved.
			if(czasUkochanyStart == -1) czasUkochanyStart = CzasController.licznikDniGlobal;
		}
		else
		{
			// Leaving the beloved tier clears the clock, so becoming beloved again counts from
			// zero.
			czasUkochanyStart = -1;
			czasUkochany = 0;
		}



	}

	public virtual void SetFriend(bool f)
	{
		isFriend = f;
	}

	public virtual bool GetFriend()
	{
		return isFriend;
	}

	/// <summary>
	/// Raises the chosen slot's score one step at a time, capped at 1000; e.g. 990 plus 25 ends at
	/// 1000. Zero or negative s, or a slot other than 0–2, changes nothing.
	/// </summary>
	public virtual void AddSympatia(int s,int aktywnyKucyk)
	{
		if(aktywnyKucyk == 0)
		{
			for(int i = 0;i < s;i++)
				if(sympatia < 1000) sympatia++;
		}
		else if(aktywnyKucyk == 1)
		{
			for(int i = 0;i < s;i++)
				if(sympatia2 < 1000) sympatia2++;
		}
		else if(aktywnyKucyk == 2)
		{
			for(int i = 0;i < s;i++)
				if(sympatia3 < 1000) sympatia3++;
		}
	}
	
	/// <summary>
	/// Mirror of AddSympatia, floored at 0; e.g. 3 minus 5 ends at 0.
	/// </summary>
	public virtual void SubSympatia(int s,int aktywnyKucyk)
	{
		if(aktywnyKucyk == 0)
		{
			for(int i = 0;i < s;i++)
				if(sympatia > 0) sympatia--;
		}
		else if(aktywnyKucyk == 1)
		{
			for(int i = 0;i < s;i++)
				if(sympatia2 > 0) sympatia2--;
		}
		else if(aktywnyKucyk == 2)
		{
			for(int i = 0;i < s;i++)
				if(sympatia3 > 0) sympatia3--;
		}
	}

	public virtual void SetFriend2(bool f)
	{
		isFriend2 = f;
	}
	
	public virtual bool GetFriend2()
	{
		return isFriend2;
	}
	
	public virtual void SetFriend3(bool f)
	{
		isFriend3 = f;
	}
	
	public virtual bool GetFriend3()
	{
		return isFriend3;
	}
	
	/// <summary>
	/// Counts a conversation, and a favourite-topic one, for slot 0 or 1 without touching sympatia;
	/// any other slot is ignored.
	/// </summary>
	public virtual void Rozmowa(string temat, int aktywnyKucyk)
	{
		if(aktywnyKucyk == 0)
		{
			iloscRozmow++;
			if(temat==ulubionyTemat1||temat==ulubionyTemat2||temat==ulubionyTemat3||temat==ulubionyTemat4||temat==ulubionyTemat5)
				iloscRozmowUlubione++;
		}
		else if(aktywnyKucyk == 1)
		{
			iloscRozmow2++;
			if(temat==ulubionyTemat1||temat==ulubionyTemat2||temat==ulubionyTemat3||temat==ulubionyTemat4||temat==ulubionyTemat5)
				iloscRozmowUlubione2++;
		}
	}
	
	/// <summary>
	/// Like Rozmowa but also scores it: a favourite topic adds 25, the one stored disliked topic
	/// subtracts 5, anything else adds 5. Only slots 0 and 1 are handled.
	/// </summary>
	public virtual void RozmowaZnajomi(string temat, int aktywnyKucyk)
	{
		if(aktywnyKucyk == 0)
		{
			iloscRozmow++;
			if(temat==ulubionyTemat1||temat==ulubionyTemat2||temat==ulubionyTemat3||temat==ulubionyTemat4||temat==ulubionyTemat5)
			{
				iloscRozmowUlubione++;
				AddSympatia(25,aktywnyKucyk);
			}
			else if(temat == nielubianyTemat) SubSympatia(5,aktywnyKucyk);
			else AddSympatia(5,aktywnyKucyk);
		}
		else if(aktywnyKucyk == 1)
		{
			iloscRozmow2++;
			if(temat==ulubionyTemat1||temat==ulubionyTemat2||temat==ulubionyTemat3||temat==ulubionyTemat4||temat==ulubionyTemat5)
			{
				iloscRozmowUlubione2++;
				AddSympatia(25,aktywnyKucyk);
			}
			else if(temat == nielubianyTemat) SubSympatia(5,aktywnyKucyk);
			else AddSympatia(5,aktywnyKucyk);
		}
	}

	public virtual void DajPrezent(int item,string imieImieniny,int aktywnyKucyk)
	{
		if(aktywnyKucyk == 0) prezent++;
		else if(aktywnyKucyk == 1) prezent2++;

		// A present naming this pony's own name is worth 100 sympatia, any other 60.
		if(imieImieniny == imieLink.kucykImie) AddSympatia(100,aktywnyKucyk);
		else AddSympatia(60,aktywnyKucyk);
	}

	/// <summary>
	/// Full reroll called from AIKucykImie.LosujDaneImie; unlike Awake it also clears all three
	/// friend flags and scores.
	/// </summary>
	public virtual void LosujDaneFriend()
	{
		isFriend = false;
		isFriend2 = false;
		isFriend3 = false;
		sympatia = 0;
		sympatia2 = 0;
		sympatia3 = 0;
		ulubioneTematy = new List<string>();
		nielubianeTematy = new List<string>();
		//ulubione tematy
		int i = 0;
		do
		{
			string temat = tematyRozmowy[UnityEngine.Random.Range(0,tematyRozmowy.Length)];
			if(!ulubioneTematy.Contains(temat))
			{
				ulubioneTematy.Add(temat);
				i++;
			}
		}
		while(i < iloscUlubionychTematow);
		
		//nielubiane tematy
		int j = 0;
		do
		{
			string temat2 = tematyRozmowy[UnityEngine.Random.Range(0,tematyRozmowy.Length)];
			if(!ulubioneTematy.Contains(temat2) && !nielubianeTematy.Contains(temat2))
			{
				nielubianeTematy.Add(temat2);
				j++;
			}
		}
		while(j < iloscNielubianychTematow);
		ulubionyTemat1 = ulubioneTematy[0];
		ulubionyTemat2 = ulubioneTematy[1];
		ulubionyTemat3 = ulubioneTematy[2];
		ulubionyTemat4 = ulubioneTematy[3];
		ulubionyTemat5 = ulubioneTematy[4];
		nielubianyTemat = nielubianeTematy[0];
		czasZnajomosciStart = -1;
		czasZnajomosci = 0;
		iloscRozmow = 0;
		iloscRozmowUlubione = 0;
		prezent = 0;
		
		czasUkochanyStart = -1;
		czasUkochany = 0;
		
		czasZnajomosciStart2 = -1;
		czasZnajomosci2 = 0;
		iloscRozmow2 = 0;
		iloscRozmowUlubione2 = 0;
		prezent2 = 0;
		
		stopienZnajomosci = "brak";
	}

}
