/*
 * Static settings shared by all code rather than stored per instance; both volumes start at 50.
 */
using System;
using UnityEngine;

[Serializable]
public class SettingsControllerScript : MonoBehaviour
{
	[NonSerialized] public static float soundVolume = 50;
	[NonSerialized] public static float effectsVolume = 50;
	[NonSerialized] public static float wyglad = 2;
}
