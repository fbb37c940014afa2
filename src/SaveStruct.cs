/*
 * Reads and writes two XML documents through XmlSerializer: a list of Settings entries and a list
 * of integers. Save writes this instance to a file, Load reads one back, and LoadFromText parses
 * the same XML from a string without touching the disk.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

[Serializable]
[XmlRoot("SettingsCollection")]
public class SettingsContainer
{
	/// <summary>
	/// Fixes the element names, so a file looks like SettingsCollection &gt; GlobalSettings &gt;
	/// Settings; renaming them stops existing files mapping onto this list.
	/// </summary>
	[XmlArray("GlobalSettings"),XmlArrayItem("Settings")]
	public List<Settings> GlobalSettings;
	public virtual void Save(string path)
	{
		var serializer = new XmlSerializer(typeof(SettingsContainer));
		// Create overwrites any existing file at path.
		var stream = new FileStream(path, FileMode.Create);
		serializer.Serialize(stream, this);
		stream.Close();
	}
 
	public static SettingsContainer Load(string path)
	{
		var serializer = new XmlSerializer(typeof(SettingsContainer));
		// Open requires the file to exist and throws otherwise.
		var stream = new FileStream(path, FileMode.Open);
		var container = serializer.Deserialize(stream) as SettingsContainer;
		stream.Close();
		return container;
	}
 
	public static SettingsContainer LoadFromText(string text) 
	{
		var serializer = new XmlSerializer(typeof(SettingsContainer));
		return serializer.Deserialize(new StringReader(text)) as SettingsContainer;
	}
}


[Serializable]
[XmlRoot("Plecak")]
public class PlecakContainer
{
	/// <summary>
	/// Each integer becomes an Item element inside Items under the Plecak root.
	/// </summary>
	[XmlArray("Items"),XmlArrayItem("Item")]
	public List<int> Items;
	public virtual void Save(string path)
	{
		var serializer = new XmlSerializer(typeof(PlecakContainer));
		var stream = new FileStream(path, FileMode.Create);
		serializer.Serialize(stream, this);
		stream.Close();
	}
 
	public static PlecakContainer Load(string path)
	{
		var serializer = new XmlSerializer(typeof(PlecakContainer));
		var stream = new FileStream(path, FileMode.Open);
		var container = serializer.Deserialize(stream) as PlecakContainer;
		stream.Close();
		return container;
	}
 
	public static PlecakContainer LoadFromText(string text) 
	{
		var serializer = new XmlSerializer(typeof(PlecakContainer));
		return serializer.Deserialize(new StringReader(text)) as PlecakContainer;
	}
}


[System.Serializable]
public class Settings
{
	public int GranyProfil;
}


[System.Serializable]
public class SaveStruct : MonoBehaviour
{
}
