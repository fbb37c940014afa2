using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Sits on the farm's xml object. zapisz_xml saves what Budowanie placed under its group parents
/// to _DataFiles/SaveData_profil_N.xml (N = MENU.grany_profil); with the argument 1 it then answers
/// DataSaved to the farm GUI, which starts the loading bar. Awake places the saved objects again
/// from Budowanie's prefabs, before the group lists (ChildArray) are read in Start.
/// </summary>
[Serializable]
public class GameSaveLoad : MonoBehaviour
{
	public Budowanie budowanieLink;
	public GameObject guiLink;

	[Serializable]
	[XmlRoot("SaveData")]
	public class ObiektyContainer
	{
		[XmlArray("Obiekty"),XmlArrayItem("Obiekt")]
		public List<Obiekt> Obiekty;
	}

	[Serializable]
	public class Obiekt
	{
		public int Grupa;
		public string Nazwa;
		public float posX;
		public float posY;
		public float posZ;
		public float rotX;
		public float rotY;
		public float rotZ;
		public int ID;
	}

	public void Awake()
	{
		FileInfo t = new FileInfo(SciezkaPliku());
		if (t.Exists)
			WczytajObiekty();
	}

	public string SciezkaPliku()
	{
		return Path.Combine(Application.persistentDataPath, "_DataFiles/SaveData_profil_" + MENU.grany_profil + ".xml");
	}

	public void zapisz_xml(int odpowiedz)
	{
		ObiektyContainer dane = new ObiektyContainer();
		dane.Obiekty = new List<Obiekt>();
		for (int g = 0; g < budowanieLink.grupa_parent.Length; g++)
		{
			foreach (Transform child in budowanieLink.grupa_parent[g])
			{
				Obiekt o = new Obiekt();
				o.Grupa = g;
				// A placed copy is named after its prefab with "(Clone)" added by Instantiate.
				o.Nazwa = child.name.Replace("(Clone)", "");
				o.posX = child.position.x;
				o.posY = child.position.y;
				o.posZ = child.position.z;
				o.rotX = child.eulerAngles.x;
				o.rotY = child.eulerAngles.y;
				o.rotZ = child.eulerAngles.z;
				MyObjectID id = child.GetComponent<MyObjectID>();
				if (id) o.ID = id.id;
				dane.Obiekty.Add(o);
			}
		}
		var serializer = new XmlSerializer(typeof(ObiektyContainer));
		Stream stream = new FileStream(SciezkaPliku(), FileMode.Create);
		serializer.Serialize(stream, dane);
		stream.Close();

		if (odpowiedz == 1)
			guiLink.SendMessage("DataSaved");
	}

	public void WczytajObiekty()
	{
		var serializer = new XmlSerializer(typeof(ObiektyContainer));
		Stream stream = new FileStream(SciezkaPliku(), FileMode.Open);
		var settings = new XmlReaderSettings();
		settings.XmlResolver = null;
		ObiektyContainer dane = serializer.Deserialize(XmlReader.Create(stream, settings)) as ObiektyContainer;
		stream.Close();

		foreach (Obiekt o in dane.Obiekty)
		{
			for (int i = 0; i < budowanieLink.obiekt_buduj.Length; i++)
			{
				if (budowanieLink.obiekt_buduj[i].name != o.Nazwa)
					continue;
				Transform create = Instantiate(budowanieLink.obiekt_buduj[i], new Vector3(o.posX, o.posY, o.posZ), Quaternion.Euler(o.rotX, o.rotY, o.rotZ)) as Transform;
				// As when Budowanie places it: the editor collider is hidden on a placed object.
				create.Find("editor_collider").renderer.enabled = false;
				create.parent = budowanieLink.grupa_parent[o.Grupa];
				MyObjectID id = create.GetComponent<MyObjectID>();
				if (id) id.id = o.ID;
				break;
			}
		}
	}
}
