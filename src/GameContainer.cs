/*
 * Saves and loads a list of Kucyk records as XML under a GameCollection root, with one Kucyk
 * element per record inside Kucyki. Save creates or overwrites the file at the path, Load throws
 * if the file is missing, and both loaders read with no XmlResolver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
[XmlRoot("GameCollection")]
public class GameContainer
{
	[XmlArray("Kucyki"),XmlArrayItem("Kucyk")]
    public List<Kucyk> Kucyki;
    
    public virtual void Save(string path)
	{
        var serializer = new XmlSerializer(typeof(GameContainer));
        Stream stream = new FileStream(path, FileMode.Create);
        serializer.Serialize(stream, this);
        stream.Close();
    }
    
    public static GameContainer Load(string path)
	{
        var serializer = new XmlSerializer(typeof(GameContainer));
        Stream stream = new FileStream(path, FileMode.Open);
        var settings = new XmlReaderSettings();
        settings.XmlResolver = null;
        GameContainer container = serializer.Deserialize(XmlReader.Create(stream, settings)) as GameContainer;
        stream.Close();
        return container;
    }
    
    //Loads the xml directly from the given string. Useful in combination with www.text.
    public static GameContainer LoadFromText(string text)
	{
        var serializer = new XmlSerializer(typeof(GameContainer));
        var settings = new XmlReaderSettings();
        settings.XmlResolver = null;
        // The text must begin with the GameCollection root; any other root makes Deserialize throw
        // instead of returning null.
        return serializer.Deserialize(XmlReader.Create(new StringReader(text), settings)) as GameContainer;
    }
}
