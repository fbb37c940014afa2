/*
 * Builds friend lists for slot 0, 1 or 2 from a profile's saved AI files for five locations. It
 * keeps each AIKucyk whose flag for that slot (Przyjaciel, Przyjaciel2 or Przyjaciel3) is true.
 * GetListaPrzyjaciol resets the slot's list and counter, calls LoadData to fill them, then copies
 * the list into the slot's array. GetIloscPrzyjaciol returns that counter as text. Each slot has
 * its own list, count and array, so the three are filled independently.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class GUIListaPrzyjaciol : MonoBehaviour {

	/// <summary>
	/// This is slot 0: the list LoadData appends to, the number of entries added, and the array
	/// copied from the list. The 2 and 3 fields mirror this for slots 1 and 2.
	/// </summary>
	public List<AIKucyk> listaPrzyjaciol;
	public int liczbaPrzyjaciol;
	public AIKucyk[] przyjacieleDane;

	public List<AIKucyk> listaPrzyjaciol2;
	public int liczbaPrzyjaciol2;
	public AIKucyk[] przyjacieleDane2;

	public List<AIKucyk> listaPrzyjaciol3;
	public int liczbaPrzyjaciol3;
	public AIKucyk[] przyjacieleDane3;

	
	/// <summary>
	/// These hold the last container loaded for each location; each LoadData call replaces them.
	/// </summary>
	private AIContainer miastoData;
	private AIContainer parkData;
	private AIContainer stawData;
	private AIContainer lasData;
	private AIContainer centrumRozrywkiData;
	
	private FileInfo t;

	
	/// <summary>
	/// x is the profile number and y the slot. The floats are compared exactly, so only y of
	/// exactly 0, 1 or 2 does anything. For example, (3, 1) rebuilds slot 1 from profile 3's files.
	/// </summary>
	public void GetListaPrzyjaciol(Vector2 v)
	{
			if(v.y==0)
			{
				// The list must be new before LoadData appends to it, or entries from an earlier
				// call would be kept and counted again.
				listaPrzyjaciol = new List<AIKucyk>();
				liczbaPrzyjaciol=0;
				LoadData((int)v.x, (int)v.y);
				
				// The array has exactly as many entries as were added, so an empty load gives a
				// zero-length array.
				przyjacieleDane = new AIKucyk[liczbaPrzyjaciol];
				for (int i = 0; i < liczbaPrzyjaciol; i++)
				{
					przyjacieleDane[i] = listaPrzyjaciol[i];
				}
			}
			else if(v.y==1)
			{
				listaPrzyjaciol2 = new List<AIKucyk>();
				liczbaPrzyjaciol2=0;
				LoadData((int)v.x, (int)v.y);
				
				przyjacieleDane2 = new AIKucyk[liczbaPrzyjaciol2];
				for (int i = 0; i < liczbaPrzyjaciol2; i++)
				{
					przyjacieleDane2[i] = listaPrzyjaciol2[i];
				}
			}
			else if(v.y==2)
			{
				listaPrzyjaciol3 = new List<AIKucyk>();
				liczbaPrzyjaciol3=0;
				LoadData((int)v.x, (int)v.y);
				
				przyjacieleDane3 = new AIKucyk[liczbaPrzyjaciol3];
				for (int i = 0; i < liczbaPrzyjaciol3; i++)
				{
					przyjacieleDane3[i] = listaPrzyjaciol3[i];
				}
			}
	}
	
	/// <summary>
	/// Returns the slot's count as a string, so 4 becomes "4"; any index outside 0 to 2 returns
	/// null.
	/// </summary>
	public string GetIloscPrzyjaciol(int aktywnyKucyk)
	{
		if(aktywnyKucyk==0)
			return liczbaPrzyjaciol + "";
		else if(aktywnyKucyk==1)
			return liczbaPrzyjaciol2 + "";
		else if(aktywnyKucyk==2)
			return liczbaPrzyjaciol3 + "";
		else
			return null;
	}
	
    /// <summary>
    /// Appends to slot aktywnyKucyk's list, so that list must already exist, as GetListaPrzyjaciol
    /// ensures. The five regions share one pattern, and a missing file is skipped. Entries are
    /// added in order: miasto, park, staw, las, centrumRozrywki.
    /// </summary>
    public void LoadData(int numerProfilu, int aktywnyKucyk)
    {
#region miasto
		// The existence check uses concatenation and the load uses Path.Combine; both name
		// profil<n>_miasto_AI.xml under _DataFiles.
		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_miasto_AI.xml");
        if (t.Exists)
        {
            miastoData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_miasto_AI.xml"));
			for(int j=0;j<miastoData.AIKucyki.Count;j++)
			{
				// Only the flag for the requested slot is checked, so an entry flagged for several
				// slots goes only into the list being rebuilt.
				if(aktywnyKucyk==0)
				{
					if(miastoData.AIKucyki[j].Przyjaciel == true)
					{
						listaPrzyjaciol.Add (miastoData.AIKucyki[j]);
						liczbaPrzyjaciol++;
					}
				}
				else if(aktywnyKucyk==1)
				{
					if(miastoData.AIKucyki[j].Przyjaciel2 == true)
					{
						listaPrzyjaciol2.Add (miastoData.AIKucyki[j]);
						liczbaPrzyjaciol2++;
					}
				}
				else if(aktywnyKucyk==2)
				{
					if(miastoData.AIKucyki[j].Przyjaciel3 == true)
					{
						listaPrzyjaciol3.Add (miastoData.AIKucyki[j]);
						liczbaPrzyjaciol3++;
					}
				}
			}
        }
#endregion

#region park		
		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_park_AI.xml");
        if (t.Exists)
        {
            parkData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_park_AI.xml"));
			for(int j=0;j<parkData.AIKucyki.Count;j++)
			{
				if(aktywnyKucyk==0)
				{
					if(parkData.AIKucyki[j].Przyjaciel == true)
					{
						listaPrzyjaciol.Add (parkData.AIKucyki[j]);
						liczbaPrzyjaciol++;
					}
				}
				else if(aktywnyKucyk==1)
				{
					if(parkData.AIKucyki[j].Przyjaciel2 == true)
					{
						listaPrzyjaciol2.Add (parkData.AIKucyki[j]);
						liczbaPrzyjaciol2++;
					}
				}
				else if(aktywnyKucyk==2)
				{
					if(parkData.AIKucyki[j].Przyjaciel3 == true)
					{
						listaPrzyjaciol3.Add (parkData.AIKucyki[j]);
						liczbaPrzyjaciol3++;
					}
				}
			}
        }
#endregion

#region staw
		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_staw_AI.xml");
        if (t.Exists)
        {
            stawData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_staw_AI.xml"));
			for(int j=0;j<stawData.AIKucyki.Count;j++)
			{
				if(aktywnyKucyk==0)
				{
					if(stawData.AIKucyki[j].Przyjaciel == true)
					{
						listaPrzyjaciol.Add (stawData.AIKucyki[j]);
						liczbaPrzyjaciol++;
					}
				}
				else if(aktywnyKucyk==1)
				{
					if(stawData.AIKucyki[j].Przyjaciel2 == true)
					{
						listaPrzyjaciol2.Add (stawData.AIKucyki[j]);
						liczbaPrzyjaciol2++;
					}
				}
				else if(aktywnyKucyk==2)
				{
					if(stawData.AIKucyki[j].Przyjaciel3 == true)
					{
						listaPrzyjaciol3.Add (stawData.AIKucyki[j]);
						liczbaPrzyjaciol3++;
					}
				}
			}
        }
#endregion

#region las
		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_las_AI.xml");
        if (t.Exists)
        {
            lasData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_las_AI.xml"));
			for(int j=0;j<lasData.AIKucyki.Count;j++)
			{
				if(aktywnyKucyk==0)
				{
					if(lasData.AIKucyki[j].Przyjaciel == true)
					{
						listaPrzyjaciol.Add (lasData.AIKucyki[j]);
						liczbaPrzyjaciol++;
					}
				}
				else if(aktywnyKucyk==1)
				{
					if(lasData.AIKucyki[j].Przyjaciel2 == true)
					{
						listaPrzyjaciol2.Add (lasData.AIKucyki[j]);
						liczbaPrzyjaciol2++;
					}
				}
				else if(aktywnyKucyk==2)
				{
					if(lasData.AIKucyki[j].Przyjaciel3 == true)
					{
						listaPrzyjaciol3.Add (lasData.AIKucyki[j]);
						liczbaPrzyjaciol3++;
					}
				}
			}
        }
#endregion

#region centrum rozrywki
		// Same as the regions above, for the centrumRozrywki file.
		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_centrumRozrywki_AI.xml");
        if (t.Exists)
        {
            centrumRozrywkiData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_centrumRozrywki_AI.xml"));
			for(int j=0;j<centrumRozrywkiData.AIKucyki.Count;j++)
			{
				if(aktywnyKucyk==0)
				{
					if(centrumRozrywkiData.AIKucyki[j].Przyjaciel == true)
					{
						listaPrzyjaciol.Add (centrumRozrywkiData.AIKucyki[j]);
						liczbaPrzyjaciol++;
					}
				}
				else if(aktywnyKucyk==1)
				{
					if(centrumRozrywkiData.AIKucyki[j].Przyjaciel2 == true)
					{
						listaPrzyjaciol2.Add (centrumRozrywkiData.AIKucyki[j]);
						liczbaPrzyjaciol2++;
					}
				}
				else if(aktywnyKucyk==2)
				{
					if(centrumRozrywkiData.AIKucyki[j].Przyjaciel3 == true)
					{
						listaPrzyjaciol3.Add (centrumRozrywkiData.AIKucyki[j]);
						liczbaPrzyjaciol3++;
					}
				}
			}
        }
#endregion
    }
}
