using System;
using UnityEngine;

/// <summary>
/// An empty component that holds no save or load code itself.
/// </summary>
[Serializable]
public class GameSaveLoad : MonoBehaviour
{	
}
