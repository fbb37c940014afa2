using UnityEngine;

/// <summary>
/// The player's movement settings and run-time state in the races: the same fields as the rivals'
/// OponentControllerMovement, under the name PlatformerController and PlatformerPushBodies use.
/// </summary>
[System.Serializable]
public class PlatformerControllerMovement : OponentControllerMovement {
}
