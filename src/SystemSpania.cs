/*
 * Holds a single inspector flag, farma, and has no behavior of its own.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class SystemSpania : MonoBehaviour {
	public bool farma;
}
