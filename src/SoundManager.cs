using System;
using UnityEngine;

/// <summary>
/// The volume that one-shot sounds are played at.
/// </summary>
[Serializable]
public class SoundManager : MonoBehaviour {
	public static float volume = 1.0f;
}
