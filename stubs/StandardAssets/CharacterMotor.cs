// Stand-in for Unity's Standard Assets script CharacterMotor (no engine here): keeps canControl; moves nothing.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
    public bool canControl = true;
}
