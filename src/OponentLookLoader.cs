using System;
using UnityEngine;

/// <summary>
/// The look of the pony picked as the opponent, carried to the minigame scene in static fields.
/// </summary>
[Serializable]
public class OponentLookLoader : MonoBehaviour {
	public static int siersc;
	public static int kolorFryzury;
	public static int kolorOgona;
	public static int ubranie;
	public static int tatuaz;
	public static int okulary;
	public static int fryzura;
	public static int ogon;
}
