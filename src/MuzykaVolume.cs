/*
 * Sets this object's audio volume every frame from the shared settings: music or effects volume
 * depending on muzyka, or zero when wycisz is set.
 */
using UnityEngine;

[System.Serializable]
public class MuzykaVolume : MonoBehaviour
{
    public bool muzyka;

    public bool wycisz;

    public virtual void Update()
    {
        // Volumes are stored as percentages, so 80 becomes 0.8.
        if (!wycisz) if (muzyka) this.audio.volume = SettingsControllerScript.soundVolume * 0.01f; else this.audio.volume = SettingsControllerScript.effectsVolume * 0.01f; else this.audio.volume = 0;
    }

    public virtual void Main()
    {
    }
}
