/*
 * Swaps the renderer's material between normalne and suche, and records the current one in status
 * as the matching string.
 */
using UnityEngine;

[System.Serializable]
public class ChangeMaterial : MonoBehaviour
{
    public string status;

    public Material normalne;

    public Material suche;

    public virtual void SetSuche()
    {
        renderer.material = suche;
        status = "suche";
    }

    public virtual void SetNormalne()
    {
        renderer.material = normalne;
        status = "normalne";
    }

    public virtual void Main()
    {
    }
}
