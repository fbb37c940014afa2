/*
 * Holds the puzzle's shared static state (level, score, elapsed and remaining time, pieces left,
 * picture and drag flags) and drives the timer and the reference-picture object each frame. The
 * countdown runs only while no picture is shown and pieces remain; otherwise its start point and
 * total are rebased, which freezes the time left. While displayPic is set, the picture shows the
 * current level's material, fades in and then out, and finally clears the flag. When the piece
 * count reaches zero, the completed picture fades over 2.5 seconds and then signals locationPieces
 * to advance.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class levelController : MonoBehaviour
{

	static public bool block_drag = false;
	static public int level = 0;
    static public int score = 0;
    static public int czas = 0;
    public int czasGone;

    public object puzzleCompleted;
	public Material[] materials;
	public float time_temp_growth = 0;
	public Color colorStart;
	public Color colorEnd;

    static public bool displayPic = false;
	public bool displayPic_temp;
	public object time_temp_display;
	public object time_temp_display2;
	public float lerp = 0;
	public float lerp_fade_in = 0;
	public float lerp_fade_out = 0;
	/// <summary>
	/// End value of the fade-out; below 1 the picture only partly returns to colorStart before
	/// display mode ends.
	/// </summary>
	public float lerp_difficult;

    public object timeStart;
    private int timeTotal;
    static public int timeLeft;
    private int timeTotal2;
	static public int piecesToComplete = 9;
	public GUIText timeGUI;

    public void Awake()
    {
    score = 0;
    czas = 0;
    // Normal play gets 100 seconds.
    if (LocationController.konkurs == false) timeTotal = 100;
    else if (LocationController.konkurs) timeTotal = 180; //180 sekund czas na rozwiazanie konkurs
    }

    // Use this for initialization
    public void Start ()
    {
        Time.timeScale = 1;

        // Static fields keep their values across scene loads, so Start resets level, score and the
        // piece count.
        level = 0;

        score = 0;
		piecesToComplete = 9;
		puzzleCompleted = GameObject.Find("PicturePuzzlePattern");
		Color pos2 = colorStart;
		object temp1 = UnityRuntimeServices.GetProperty(puzzleCompleted,"renderer");
		object temp2 = UnityRuntimeServices.GetProperty(temp1,"material");
		RuntimeServices.SetProperty(temp2,"color",pos2);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp1,"material",temp2),new UnityRuntimeServices.MemberValueTypeChange(puzzleCompleted,"renderer",temp1)});
		
		time_temp_display = Time.timeSinceLevelLoad;
        // timeTotal2 keeps the full allowance for the elapsed-time figure, while timeTotal is
        // rebased during pauses.
        timeLeft = timeTotal;
        timeTotal2 = timeTotal;
        lerp = 0;
		lerp_fade_in = 0;
		lerp_fade_out = 0;
    }

    static public void reducePiecesToComplete() {
	piecesToComplete--;
	}

    // Update is called once per frame
    public void Update()
    {
        // Elapsed time is the fixed total minus the time left, so 100 total with 37 left gives 63.
        czas = timeTotal2-timeLeft;
        czasGone = timeTotal2 - timeLeft;
        mouseMenu.enableMouse = true;

        //jeżeli nie jest włączony tryb pokaż obrzek to muszem liczyć timeStart od ostatnej leveli ukłądanki i tak timeStart = Time.timeSinceLevelLoad (załącznia "pokaz obrzek")
        //czas pokaz obrzek
        if (displayPic == false && piecesToComplete != 0)
        {
            // Time left is the rebased total plus the start mark minus now: with 60 left at a
            // pause ending at 40 s, five seconds later it is 60 + 40 − 45 = 55. Runtime operators
            // are used because timeStart is typed object.
            object pos1 = RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.InvokeBinaryOperator("op_Addition", timeTotal, timeStart), Time.timeSinceLevelLoad);
            timeLeft = RuntimeServices.UnboxInt32(pos1);
            // Clamped at zero; locationPieces treats zero as time-out.
            if (timeLeft <= 0) timeLeft = 0;
        }
        else
        {
            // Rebasing on every frame freezes the countdown, and the next running frame continues
            // from the stored time left.
            timeStart = Time.timeSinceLevelLoad;
            timeTotal = timeLeft;
            lerp = 0;
        }
        displayPic_temp = displayPic;

        // Once every piece is placed, the picture comes forward to z -1.6 and its color moves from
        // colorStart to colorEnd over 2.5 seconds. The time is counted from time_temp_growth,
        // which follows the clock until completion.
        if (piecesToComplete == 0)
        {
            float pos2 = -1.6f;
            object temp1 = UnityRuntimeServices.GetProperty(puzzleCompleted,"transform");
            object temp2 = UnityRuntimeServices.GetProperty(temp1,"position");
            RuntimeServices.SetProperty(temp2,"z",pos2);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp1,"position",temp2),new UnityRuntimeServices.MemberValueTypeChange(puzzleCompleted,"transform",temp1)});
            lerp = Mathf.Lerp(0, 1, (Time.timeSinceLevelLoad - time_temp_growth) / 2.5f);
            Color pos3 = Color.Lerp(colorStart, colorEnd, lerp);
            object temp3 = UnityRuntimeServices.GetProperty(puzzleCompleted,"renderer");
            object temp4 = UnityRuntimeServices.GetProperty(temp3,"material");
            RuntimeServices.SetProperty(temp4,"color",pos3);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp3,"material",temp4),new UnityRuntimeServices.MemberValueTypeChange(puzzleCompleted,"renderer",temp3)});
            // Mathf.Lerp clamps t, so lerp reaches exactly 1 and this test succeeds;
            // locationPieces then advances the level.
            if (lerp == 1) locationPieces.nextLevel = true;
        }
        else time_temp_growth = Time.timeSinceLevelLoad;
        if (displayPic)
        {
            // Uses the same wynik index as the pieces' materials, so the picture matches the image
            // being assembled.
            int pieceIndex = LosujPuzzle.wynik[level];
            float pos4 = 0.04f;
            object temp5 = UnityRuntimeServices.GetProperty(puzzleCompleted,"transform");
            object temp6 = UnityRuntimeServices.GetProperty(temp5,"position");
            RuntimeServices.SetProperty(temp6,"z",pos4);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp5,"position",temp6),new UnityRuntimeServices.MemberValueTypeChange(puzzleCompleted,"transform",temp5)});
            Material pos5 = materials[pieceIndex];
            object temp7 = UnityRuntimeServices.GetProperty(puzzleCompleted,"renderer");
			RuntimeServices.SetProperty(temp7,"sharedMaterial",pos5);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(puzzleCompleted,"renderer",temp7)});
            // The fade-in stamps time_temp_display2 when it reaches 1, which starts the fade-out
            // clock; time_temp_display follows the clock while no picture is shown.
            if (lerp_fade_in < 1)
            {
                lerp_fade_in = Mathf.Lerp(1, 1, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.timeSinceLevelLoad, time_temp_display), 1.2f)));
                Color pos6 = Color.Lerp(colorStart, colorEnd, lerp_fade_in);
                object temp8 = UnityRuntimeServices.GetProperty(puzzleCompleted,"renderer");
                object temp9 = UnityRuntimeServices.GetProperty(temp8,"material");
                RuntimeServices.SetProperty(temp9,"color",pos6);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp8,"material",temp9),new UnityRuntimeServices.MemberValueTypeChange(puzzleCompleted,"renderer",temp8)});
                if (lerp_fade_in == 1) time_temp_display2 = Time.timeSinceLevelLoad;
            }

            if (lerp_fade_in == 1)
            {
                // The fade-out lasts 3 seconds; clamping makes lerp_fade_out equal lerp_difficult
                // exactly, and that resets both fades and ends display mode.
                lerp_fade_out = Mathf.Lerp(0, lerp_difficult, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.timeSinceLevelLoad, time_temp_display2), 3)));
                Color pos7 = Color.Lerp(colorEnd, colorStart, lerp_fade_out);
                object temp10 = UnityRuntimeServices.GetProperty(puzzleCompleted,"renderer");
                object temp11 = UnityRuntimeServices.GetProperty(temp10,"material");
                RuntimeServices.SetProperty(temp11,"color",pos7);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp10,"material",temp11),new UnityRuntimeServices.MemberValueTypeChange(puzzleCompleted,"renderer",temp10)});
                if (lerp_fade_out == lerp_difficult)
                {
                    lerp_fade_in = 0;
                    lerp_fade_out = 0;
                    displayPic = false;
                }
            }
        }

        else time_temp_display = Time.timeSinceLevelLoad;
    }

    /// <summary>
    /// Drag sends this by SendMessage, once per placed piece.
    /// </summary>
    public void AddPoints ()
    {
    score = score + 5;
    }
}
