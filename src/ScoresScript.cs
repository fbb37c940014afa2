/*
 * Ranks the player and two opponents at the end of a race and stands each on a podium transform.
 * Start finds the three characters and their pony models by scene name and sends each model
 * SetDefault. It then reads each controller's score and distance and fills scoresArray with
 * identifier strings: index 2 is first place, 1 second and 0 third. Each character is moved to the
 * matching place, its model is rotated and sent PlayWin or PlayLose, and winLink is told the
 * player's result. DestroyKucyki removes the three character objects afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoresScript : MonoBehaviour
{
    /// <summary>
    /// Start replaces any Inspector value with the result of GameObject.Find on a fixed scene name;
    /// the other five links are filled the same way.
    /// </summary>
    public GameObject playerLink;

    public GameObject oponent1Link;

    public GameObject oponent2Link;

    /// <summary>
    /// The pony model objects receive the podium rotation and the animation messages, while the
    /// matching character objects receive the podium position.
    /// </summary>
    public GameObject playerPonnyLink;

    public GameObject oponent1PonnyLink;

    public GameObject oponent2PonnyLink;

    /// <summary>
    /// Podium anchors: firstPlace takes whoever is at scoresArray[2], secondPlace index 1, and
    /// thirdPlace index 0.
    /// </summary>
    public Transform firstPlace;

    public Transform secondPlace;

    public Transform thirdPlace;

    public int scorePlayer;

    public int scoreOponent1;

    public int scoreOponent2;

    /// <summary>
    /// Distances are read only to order characters whose scores are equal to the player's.
    /// </summary>
    private float distancePlayer;

    private float distanceOponent1;

    private float distanceOponent2;

    /// <summary>
    /// Holds the strings "scorePlayer", "scoreOponent1" and "scoreOponent2", ordered from last
    /// place at index 0 to first at index 2. The placement code compares against these exact
    /// strings.
    /// </summary>
    public string[] scoresArray;

    /// <summary>
    /// Receives SetPunktyWinLoseMiejsce with a Vector3: x is the player's score, y is 0 when the
    /// player is first and 1 otherwise, and z is the place from 1 to 3.
    /// </summary>
    public GameObject winLink;

    public ScoresScript()
    {
        // Allocates the three ranking slots that Start fills.
        scoresArray = new string[3];
    }

    public virtual void Start()
    {
        // A failed lookup only writes a log message, and Start carries on to the next lookup.
        playerLink = GameObject.Find("Player");

        if ((playerLink == null))
        {
            Debug.Log("Nie znaleziono gracza");
        }

        oponent1Link = GameObject.Find("Oponent1");

        if ((oponent1Link == null))
        {
            Debug.Log("Nie znaleziono przeciwnika1");
        }

        oponent2Link = GameObject.Find("Oponent2");

        if ((oponent2Link == null))
        {
            Debug.Log("Nie znaleziono przeciwnika2");
        }

        playerPonnyLink = GameObject.Find("KUCYK_LO");

        if ((playerPonnyLink == null))
        {
            Debug.Log("Nie znaleziono kucyka gracza");
        }

        oponent1PonnyLink = GameObject.Find("KUCYK_LO1");

        if ((oponent1PonnyLink == null))
        {
            Debug.Log("Nie znaleziono kucyka przeciwnika1");
        }

        oponent2PonnyLink = GameObject.Find("KUCYK_LO2");

        if ((oponent2PonnyLink == null))
        {
            Debug.Log("Nie znaleziono kucyka przeciwnika2");
        }

        // Each model is reset to its default clip before the podium animations are sent.
        // DontRequireReceiver lets a model without that method ignore the message without an
        // error.
        playerPonnyLink.SendMessage("SetDefault", SendMessageOptions.DontRequireReceiver);
        oponent1PonnyLink.SendMessage("SetDefault", SendMessageOptions.DontRequireReceiver);
        oponent2PonnyLink.SendMessage("SetDefault", SendMessageOptions.DontRequireReceiver);
        // GetComponent by type-name string returns a Component, hence the casts to each controller
        // type before reading score and distance.
        scorePlayer = (int)((PlatformerController)playerLink.gameObject.GetComponent("PlatformerController")).GetScore();
        scoreOponent1 = (int)((OponentController)oponent1Link.gameObject.GetComponent("OponentController")).GetScore();
        scoreOponent2 = (int)((OponentController)oponent2Link.gameObject.GetComponent("OponentController")).GetScore();
        distancePlayer = (float)((PlatformerController)playerLink.gameObject.GetComponent("PlatformerController")).GetDistance();
        distanceOponent1 = (float)((OponentController)oponent1Link.gameObject.GetComponent("OponentController")).GetDistance();
        distanceOponent2 = (float)((OponentController)oponent2Link.gameObject.GetComponent("OponentController")).GetDistance();
        // The first four branches cover every case where the player's score differs from both
        // opponents. With scores player 10, Oponent1 4 and Oponent2 7, this branch puts
        // scorePlayer at index 2; then 4 > 7 fails, so Oponent2 goes to index 1 and Oponent1 to
        // index 0.
        if ((scorePlayer > scoreOponent1 && scorePlayer > scoreOponent2))
        {
            scoresArray[2] = "scorePlayer";
            // When the two opponents have equal scores, this test fails and the else places
            // Oponent2 second and Oponent1 third, without consulting distance.
            if ((scoreOponent1 > scoreOponent2))
            {
                scoresArray[1] = "scoreOponent1";
                scoresArray[0] = "scoreOponent2";
            }
            else
            {
                scoresArray[1] = "scoreOponent2";
                scoresArray[0] = "scoreOponent1";
            }
        }
        else if ((scorePlayer < scoreOponent1 && scorePlayer < scoreOponent2))
        {
            // Player below both opponents. With opponent scores that are equal, the else puts
            // Oponent2 at index 1 and Oponent1 at index 2.
            scoresArray[0] = "scorePlayer";
            if ((scoreOponent1 < scoreOponent2))
            {
                scoresArray[1] = "scoreOponent1";
                scoresArray[2] = "scoreOponent2";
            }
            else
            {
                scoresArray[1] = "scoreOponent2";
                scoresArray[2] = "scoreOponent1";
            }
        }
        else if ((scorePlayer > scoreOponent1 && scorePlayer < scoreOponent2))
        {
            // Player strictly between the two. For example, scores 5, 3 and 8 put the player at
            // index 1, Oponent2 at index 2 and Oponent1 at index 0.
            scoresArray[1] = "scorePlayer";
            if ((scoreOponent1 > scoreOponent2))
            {
                scoresArray[2] = "scoreOponent1";
                scoresArray[0] = "scoreOponent2";
            }
            else
            {
                scoresArray[2] = "scoreOponent2";
                scoresArray[0] = "scoreOponent1";
            }
        }
        else if ((scorePlayer < scoreOponent1 && scorePlayer > scoreOponent2))
        {
            scoresArray[1] = "scorePlayer";
            if ((scoreOponent1 > scoreOponent2))
            {
                scoresArray[2] = "scoreOponent1";
                scoresArray[0] = "scoreOponent2";
            }
            else
            {
                scoresArray[2] = "scoreOponent2";
                scoresArray[0] = "scoreOponent1";
            }
        }
        else if ((scorePlayer == scoreOponent1 || scorePlayer == scoreOponent2 || scoreOponent1 == scoreOponent2))
        {
            // Reached only when the player's score equals at least one opponent's score, because
            // the strict comparisons above take every other combination. Here distance orders the
            // tied characters, the larger distance ranking higher.
            if ((scorePlayer == scoreOponent1 && scorePlayer == scoreOponent2))
            {
                // Three-way score tie, ordered wholly by distance; each negated <= is a strict
                // greater-than. With distances player 120, Oponent1 90 and Oponent2 100, the
                // player is first; then !(90 <= 100) fails, so Oponent2 takes index 1 and Oponent1
                // index 0.
                if (((!(distancePlayer <= distanceOponent1) && !(distancePlayer <= distanceOponent2))))
                {
                    scoresArray[2] = "scorePlayer";
                    if ((!(distanceOponent1 <= distanceOponent2)))
                    {
                        scoresArray[1] = "scoreOponent1";
                        scoresArray[0] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[1] = "scoreOponent2";
                        scoresArray[0] = "scoreOponent1";
                    }
                }
                else if (((!(distancePlayer >= distanceOponent1) && !(distancePlayer >= distanceOponent2))))
                {
                    scoresArray[0] = "scorePlayer";
                    if ((!(distanceOponent1 >= distanceOponent2)))
                    {
                        scoresArray[1] = "scoreOponent1";
                        scoresArray[2] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[1] = "scoreOponent2";
                        scoresArray[2] = "scoreOponent1";
                    }
                }
                else if (((!(distancePlayer <= distanceOponent1) && !(distancePlayer >= distanceOponent2))))
                {
                    scoresArray[1] = "scorePlayer";
                    if ((!(distanceOponent1 <= distanceOponent2)))
                    {
                        scoresArray[2] = "scoreOponent1";
                        scoresArray[0] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[2] = "scoreOponent2";
                        scoresArray[0] = "scoreOponent1";
                    }
                }
                else if (((!(distancePlayer >= distanceOponent1) && !(distancePlayer <= distanceOponent2))))
                {
                    scoresArray[1] = "scorePlayer";
                    if ((!(distanceOponent1 <= distanceOponent2)))
                    {
                        scoresArray[2] = "scoreOponent1";
                        scoresArray[0] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[2] = "scoreOponent2";
                        scoresArray[0] = "scoreOponent1";
                    }
                }
            }
            else if ((scorePlayer == scoreOponent1 && scorePlayer != scoreOponent2))
            {
                // Player tied with Oponent1 only. Oponent2's different score fixes its place, and
                // distance orders the tied pair. On equal distances Oponent1 ranks above the
                // player, because the test is a strict greater-than.
                if ((scorePlayer > scoreOponent2))
                {
                    scoresArray[0] = "scoreOponent2";
                    if ((!(distancePlayer <= distanceOponent1)))
                    {
                        scoresArray[2] = "scorePlayer";
                        scoresArray[1] = "scoreOponent1";
                    }
                    else
                    {
                        scoresArray[2] = "scoreOponent1";
                        scoresArray[1] = "scorePlayer";
                    }
                }
                else if ((scorePlayer < scoreOponent2))
                {
                    scoresArray[2] = "scoreOponent2";
                    if ((!(distancePlayer <= distanceOponent1)))
                    {
                        scoresArray[1] = "scorePlayer";
                        scoresArray[0] = "scoreOponent1";
                    }
                    else
                    {
                        scoresArray[1] = "scoreOponent1";
                        scoresArray[0] = "scorePlayer";
                    }
                }
            }
            else if ((scorePlayer == scoreOponent2 && scorePlayer != scoreOponent1))
            {
                // Same handling with Oponent2 as the tied partner and Oponent1 holding the fixed
                // place.
                if ((scorePlayer > scoreOponent1))
                {
                    scoresArray[0] = "scoreOponent1";
                    if ((!(distancePlayer <= distanceOponent2)))
                    {
                        scoresArray[2] = "scorePlayer";
                        scoresArray[1] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[2] = "scoreOponent2";
                        scoresArray[1] = "scorePlayer";
                    }
                }
                else if ((scorePlayer < scoreOponent1))
                {
                    scoresArray[2] = "scoreOponent1";
                    if ((!(distancePlayer <= distanceOponent2)))
                    {
                        scoresArray[1] = "scorePlayer";
                        scoresArray[0] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[1] = "scoreOponent2";
                        scoresArray[0] = "scorePlayer";
                    }
                }
            }
            else if ((scorePlayer != scoreOponent2 && scorePlayer != scoreOponent1 && scoreOponent1 == scoreOponent2))
            {
                if ((scorePlayer > scoreOponent1))
                {
                    scoresArray[2] = "scorePlayer";
                    if ((!(distanceOponent1 <= distanceOponent2)))
                    {
                        scoresArray[1] = "scoreOponent1";
                        scoresArray[0] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[1] = "scoreOponent2";
                        scoresArray[0] = "scoreOponent1";
                    }
                }
                else if ((scorePlayer < scoreOponent1))
                {
                    scoresArray[0] = "scorePlayer";
                    if ((!(distanceOponent1 <= distanceOponent2)))
                    {
                        scoresArray[2] = "scoreOponent1";
                        scoresArray[1] = "scoreOponent2";
                    }
                    else
                    {
                        scoresArray[2] = "scoreOponent2";
                        scoresArray[1] = "scoreOponent1";
                    }
                }
            }
        }
        // sortowanie juz wykonane
        // rozstawianie kucyków
        if ((scoresArray[0] == "scorePlayer"))
        {
            // The player's slot chooses the podium. The character object takes the podium position
            // and its pony model takes the podium rotation.
            playerLink.gameObject.transform.position = thirdPlace.transform.position;
            playerPonnyLink.gameObject.transform.rotation = thirdPlace.transform.rotation;
            // The player's y offset is 0, whereas each opponent block below lowers its character
            // by 0.5 after moving it to the podium.
            float tempName = playerLink.gameObject.transform.position.y + 0;
            Vector3 tempScale = playerLink.gameObject.transform.position;
            tempScale.y = tempName;
            playerLink.gameObject.transform.position = tempScale;
            // jezeli gracz jest na ostatnie miejscu, to odtwarz animacje przegranej
            playerPonnyLink.SendMessage("PlayLose", SendMessageOptions.DontRequireReceiver);
            // punkty, miejsce i czy przegral
            winLink.SendMessage("SetPunktyWinLoseMiejsce", new Vector3(scorePlayer, 1, 3));
        }
        else if ((scoresArray[1] == "scorePlayer"))
        {
            playerLink.gameObject.transform.position = secondPlace.transform.position;
            playerPonnyLink.gameObject.transform.rotation = secondPlace.transform.rotation;
            float tempName = playerLink.gameObject.transform.position.y + 0;
            Vector3 tempScale = playerLink.gameObject.transform.position;
            tempScale.y = tempName;
            playerLink.gameObject.transform.position = tempScale;
            // Second place also plays the lose animation; only index 2 receives PlayWin.
            playerPonnyLink.SendMessage("PlayLose", SendMessageOptions.DontRequireReceiver);
            // punkty, miejsce i czy przegral
            winLink.SendMessage("SetPunktyWinLoseMiejsce", new Vector3(scorePlayer, 1, 2));
        }
        else if ((scoresArray[2] == "scorePlayer"))
        {
            playerLink.gameObject.transform.position = firstPlace.transform.position;
            playerPonnyLink.gameObject.transform.rotation = firstPlace.transform.rotation;
            float tempName = playerLink.gameObject.transform.position.y + 0;
            Vector3 tempScale = playerLink.gameObject.transform.position;
            tempScale.y = tempName;
            playerLink.gameObject.transform.position = tempScale;
            playerPonnyLink.SendMessage("PlayWin", SendMessageOptions.DontRequireReceiver);
            // First place sends y = 0, while the two lower places send 1. This call omits
            // DontRequireReceiver, so Unity logs an error if nothing on winLink has
            // SetPunktyWinLoseMiejsce.
            winLink.SendMessage("SetPunktyWinLoseMiejsce", new Vector3(scorePlayer, 0, 1));
        }
        // The opponent placements are separate if chains from the player's, so each character is
        // placed by its own slot independently of the others.
        if ((scoresArray[0] == "scoreOponent1"))
        {
            oponent1Link.gameObject.transform.position = thirdPlace.transform.position;
            oponent1PonnyLink.gameObject.transform.rotation = thirdPlace.transform.rotation;
            // The opponent is lowered 0.5 below the podium anchor's height, unlike the player.
            float tempName = oponent1Link.gameObject.transform.position.y + -0.5f;
            Vector3 tempScale = oponent1Link.gameObject.transform.position;
            tempScale.y = tempName;
            oponent1Link.gameObject.transform.position = tempScale;
            oponent1PonnyLink.SendMessage("PlayLose", SendMessageOptions.DontRequireReceiver);
        }
        else if ((scoresArray[1] == "scoreOponent1"))
        {
            oponent1Link.gameObject.transform.position = secondPlace.transform.position;
            oponent1PonnyLink.gameObject.transform.rotation = secondPlace.transform.rotation;
            float tempName = oponent1Link.gameObject.transform.position.y + -0.5f;
            Vector3 tempScale = oponent1Link.gameObject.transform.position;
            tempScale.y = tempName;
            oponent1Link.gameObject.transform.position = tempScale;
            oponent1PonnyLink.SendMessage("PlayLose", SendMessageOptions.DontRequireReceiver);
        }
        else if ((scoresArray[2] == "scoreOponent1"))
        {
            oponent1Link.gameObject.transform.position = firstPlace.transform.position;
            oponent1PonnyLink.gameObject.transform.rotation = firstPlace.transform.rotation;
            float tempName = oponent1Link.gameObject.transform.position.y + -0.5f;
            Vector3 tempScale = oponent1Link.gameObject.transform.position;
            tempScale.y = tempName;
            oponent1Link.gameObject.transform.position = tempScale;
            oponent1PonnyLink.SendMessage("PlayWin", SendMessageOptions.DontRequireReceiver);
        }
        // Oponent2 is placed the same way as Oponent1, using its own pony model.
        if ((scoresArray[0] == "scoreOponent2"))
        {
            oponent2Link.gameObject.transform.position = thirdPlace.transform.position;
            oponent2PonnyLink.gameObject.transform.rotation = thirdPlace.transform.rotation;
            float tempName = oponent2Link.gameObject.transform.position.y + -0.5f;
            Vector3 tempScale = oponent2Link.gameObject.transform.position;
            tempScale.y = tempName;
            oponent2Link.gameObject.transform.position = tempScale;
            oponent2PonnyLink.SendMessage("PlayLose", SendMessageOptions.DontRequireReceiver);
        }
        else if ((scoresArray[1] == "scoreOponent2"))
        {
            oponent2Link.gameObject.transform.position = secondPlace.transform.position;
            oponent2PonnyLink.gameObject.transform.rotation = secondPlace.transform.rotation;
            float tempName = oponent2Link.gameObject.transform.position.y + -0.5f;
            Vector3 tempScale = oponent2Link.gameObject.transform.position;
            tempScale.y = tempName;
            oponent2Link.gameObject.transform.position = tempScale;
            oponent2PonnyLink.SendMessage("PlayLose", SendMessageOptions.DontRequireReceiver);
        }
        else if ((scoresArray[2] == "scoreOponent2"))
        {
            oponent2Link.gameObject.transform.position = firstPlace.transform.position;
            oponent2PonnyLink.gameObject.transform.rotation = firstPlace.transform.rotation;
            float tempName = oponent2Link.gameObject.transform.position.y + -0.5f;
            Vector3 tempScale = oponent2Link.gameObject.transform.position;
            tempScale.y = tempName;
            oponent2Link.gameObject.transform.position = tempScale;
            oponent2PonnyLink.SendMessage("PlayWin", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void DestroyKucyki()
    {
        // Destroys the three character objects found in Start; Unity carries out Destroy at the
        // end of the current frame.
        UnityEngine.Object.Destroy(playerLink.gameObject);
        UnityEngine.Object.Destroy(oponent1Link.gameObject);
        UnityEngine.Object.Destroy(oponent2Link.gameObject);
    }

    public virtual void Main()
    {
    }
}
