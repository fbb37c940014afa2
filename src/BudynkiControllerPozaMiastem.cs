/*
 * Decides what happens when the object named "KUCYK" walks into a building's trigger outside the
 * town. OnTriggerEnter picks a branch from budynek and, for some buildings, from
 * GUI_miasto_park.dorosly and the hour in CzasController.godzinaGlobal. Depending on the branch it
 * starts Show to open the building panel, starts Show2 to open the closed panel, asks guiLink to
 * load a scene, or does nothing. The wszedl flag lets only one entry act until OnTriggerExit
 * clears it. Show pairs with Hide and Show2 with Hide2: each pair stops and disables
 * playerController, then restores it.
 */
using System;

[Serializable]
public class BudynkiControllerPozaMiastem : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Selects which branch of OnTriggerEnter runs, so it fixes the opening hours and whether
    /// dorosly must equal 1.
    /// </summary>
    public budynki budynek;
    /// <summary>
    /// Object carrying the GUI_miasto_park component: Show and Hide invoke its HideGUI and ShowGUI,
    /// and the studio branch sends it StartLoading.
    /// </summary>
    public UnityEngine.GameObject guiLink;
    /// <summary>
    /// Deactivated together with all its children in Show and reactivated in Hide.
    /// </summary>
    public UnityEngine.GameObject kucykGuiLink;
    /// <summary>
    /// Set to the entering collider's game object just before Show or Show2 starts.
    /// </summary>
    public UnityEngine.GameObject playerLink;
    /// <summary>
    /// Stopped and disabled while a panel is open, then enabled and restarted by Hide or Hide2.
    /// </summary>
    public TapControlPC_Mobile playerController;
    public BudynkiGUIControllerPozaMiastem budynkiGUIController;
    public ZamknieteController zamknieteController;
    /// <summary>
    /// Scene number passed with StartLoading when the studio is entered during its open hours.
    /// </summary>
    public int studioWizazuNumerSceny;
    /// <summary>
    /// True from the first KUCYK entry until that object leaves the trigger, so repeated enter
    /// events do nothing in between.
    /// </summary>
    public bool wszedl;
    public BudynkiControllerPozaMiastem()
    {
    }

    public virtual void Awake()
    {
        // Starts false so the first entry after load is handled.
        this.wszedl = false;
        return;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // wszedl is set before any building check. An entry that takes no branch, such as a
        // non-adult at the circus, still blocks further entries until exit.
        if (other.gameObject.name == "KUCYK" && !this.wszedl)
        {
            this.wszedl = true;
            // Tutorial step 65 moves to 66 on any handled entry, whatever the building and whether
            // or not it turns out to be open.
            if (GUI_miasto_park.tutorial == 65)
            {
                GUI_miasto_park.tutorial = 66;
            }
            // The pharmacy has no hour or adult check and always opens the panel.
            if (this.budynek == budynki.apteka)
            {
                this.playerLink = other.gameObject;
                this.StartCoroutine(this.Show());
            }
            else
            {
                if (this.budynek == budynki.biblioteka)
                {
                    // The strict bounds give hours 7 through 21 as open. With hour 6 or 22 the
                    // closed panel is shown instead.
                    if (CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 22)
                    {
                        this.playerLink = other.gameObject;
                        this.StartCoroutine(this.Show());
                    }
                    else
                    {
                        this.playerLink = other.gameObject;
                        this.StartCoroutine(this.Show2());
                    }
                }
                else
                {
                    if (this.budynek == budynki.cyrk)
                    {
                        // Adult-only: if dorosly is not 1, neither panel opens, yet wszedl stays
                        // true.
                        if (GUI_miasto_park.dorosly == 1)
                        {
                            // The OR wraps past midnight, so the open hours are 12 through 23 and
                            // 0 through 3. For example, hour 11 shows the closed panel, 12 opens,
                            // 3 opens and 4 is closed.
                            if (CzasController.godzinaGlobal > 11 || CzasController.godzinaGlobal < 4)
                            {
                                this.playerLink = other.gameObject;
                                this.StartCoroutine(this.Show());
                            }
                            else
                            {
                                this.playerLink = other.gameObject;
                                this.StartCoroutine(this.Show2());
                            }
                        }
                    }
                    else
                    {
                        if (this.budynek == budynki.dyskoteka)
                        {
                            if (GUI_miasto_park.dorosly == 1)
                            {
                                // Also wraps midnight: open for hours 16 through 23 and 0 through
                                // 7, closed for 8 through 15.
                                if (CzasController.godzinaGlobal > 15 || CzasController.godzinaGlobal < 8)
                                {
                                    this.playerLink = other.gameObject;
                                    this.StartCoroutine(this.Show());
                                }
                                else
                                {
                                    this.playerLink = other.gameObject;
                                    this.StartCoroutine(this.Show2());
                                }
                            }
                        }
                        else
                        {
                            if (this.budynek == budynki.kawiarnia)
                            {
                                // Same hours as the circus, 12 through 23 and 0 through 3, but
                                // without the adult check.
                                if (CzasController.godzinaGlobal > 11 || CzasController.godzinaGlobal < 4)
                                {
                                    this.playerLink = other.gameObject;
                                    this.StartCoroutine(this.Show());
                                }
                                else
                                {
                                    this.playerLink = other.gameObject;
                                    this.StartCoroutine(this.Show2());
                                }
                            }
                            else
                            {
                                // The playground, like the pharmacy and the shop, opens at any
                                // hour.
                                if (this.budynek == budynki.placZabaw)
                                {
                                    this.playerLink = other.gameObject;
                                    this.StartCoroutine(this.Show());
                                }
                                else
                                {
                                    if (this.budynek == budynki.restauracja)
                                    {
                                        // Open for hours 8 through 23. Hours 0 through 7 fail the
                                        // lower bound and show the closed panel.
                                        if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 24)
                                        {
                                            this.playerLink = other.gameObject;
                                            this.StartCoroutine(this.Show());
                                        }
                                        else
                                        {
                                            this.playerLink = other.gameObject;
                                            this.StartCoroutine(this.Show2());
                                        }
                                    }
                                    else
                                    {
                                        if (this.budynek == budynki.salonPieknosci)
                                        {
                                            if (GUI_miasto_park.dorosly == 1)
                                            {
                                                // Adult-only, open for hours 8 through 21.
                                                if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 22)
                                                {
                                                    this.playerLink = other.gameObject;
                                                    this.StartCoroutine(this.Show());
                                                }
                                                else
                                                {
                                                    this.playerLink = other.gameObject;
                                                    this.StartCoroutine(this.Show2());
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.budynek == budynki.sklep)
                                            {
                                                this.playerLink = other.gameObject;
                                                this.StartCoroutine(this.Show());
                                            }
                                            else
                                            {
                                                if (this.budynek == budynki.szkola)
                                                {
                                                    // Open for hours 8 through 19. At hour 20 the closed
                                                    // panel appears.
                                                    if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 20)
                                                    {
                                                        this.playerLink = other.gameObject;
                                                        this.StartCoroutine(this.Show());
                                                    }
                                                    else
                                                    {
                                                        this.playerLink = other.gameObject;
                                                        this.StartCoroutine(this.Show2());
                                                    }
                                                }
                                                else
                                                {
                                                    if (this.budynek == budynki.teatr)
                                                    {
                                                        if (GUI_miasto_park.dorosly == 1)
                                                        {
                                                            // Adult-only, wrapping midnight: open for 10 through
                                                            // 23 and 0 through 3.
                                                            if (CzasController.godzinaGlobal > 9 || CzasController.godzinaGlobal < 4)
                                                            {
                                                                this.playerLink = other.gameObject;
                                                                this.StartCoroutine(this.Show());
                                                            }
                                                            else
                                                            {
                                                                this.playerLink = other.gameObject;
                                                                this.StartCoroutine(this.Show2());
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (this.budynek == budynki.uniwersytet)
                                                        {
                                                            if (GUI_miasto_park.dorosly == 1)
                                                            {
                                                                // Same hours as the school, 8 through 19, plus the
                                                                // adult check.
                                                                if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 20)
                                                                {
                                                                    this.playerLink = other.gameObject;
                                                                    this.StartCoroutine(this.Show());
                                                                }
                                                                else
                                                                {
                                                                    this.playerLink = other.gameObject;
                                                                    this.StartCoroutine(this.Show2());
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Skipped while LocationController.studioWizazu is
                                                            // true. OnTriggerExit resets that flag, so leaving
                                                            // and re-entering makes the studio reachable again.
                                                            if (this.budynek == budynki.studioWizazu && !LocationController.studioWizazu)
                                                            {
                                                                if (GUI_miasto_park.dorosly == 1)
                                                                {
                                                                    if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 22)
                                                                    {
                                                                        // During open hours the studio loads a scene instead
                                                                        // of opening a panel. Neither Show nor the
                                                                        // player-controller shutdown runs on this path.
                                                                        this.guiLink.SendMessage("StartLoading", this.studioWizazuNumerSceny);
                                                                    }
                                                                    else
                                                                    {
                                                                        this.playerLink = other.gameObject;
                                                                        this.StartCoroutine(this.Show2());
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return;
    }

    /// <summary>
    /// Leaving clears both wszedl and the studio flag. Any other object leaving changes nothing.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject.name == "KUCYK")
        {
            this.wszedl = false;
            LocationController.studioWizazu = false;
        }
        return;
    }

    /// <summary>
    /// Hides the town GUI by calling HideGUI on the component found by name, hides the kucyk GUI
    /// and halts movement at once. The controller is disabled and the building panel enabled only
    /// after a 0.2 second wait. Because of that delay, Hide should run only after this coroutine
    /// finishes; otherwise the pending step would disable the controller again after Hide
    /// re-enabled it.
    /// </summary>
    public virtual System.Collections.IEnumerator Show()
    {
        UnityScript.Lang.UnityRuntimeServices.Invoke(this.guiLink.GetComponent("GUI_miasto_park"), "HideGUI", new Object[0], typeof(UnityEngine.MonoBehaviour));
        this.kucykGuiLink.SetActiveRecursively(false);
        this.playerController.StopMoving();
        yield return new UnityEngine.WaitForSeconds(0.2f);
        this.playerController.enabled = false;
        this.budynkiGUIController.enabled = true;
    }

    public virtual System.Collections.IEnumerator Show2()
    {
        // Instead of hiding the GUI as Show does, it sets the shared static flag that blocks
        // clicks, and Hide2 clears it. The closed panel appears after the same 0.2 second delay.
        GUI_miasto_park.zablokujKlikanie = true;
        this.playerController.StopMoving();
        yield return new UnityEngine.WaitForSeconds(0.2f);
        this.playerController.enabled = false;
        this.zamknieteController.enabled = true;
    }

    /// <summary>
    /// Undoes Show in reverse: the panel is turned off, the town GUI and kucyk GUI come back, and
    /// the controller is enabled before StartMoving is called on it.
    /// </summary>
    public virtual void Hide()
    {
        this.budynkiGUIController.enabled = false;
        UnityScript.Lang.UnityRuntimeServices.Invoke(this.guiLink.GetComponent("GUI_miasto_park"), "ShowGUI", new Object[0], typeof(UnityEngine.MonoBehaviour));
        this.kucykGuiLink.SetActiveRecursively(true);
        this.playerController.enabled = true;
        this.playerController.StartMoving();
        return;
    }

    /// <summary>
    /// Undoes Show2: the closed panel is turned off, clicks are unblocked and the player controller
    /// resumes moving.
    /// </summary>
    public virtual void Hide2()
    {
        this.zamknieteController.enabled = false;
        GUI_miasto_park.zablokujKlikanie = false;
        this.playerController.enabled = true;
        this.playerController.StartMoving();
        return;
    }

    public virtual void Main()
    {
        return;
    }

}
