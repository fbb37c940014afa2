// Stand-in for Unity's Standard Assets script PlatformInputController (no engine here): a script that can be enabled and disabled; reads no input.
using UnityEngine;

public class PlatformInputController : MonoBehaviour
{
}
