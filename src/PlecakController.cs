/*
 * Keeps three integer item lists, picked by slot 0, 1 or 2, and FillArray mirrors each one into an
 * array. Each list is read from and written to a per-profile XML file through a PlecakContainer.
 * Awake clears the containers and loads all three slots for the profile in MENU.grany_profil.
 * AddItem and RemoveItem change a list and then refresh its array, and AddItemAndSave also saves
 * it. A slot other than 0, 1 or 2 changes no list, array or file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
public class PlecakController : MonoBehaviour
{
	public PlecakContainer plecakData;
	public List<int> plecakItems;
	public int[] plecakItemsArray;
	
	public PlecakContainer plecakData2;
	public List<int> plecakItems2;
	public int[] plecakItemsArray2;
	
	public PlecakContainer plecakData3;
	public List<int> plecakItems3;
	public int[] plecakItemsArray3;
	
	public virtual void Awake()
	{
		plecakItems = new List<int>();
	    plecakItems2 = new List<int>();
		plecakItems3 = new List<int>();
		
		// The three containers must already be assigned before Awake, because their Items are
		// cleared here.
		plecakData.Items.Clear();
		plecakData2.Items.Clear();
		plecakData3.Items.Clear();
		
		LoadPlecak(new Vector2(MENU.grany_profil,0));
		LoadPlecak(new Vector2(MENU.grany_profil,1));
		LoadPlecak(new Vector2(MENU.grany_profil,2));
	}
	
	/// <summary>
	/// v.x is the item value and v.y is the slot. For example, (7, 1) appends 7 to plecakItems2 and
	/// rebuilds plecakItemsArray2.
	/// </summary>
	public virtual void AddItem(Vector2 v)
	{
		if(v.y == 0)
			plecakItems.Add((int)v.x);
	    else if(v.y == 1)
			plecakItems2.Add((int)v.x);
		else if(v.y == 2)
			plecakItems3.Add((int)v.x);
		
		FillArray((int)v.y);
	}
	
	/// <summary>
	/// Works like AddItem, with v.z as the profile number passed on to SavePlecak.
	/// </summary>
	public virtual void AddItemAndSave(Vector3 v)
	{
		if(v.y == 0)
			plecakItems.Add((int)v.x);
	    else if(v.y == 1)
			plecakItems2.Add((int)v.x);
		else if(v.y == 2)
			plecakItems3.Add((int)v.x);
		
		FillArray((int)v.y);
		SavePlecak(new Vector2(v.z,v.y));
	}
	
	/// <summary>
	/// Here v.x is a list index, not an item value, so an index outside the list makes RemoveAt
	/// throw.
	/// </summary>
	public virtual void RemoveItem(Vector2 v)
	{
		if(v.y == 0)
			plecakItems.RemoveAt((int)v.x);
		else if(v.y == 1)
			plecakItems2.RemoveAt((int)v.x);
		else if(v.y == 2)
			plecakItems3.RemoveAt((int)v.x);
		
		FillArray((int)v.y);
    }
	
	/// <summary>
	/// Replaces the given slot's array with a new copy of its list, so the array matches the list
	/// only after this call.
	/// </summary>
	public virtual void FillArray(int aktywnyKucyk)
	{
		if(aktywnyKucyk == 0)
		{
			plecakItemsArray = new int[plecakItems.Count];
			for(int i = 0 ; i < plecakItems.Count ; i++ ) plecakItemsArray[i] = plecakItems[i];
		}
		else if(aktywnyKucyk == 1)
		{
			plecakItemsArray2 = new int[plecakItems2.Count];
			for(int i = 0 ; i < plecakItems2.Count ; i++ ) plecakItemsArray2[i] = plecakItems2[i];
		}
		else if(aktywnyKucyk == 2)
		{
			plecakItemsArray3 = new int[plecakItems3.Count];
			for(int i = 0 ; i < plecakItems3.Count ; i++ ) plecakItemsArray3[i] = plecakItems3[i];
		}
	}
	
	/// <summary>
	/// v.x is the profile and v.y is the slot. For example, (3, 1) copies plecakItems2 into its
	/// container and writes it to _DataFiles/profil3_plecak2.xml under persistentDataPath.
	/// </summary>
	public virtual void SavePlecak(Vector2 v)
	{
		if(v.y == 0)
		{
			plecakData.Items.Clear();
			for(int i=0 ; i<plecakItems.Count ; i++ ) 
				plecakData.Items.Add( plecakItems[i] );
			
			plecakData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+v.x+"_plecak.xml"));
		}
		
		else if(v.y == 1)
		{
			plecakData2.Items.Clear();
			for(int i=0 ; i<plecakItems2.Count ; i++ ) 
				plecakData2.Items.Add( plecakItems2[i] );
			
			plecakData2.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+v.x+"_plecak2.xml"));
		}
		
		else if(v.y == 2)
		{
			plecakData3.Items.Clear();
			for(int i=0 ; i<plecakItems3.Count ; i++ ) 
				plecakData3.Items.Add( plecakItems3[i] );
			
			plecakData3.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+v.x+"_plecak3.xml"));
		}
	}
	
	
	/// <summary>
	/// The slot's list is reset first. If no file exists, the list stays empty but its array is not
	/// rebuilt, so the array keeps whatever it held before.
	/// </summary>
	public virtual void LoadPlecak(Vector2 v)
	{
		if(v.y == 0)
		{
			plecakItems = new List<int>();
			FileInfo fi = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil"+v.x+"_plecak.xml");
			if (fi.Exists)
			{
				// The loaded container replaces the one assigned in plecakData.
				plecakData = PlecakContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+v.x+"_plecak.xml"));
				for(int i=0 ; i<plecakData.Items.Count ; i++ ) 
					plecakItems.Add( plecakData.Items[i] );

				FillArray((int)v.y);
			}
		}
		
		else if(v.y == 1)
		{
			plecakItems2 = new List<int>();
			FileInfo fi = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil"+v.x+"_plecak2.xml");
			if (fi.Exists)
			{
				plecakData2 = PlecakContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+v.x+"_plecak2.xml"));
				for(int i=0 ; i<plecakData2.Items.Count ; i++ ) 
					plecakItems2.Add( plecakData2.Items[i] );

				FillArray((int)v.y);
			}
		}
		
		else if(v.y == 2)
		{
			plecakItems3 = new List<int>();
			FileInfo fi = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil"+v.x+"_plecak3.xml");
			if (fi.Exists)
			{
				plecakData3 = PlecakContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+v.x+"_plecak3.xml"));
				for(int i=0 ; i<plecakData3.Items.Count ; i++ ) 
					plecakItems3.Add( plecakData3.Items[i] );

				FillArray((int)v.y);
			}
		}
	}
}
