/*
 * Shows or hides buildings by the game hour. Every frame, Update reads the static
 * CzasController.godzinaGlobal. For each building it sets the GameObject and that object's child
 * named "Sparkle Rising" active inside the building's hours and inactive outside them. Buildings
 * that share a schedule are switched in one branch. Each assigned Transform needs that child,
 * because Find returns null when no child matches and the .gameObject access after it would then
 * throw.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GodzinyOtwarcia : MonoBehaviour
{
    public Transform dyskoteka;

    public Transform restauracja;

    public Transform kawiarnia;

    public Transform biblioteka;

    public Transform uniwersytet;

    public Transform szkola;

    public Transform salonPieknosci;

    public Transform studioWizazu;

    public Transform teatr;

    public Transform cyrk;

    public virtual void Update()
    {
        // The disco's hours wrap past midnight. With whole hours the test holds from 16 onward and
        // up to 7, so at hour 3 the disco is active and at hour 12 it is not.
        if (CzasController.godzinaGlobal > 15 || CzasController.godzinaGlobal < 8)
        {
            dyskoteka.gameObject.active = true;
            dyskoteka.Find("Sparkle Rising").gameObject.active = true;
        }
        else
        {
            dyskoteka.gameObject.active = false;
            dyskoteka.Find("Sparkle Rising").gameObject.active = false;
        }
        // The restaurant is active from hour 8 up to 23. The bound of 24 excludes only values of
        // 24 or more.
        if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 24)
        {
            restauracja.gameObject.active = true;
            restauracja.Find("Sparkle Rising").gameObject.active = true;
        }
        else
        {
            restauracja.gameObject.active = false;
            restauracja.Find("Sparkle Rising").gameObject.active = false;
        }
        // kawiarnia and cyrk share one schedule that wraps past midnight: hours 12 onward and 0 to
        // 3. At hour 4 both turn off.
        if (CzasController.godzinaGlobal > 11 || CzasController.godzinaGlobal < 4)
        {
            kawiarnia.gameObject.active = true;
            kawiarnia.Find("Sparkle Rising").gameObject.active = true;
            cyrk.gameObject.active = true;
            cyrk.Find("Sparkle Rising").gameObject.active = true;
        }
        else
        {
            kawiarnia.gameObject.active = false;
            kawiarnia.Find("Sparkle Rising").gameObject.active = false;
            cyrk.gameObject.active = false;
            cyrk.Find("Sparkle Rising").gameObject.active = false;
        }
        // The library is active for hours 7 through 21 and goes inactive at 22.
        if (CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 22)
        {
            biblioteka.gameObject.active = true;
            biblioteka.Find("Sparkle Rising").gameObject.active = true;
        }
        else
        {
            biblioteka.gameObject.active = false;
            biblioteka.Find("Sparkle Rising").gameObject.active = false;
        }
        // uniwersytet and szkola share hours 8 through 19. At hour 20 both go inactive.
        if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 20)
        {
            uniwersytet.gameObject.active = true;
            uniwersytet.Find("Sparkle Rising").gameObject.active = true;
            szkola.gameObject.active = true;
            szkola.Find("Sparkle Rising").gameObject.active = true;
        }
        else
        {
            uniwersytet.gameObject.active = false;
            uniwersytet.Find("Sparkle Rising").gameObject.active = false;
            szkola.gameObject.active = false;
            szkola.Find("Sparkle Rising").gameObject.active = false;
        }
        // salonPieknosci and studioWizazu share hours 8 through 21.
        if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 22)
        {
            salonPieknosci.gameObject.active = true;
            salonPieknosci.Find("Sparkle Rising").gameObject.active = true;
            studioWizazu.gameObject.active = true;
            studioWizazu.Find("Sparkle Rising").gameObject.active = true;
        }
        else
        {
            salonPieknosci.gameObject.active = false;
            salonPieknosci.Find("Sparkle Rising").gameObject.active = false;
            studioWizazu.gameObject.active = false;
            studioWizazu.Find("Sparkle Rising").gameObject.active = false;
        }
        // teatr wraps past midnight: hours 10 onward and 0 to 3. As a check, at hour 3 the disco,
        // kawiarnia, cyrk and teatr are active and every other building is inactive.
        if (CzasController.godzinaGlobal > 9 || CzasController.godzinaGlobal < 4)
        {
            teatr.gameObject.active = true;
            teatr.Find("Sparkle Rising").gameObject.active = true;
        }
        else
        {
            teatr.gameObject.active = false;
            teatr.Find("Sparkle Rising").gameObject.active = false;
        }
    }

    public virtual void Main()
    {
    }
}
