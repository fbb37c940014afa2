/*
 * Leaves the current scene on a Space press. LoadLevel first sends ZapiszDane to minigraWin if it
 * is set, otherwise to the object named "Czas". It then picks a scene number from
 * LocationController.lastLocation, resets lastLocation to "default", and asks loadingScreen
 * through StartLoading to load that scene. For the farm, the scene index comes from
 * CzasController.rodzajFarmy instead of a field.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LocationLoad : MonoBehaviour
{
    public int miastoNumerSceny;

    public int parkNumerSceny;

    public int lasNumerSceny;

    public int stawNumerSceny;

    public int centrumRozrywkiNumerSceny;

    public int farmaNumerSceny;

    public GameObject loadingScreen;

    public GameObject minigraWin;

    /// <summary>
    /// Latches after the first Space press, so later presses neither save nor load again, even when
    /// no branch matched.
    /// </summary>
    private bool wcisnieto;

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && !wcisnieto)
        {
            LoadLevel();
            wcisnieto = true;
        }
    }

    public virtual void LoadLevel()
    {
        // Uses Unity's object-to-bool test, which is false when minigraWin is unassigned or
        // destroyed.
        if (minigraWin)
        {
            minigraWin.SendMessage("ZapiszDane");
        }
        else
        {
            GameObject.Find("Czas").SendMessage("ZapiszDane");
        }
        if (LocationController.lastLocation == "miasto")
        {
            LocationController.lastLocation = "default";
            // Only the return to the town also sets LocationController.minigra.
            LocationController.minigra = true;
            loadingScreen.SendMessage("StartLoading", miastoNumerSceny);
        }
        else if (LocationController.lastLocation == "park")
        {
            LocationController.lastLocation = "default";
            loadingScreen.SendMessage("StartLoading", parkNumerSceny);
        }
        else if (LocationController.lastLocation == "las")
        {
            LocationController.lastLocation = "default";
            loadingScreen.SendMessage("StartLoading", lasNumerSceny);
        }
        else if (LocationController.lastLocation == "staw")
        {
            LocationController.lastLocation = "default";
            loadingScreen.SendMessage("StartLoading", stawNumerSceny);
        }
        else if (LocationController.lastLocation == "centrumRozrywki")
        {
            LocationController.lastLocation = "default";
            loadingScreen.SendMessage("StartLoading", centrumRozrywkiNumerSceny);
        }
        else if (LocationController.lastLocation == "farma")
        {
            LocationController.lastLocation = "default";
            // rodzajFarmy values 0, 1 and 2 pick fixed scene indices. Any other value, like an
            // unrecognised lastLocation, starts no load.
            if (CzasController.rodzajFarmy == 0)
            {
                loadingScreen.SendMessage("StartLoading", 10);
            }
            else if (CzasController.rodzajFarmy == 1)
            {
                loadingScreen.SendMessage("StartLoading", 35);
            }
            else if (CzasController.rodzajFarmy == 2)
            {
                loadingScreen.SendMessage("StartLoading", 36);
            }
        }
    }

    public virtual void Main()
    {
    }
}
