/*
 * Plain record that OwoceContainer writes through XmlSerializer as one Owoc element, with each
 * public field as a child element of the same name.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Owoc
{
    public string Rodzaj;
    public int Dzien;
    public int Godzina;
    public int WydaneOwoce;
    public int Kompost;
    public int DzienKompost;
    public int GodzinaKompost;
    public int Niepodlane;
    public int DzienPodlane;
    public int GodzinaPodlane;
    public int Suche;
    public int Warzywo0;
    public int Warzywo1;
    public int Warzywo2;
    public int Konewka;
}
