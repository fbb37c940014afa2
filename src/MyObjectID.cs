using System;
using UnityEngine;

/// <summary>
/// Stable id of a placed object (the stables), kept in the farm save so that a pony's sleeping
/// place can be found again after loading.
/// </summary>
[Serializable]
public class MyObjectID : MonoBehaviour {
	public int id;
}
