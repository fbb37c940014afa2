/*
 * Each frame, colors this object's material with playerColor when character is named Player and
 * with oponentsColor for Oponent1 or Oponent2; any other name leaves the color unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class TextColor : MonoBehaviour
{
    public Color playerColor = Color.yellow;

    public Color oponentsColor = Color.red;

    public Transform character;

    public virtual void Update()
    {
        if ((character.gameObject.name == "Player"))
        {
            renderer.material.color = playerColor;
        }
        else if ((character.gameObject.name == "Oponent1" || character.gameObject.name == "Oponent2"))
        {
            renderer.material.color = oponentsColor;
        }
    }

    public virtual void Main()
    {
    }
}
