/*
 * Runs the two-character round. When one character touches this trigger it freezes both and loads
 * a cutscene: a "Player" entering takes the lost path and an "Oponent" the won path. It also keeps
 * the time text current and gives the mouse to the menu while paused. Main's loop writes the time
 * until gameWon or gameLost sets timer_block, which freezes the shown value.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WankaWstankaController : MonoBehaviour
{
    public GUIText timeGUI;
    public GUIText scoreGUI;
    public int timeLeft = 180;
    public int timeTotal = 180;
    public static int score = 0;
    public bool timer_block = false;
    public bool pause = false;
    public GameObject menuEscLink;
    public ObjectRotatorKula objectRotatorKula;
    public ObjectRotatorKula objectRotatorKulaPrzeciwnik;
    public CharacterMotor characterMotor;
    public AnimationSpeedStart anim;
    public CharacterMotor characterMotorPrzeciwnik;
    public AnimationSpeedStart animPrzeciwnik;

    static WankaWstankaController ()
    {
    }

    public virtual void Awake ()
    {
        // Restores normal game speed when the scene loads, whatever time scale was set before.
        Time.timeScale = 1f;
    }

    public virtual void Update ()
    {
        var _true = true;
        // The pause state is read from the MenuEsc component each frame, and the mouse flag
        // changes only while that menu object is active.
        pause = (bool)(menuEscLink.GetComponent("MenuEsc") as MenuEsc).GetPause();
        if (menuEscLink.active == _true)
        {
            if (pause)
            {
                mouseMenu.enableMouse = true;
            }
            else
            {
                mouseMenu.enableMouse = false;
            }
        }
    }

    public virtual IEnumerator gameWon ()
    {
        timer_block = true;
        objectRotatorKula.enabled = false;
        objectRotatorKulaPrzeciwnik.enabled = false;
        characterMotor.canControl = false;
        characterMotorPrzeciwnik.canControl = false;
        anim.StopAnim();
        animPrzeciwnik.StopAnim();
        // The two-second wait keeps the frozen scene on screen before ZapiszDane is sent to the
        // object named "Czas" and unused assets are unloaded. Yielding the unload operation makes
        // the level load wait until unloading finishes.
        yield return new WaitForSeconds(2);
        GameObject.Find("Czas").SendMessage("ZapiszDane");
        var async = Resources.UnloadUnusedAssets();
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel("CutscenaWin2");
    }

    public virtual IEnumerator gameLost ()
    {
        timer_block = true;
        objectRotatorKula.enabled = false;
        objectRotatorKulaPrzeciwnik.enabled = false;
        characterMotor.canControl = false;
        characterMotorPrzeciwnik.canControl = false;
        anim.StopAnim();
        animPrzeciwnik.StopAnim();
        yield return new WaitForSeconds(2);
        GameObject.Find("Czas").SendMessage("ZapiszDane");
        var async = Resources.UnloadUnusedAssets();
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel("CutscenaLose2");
    }

    public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine_Auto(gameLost());
        }
        else
        {
            if (other.gameObject.tag == "Oponent")
            {
                StartCoroutine_Auto(gameWon());
            }
        }
    }

    public virtual IEnumerator Main ()
    {
        while (true)
        {
            if (!timer_block)
            {
                // Adds the seconds since load to timeTotal and truncates; for example, 180 + 12.7
                // gives 192, so the number grows during the round.
                timeLeft = (int)(timeTotal + Time.timeSinceLevelLoad);
                timeGUI.text = string.Empty + timeLeft;
            }
            yield return null;
        }
    }
}
