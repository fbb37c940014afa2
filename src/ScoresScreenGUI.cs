/*
 * Sets mouseMenu.enableMouse to true as soon as this object awakes.
 */
using UnityEngine;

[System.Serializable]
public class ScoresScreenGUI : MonoBehaviour
{
    public virtual void Awake()
    {
        mouseMenu.enableMouse = true;
    }

    public virtual void Main()
    {
    }
}
