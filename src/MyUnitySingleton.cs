/*
 * Keeps a single instance across scene loads, and every frame sets its audio volume from the music
 * volume setting, a percentage multiplied by 0.01.
 */
using UnityEngine;

[System.Serializable]
public class MyUnitySingleton : MonoBehaviour
{
    [System.NonSerialized]
    private static MyUnitySingleton instance;

    //Returns the instance of this singleton.
    public static MyUnitySingleton GetInstance()
    {
        return instance;
    }

    public virtual void Awake()
    {
        // A copy that arrives with a new scene destroys its GameObject when another instance
        // already exists; the first instance is kept and survives later loads.
        if ((instance != null) && (instance != this))
        {
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }

    public virtual void Update()
    {
        this.audio.volume = SettingsControllerScript.soundVolume * 0.01f;
    }

    public virtual void Main()
    {
    }
}
