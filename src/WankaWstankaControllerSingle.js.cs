/*
 * Runs the single-player round. Main counts time and score each frame and publishes the time
 * through the static czas, which ObjectRotatorKulaSingle reads to speed up its spin. Any collider
 * entering this trigger starts gameWon, which stops the rotator, movement and animation, then
 * after two seconds sends the score and time to winGUI.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WankaWstankaControllerSingle : MonoBehaviour
{
    public GUIText timeGUI;
    public GUIText scoreGUI;
    public GameObject winGUI;
    public GameObject loseGUI;
    public int timeLeft;
    public int timeTotal;
    public static int score = 0;
    public bool timer_block = false;
    public bool pause = false;
    public GameObject menuEscLink;
    public static int czas = 0;
    public ObjectRotatorKulaSingle objectRotatorKula;
    public CharacterMotor characterMotor;
    public AnimationSpeedStart anim;

    static WankaWstankaControllerSingle ()
    {
    }

    public virtual void Awake ()
    {
        Time.timeScale = 1f;
        // Static fields outlive a scene load, so both are reset here before Main and the rotator
        // use them.
        score = 0;
        czas = 0;
    }

    public virtual void Update ()
    {
        var _true = true;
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
        characterMotor.canControl = false;
        anim.StopAnim();
        yield return new WaitForSeconds(2);
        winGUI.SendMessage("SetPunktyCzas", new Vector2(score, czas));
    }

    public virtual IEnumerator gameLost ()
    {
        timer_block = true;
        yield return new WaitForSeconds(2);
        loseGUI.active = true;
    }

    public virtual void OnTriggerEnter ()
    {
        StartCoroutine_Auto(gameWon());
    }

    public virtual IEnumerator Main ()
    {
        while (true)
        {
            // czas takes timeLeft before it is refreshed, so it trails by one frame and keeps the
            // last value once timer_block is set.
            czas = timeLeft;
            if (!timer_block)
            {
                timeLeft = (int)(timeTotal + Time.timeSinceLevelLoad);
                timeGUI.text = string.Empty + timeLeft;
                scoreGUI.text = string.Empty + (timeLeft * 5);
                // The score is five points per counted second; for example, a timeLeft of 192
                // gives 960.
                score = timeLeft * 5;
            }
            yield return null;
        }
    }
}
