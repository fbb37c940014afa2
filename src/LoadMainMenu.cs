/*
 * While the static loadMainMenu is set, every Update plays this object's AudioSource, requests the
 * "Main Menu" scene and sets destroySound. Nothing in this code clears loadMainMenu.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LoadMainMenu : MonoBehaviour
{
    [NonSerialized]
    public static bool loadMainMenu;

    [NonSerialized]
    public static bool destroySound;

    public virtual void Update()
    {
        if (loadMainMenu)
        {
            audio.Play();
            Application.LoadLevel("Main Menu");
            destroySound = true;
        }
    }

    public virtual void Main()
    {
    }
}
