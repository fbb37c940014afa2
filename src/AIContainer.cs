/*
 * Reads and writes a list of AIKucyk records as XML through XmlSerializer, either to a file path
 * or from a string already in memory. Save and Load use the same AICollection root, AIKucyki list
 * and AIKucyk item names, so a file written by Save reads back through either loader. Renaming a
 * field or one of these names changes the XML, and older files then load that value as its
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
[XmlRoot("AICollection")]
public class AIContainer
{
	/// <summary>
	/// A list that is null when saved writes no AIKucyki element and is still null after loading.
	/// </summary>
	[XmlArray("AIKucyki"),XmlArrayItem("AIKucyk")]
    public List<AIKucyk> AIKucyki;
    
    public virtual void Save(string path)
	{
        var serializer = new XmlSerializer(typeof(AIContainer));
        // FileMode.Create makes the file or empties an existing one, so each save replaces the
        // whole file.
        Stream stream = new FileStream(path, FileMode.Create);
        serializer.Serialize(stream, this);
        stream.Close();
    }

    public static AIContainer Load(string path)
	{
        var serializer = new XmlSerializer(typeof(AIContainer));
        Stream stream = new FileStream(path, FileMode.Open);
        var settings = new XmlReaderSettings();
        // With no resolver, the reader fetches no external DTD or entity named in the file.
        settings.XmlResolver = null;
        AIContainer container = serializer.Deserialize(XmlReader.Create(stream, settings)) as AIContainer;
        stream.Close();
        return container;
    }
    
    //Loads the xml directly from the given string. Useful in combination with www.text.
    public static AIContainer LoadFromText(string text) 
	{
        var serializer = new XmlSerializer(typeof(AIContainer));
        var settings = new XmlReaderSettings();
        settings.XmlResolver = null;
        return serializer.Deserialize(XmlReader.Create(new StringReader(text), settings)) as AIContainer;
    }
}

/// <summary>
/// One entry in the AIKucyki list. XmlSerializer stores each public field as a child element named
/// after the field, and a field missing from the file keeps its default of 0, false or null.
/// </summary>
[Serializable]
public class AIKucyk
{
    public string Imie;
    
    public int Plec;
    public int Zawod;
    public int KolorSiersci;
    public int KolorGrzywy;
    public int KolorOgona;
    public int Ubranko;
    public int Tatuaz;
    public int Okulary;
    public int Grzywa;
    public int Ogon;
    public bool Przyjaciel;
    public bool Przyjaciel2;
    public bool Przyjaciel3;

    public int Wiek;
    public int WiekStart;
    public string Aspiracje;
    public int UlubionyKucykLicznik;
    public int Sympatia;
    public string UlubionyTemat1;
    public string UlubionyTemat2;
    public string UlubionyTemat3;
    public string UlubionyTemat4;
    public string UlubionyTemat5;
    public string NielubianyTemat;
    public int CzasZnajomosciStart;
    public int CzasZnajomosci;
    public int CzasUkochanyStart;
    public int CzasUkochany;
    public int IloscRozmow;
    public int IloscRozmowUlubione;
    public int Prezent;
    public string Status;
    public string StopienZnajomosci;
    
    public int Sympatia2;
    public int CzasZnajomosciStart2;
    public int CzasZnajomosci2;
    public int IloscRozmow2;
    public int IloscRozmowUlubione2;
    public int Prezent2;
    public int Sympatia3;
}
