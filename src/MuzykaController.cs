/*
 * On start, finds the MuzykaGlowna object and switches its audio to NewMusic, restarting playback
 * only when the clip differs, so a scene with the same clip keeps the music going.
 */
using UnityEngine;

[System.Serializable]
public class MuzykaController : MonoBehaviour
{
    public AudioClip NewMusic;

    public virtual void Start()
    {
        GameObject mainMusic;
        mainMusic = GameObject.Find("MuzykaGlowna");
        if (mainMusic && (mainMusic.audio.clip != NewMusic))
        {
            mainMusic.audio.clip = NewMusic;
            mainMusic.audio.Play();
        }
    }

    public virtual void Main()
    {
    }
}
