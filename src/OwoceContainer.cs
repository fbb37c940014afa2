/*
 * Saves and loads the list of Owoc records as XML under an OwoceCollection root, with one Owoc
 * element per entry inside Owoce. Save replaces any file at the path. Both loaders read with no
 * XmlResolver, and a root other than OwoceCollection makes Deserialize throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
[XmlRoot("OwoceCollection")]
public class OwoceContainer
{
	[XmlArray("Owoce"),XmlArrayItem("Owoc")]
    public List<Owoc> Owoce;
    
    public virtual void Save(string path)
	{
        var serializer = new XmlSerializer(typeof(OwoceContainer));
        Stream stream = new FileStream(path, FileMode.Create);
        serializer.Serialize(stream, this);
        stream.Close();
    }

    public static OwoceContainer Load(string path)
	{
        var serializer = new XmlSerializer(typeof(OwoceContainer));
        // FileMode.Open throws FileNotFoundException when the file does not exist.
        Stream stream = new FileStream(path, FileMode.Open);
        var settings = new XmlReaderSettings();
        settings.XmlResolver = null;
        OwoceContainer container = serializer.Deserialize(XmlReader.Create(stream, settings)) as OwoceContainer;
        stream.Close();
        return container;
    }
    
    public static OwoceContainer LoadFromText(string text) 
	{
        var serializer = new XmlSerializer(typeof(OwoceContainer));
        var settings = new XmlReaderSettings();
        settings.XmlResolver = null;
        return serializer.Deserialize(XmlReader.Create(new StringReader(text), settings)) as OwoceContainer;
    }
}
