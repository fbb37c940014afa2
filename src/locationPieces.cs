/*
 * Lays out and advances the puzzle rounds and handles the end of a game. mix shuffles the objects
 * tagged "piece" and clones nine of them into a row as "pieceClone" objects. OnGUI waits for
 * levelController to report a finished round through nextLevel; it then raises the level,
 * broadcasts the image swap, destroys the clones and calls mix again. Update detects the final
 * round or a time-out and after a delay sends score and elapsed time to winGUI, while ScaleGUI
 * letterboxes the GUI to 4:3.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class locationPieces : MonoBehaviour
{

    public float xStart = 3.41f;
    public float xSpace = 3.47f;
    public float y = 2.65f;
    public object pieceLocation;
    public Array allPieces = new Array();
    public GameObject allGameObjectPieces;
    public object tempCard;
    public GameObject parentToCopy;
    public Color pieceColor;
    public float nativeVerticalResolution = 768f;
    public float nativeHorizontalResolution = 1024f;
    public GUISkin guiSkin;
    public float lerpTimeUp = 0;
    public object timeToLerp;
    public float timeToLerp_up = 0;
    public float lerpTimeUp_up = 0;
    public GameObject timesUp;
    public float positionTimesUPBegin = 0;
    public float maximumPositionYTimesUP = 0.5f;

    public int timeToCenter = 0;

    static public bool nextLevel = false;

    public GameObject winGUI;

    private float screenWidth;
    private float screenHeight;
    private float targetRatio = 1.3333334f;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;

    public bool lockWaitSeconds = false;
    public bool lockWaitSeconds2 = false;
    public bool lockPlaySound = true;
    public string lastTooltip_before = "";
    public string lastTooltip = "";

    public void Awake()
    {
    ScaleGUI();
    }

    // Use this for initialization
    public void Start()
    {
        positionTimesUPBegin = timesUp.transform.position.y;
        timeToLerp = Time.timeSinceLevelLoad;

        timeToLerp_up = Time.timeSinceLevelLoad;

        mix();
        // Showing the reference picture first also blocks dragging and pauses the timer.
        levelController.displayPic = true;
        timeToCenter = 0;
    }

    public void mix()
    {
        // Nine slots in one row: slot j sits at xStart + j·xSpace, so slot 2 is at 3.41 + 6.94 =
        // 10.35.
        pieceLocation = new Array(new Vector3(xStart, y, 0), new Vector3(xStart + xSpace, y, 0), new Vector3(xStart + 2 * xSpace, y, 0), new Vector3(xStart + 3 * xSpace, y, 0), new Vector3(xStart + 4 * xSpace, y, 0), new Vector3(xStart + 5 * xSpace, y, 0), new Vector3(xStart + 6 * xSpace, y, 0), new Vector3(xStart + 7 * xSpace, y, 0), new Vector3(xStart + 8 * xSpace, y, 0));
        allPieces = (Array)GameObject.FindGameObjectsWithTag("piece");
        for (int i = 0; i <= allPieces.length - 1; i++)
        {
            // An int Range excludes its upper bound, making this a Fisher–Yates shuffle of the
            // whole array.
            int randomIndex = UnityEngine.Random.Range(i, allPieces.length);
            tempCard = allPieces[i];
            allPieces[i] = allPieces[randomIndex];
            allPieces[randomIndex] = tempCard;
        }
        // Only the first nine shuffled pieces are cloned, so at least nine objects must carry the
        // piece tag. Every clone takes its rotation from tempCard, which after the loop is the
        // last array element, and its scale from parentToCopy.
        for (int j = 0; j < 9; j++)
        {
            GameObject temp = null;
            object temp2 = RuntimeServices.Coerce(allPieces[j], typeof(Object));
            object temp1 = RuntimeServices.Coerce(Instantiate((Object)temp2, (Vector3)RuntimeServices.GetSlice(this,"pieceLocation",new object[]{j}), (Quaternion)UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(tempCard,"transform"),"rotation")), typeof(GameObject));
            temp = (GameObject)temp1;
            temp.gameObject.transform.localScale = parentToCopy.transform.localScale;

            // Retagging keeps clones out of the next search for "piece" and lets resetPuzzle find
            // them.
            temp.gameObject.tag = "pieceClone";
            GameObject.Find("Plane").renderer.material.color = pieceColor;
        }
    }

    public void resetPuzzle()
    {
        Array allPiecesClone = new Array();
        // Destroys every clone and restores nine pieces and the picture, so the board is ready for
        // the next mix.
        allPiecesClone = (Array)GameObject.FindGameObjectsWithTag("pieceClone");
        for (int j = 0; j <= allPiecesClone.length - 1; j++)
        {
	object temp1 = RuntimeServices.Coerce(UnityRuntimeServices.GetProperty(allPiecesClone[j],"gameObject"),typeof(Object));
            Destroy((Object)temp1);
        }
        levelController.piecesToComplete = 9;

        levelController.displayPic = true;
    }

    public void OnGUI()
    {
        //skalowanie tekstu
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / nativeHorizontalResolution, screenHeight / nativeVerticalResolution, 1));
        GUI.skin = guiSkin;

        // The cap of 8 keeps level within the nine wynik entries; clearing nextLevel makes each
        // finished round advance only once.
        if (levelController.piecesToComplete == 0 && nextLevel && levelController.level < 8)
        {
            levelController.level = levelController.level + 1;
            allGameObjectPieces.BroadcastMessage("ZmienObrazek"); //metoda w obiekcie puzzle
            resetPuzzle();
            mix();
            nextLevel = false;
        }

    }

    //koniec gry
    public void Update()
    {
        // Runs every frame so the GUI follows resolution changes.
        ScaleGUI();

        //PUNKTY CZAS
        if (LocationController.konkurs == false)
        {
            //koniec łamigłówki
            if (levelController.level == 4 && levelController.piecesToComplete == 0 && lockWaitSeconds2 == false)
            {
                // lockWaitSeconds2 makes the result go out once; normal play finishes after level
                // 4, contest play after level 8.
                StartCoroutine_Auto(waitSeconds2(2));
                lockWaitSeconds2 = true;
            }
        }
        else if (LocationController.konkurs)
        {
            if (levelController.level == 8 && levelController.piecesToComplete == 0 && lockWaitSeconds2 == false)
            {
                StartCoroutine_Auto(waitSeconds2(2));
                lockWaitSeconds2 = true;
            }
        }

        // On time-out, dragging is blocked every frame, and the result coroutine starts once.
        if (levelController.timeLeft <= 0)
        {
            levelController.block_drag = true;
            if (lockWaitSeconds == false)
            {

                StartCoroutine_Auto(waitSeconds(1));
                lockWaitSeconds = true;

            }
        }
    }


    public IEnumerator waitSeconds(float waitTime)
    {
        audio.Play();


        yield return new WaitForSeconds(waitTime);

        // The third component is 1 here on time-out and 0 in waitSeconds2 when the last round is
        // finished.
        winGUI.SendMessage("SetPunktyCzasWinLose", new Vector3(levelController.score, levelController.czas, 1));

    }

    public IEnumerator waitSeconds2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        winGUI.SendMessage("SetPunktyCzasWinLose", new Vector3(levelController.score, levelController.czas, 0));

    }


    /// <summary>
    /// Fits a 4:3 area inside the screen: wider screens lose width, taller ones lose height, and
    /// the leftover becomes centering offsets. At 1920×1080, scaleRatio is 0.75, width becomes 1440
    /// and guiOffsetX 240; at 1280×1024, height becomes 960 and guiOffsetY 32. Ratios between 1.33
    /// and 1.34 use the full screen.
    /// </summary>
    public void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        if (currentRatio < 1.33f || currentRatio > 1.34f)
        {
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2.0f;
            guiOffsetY = (Screen.height - screenHeight) / 2.0f;
        }
        else guiOffsetX = guiOffsetY = 0;

    }
}
