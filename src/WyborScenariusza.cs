/*
 * A Unity IMGUI scenario-selection screen that draws a background, a back button and six scenario
 * buttons with tooltips, laid out for a fixed virtual resolution and fitted into a centred 4:3
 * area of the real screen. A custom cursor is drawn as a window that follows the mouse. Clicking a
 * scenario stores its 1-based number in the static wybrany_scenariusz and starts a coroutine that
 * unloads unused assets and then loads level_scenariusze. The back button does the same but loads
 * level_powrot. ScaleGUI runs in Awake and in every Update, and OnGUI builds its GUI matrix from
 * the sizes and offsets it leaves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WyborScenariusza : MonoBehaviour {

	public GUIStyle CursorNormal; 
	public GUIStyle CursorPressed;
	public int CursorScale = 50;
	public GUIStyle GroundStyle;
	public GUISkin guiSkin;
	public float HorisontalResolution;
	public float VerticalResolution;
	//zmienne z kursorem
	
	public Texture2D Tlo; //zmienne dla tła
	public Vector2 TloOffset = new Vector2 (0,0);
	/// <summary>
	/// OnGUI indexes entries 0 to 5 here and in tooltipsText, so both arrays need at least six
	/// elements.
	/// </summary>
	public Vector2[] Buttony_offset; //zmienne dla przycisków
	public Vector2 Buttony_rozmiar;
	public int level_scenariusze; // zmienna dla scnerniuszy
	[System.NonSerialized]
	public static int wybrany_scenariusz;
	public Texture2D test;
	private string tooltip;
	public string[] tooltipsText;
	public Vector2 tooltipSize;
	public Vector2 tooltipOffset;
	public float mouse_x;
	public float mouse_y;

	public Vector2 PowrotOffset; //zmienne dla przycisku powrotu 
	public int level_powrot;
	private bool zwalnianie;

	private float screenWidth;
	private float screenHeight;
	private float targetRatio = 4.0f / 3.0f;
	private float currentRatio;
	private float scaleRatio;
	private float guiOffsetX;
	private float guiOffsetY;

	public void  Awake (){
		Screen.showCursor = false;
		
		ScaleGUI ();
	}

	// Use this for initialization
	public void  Start (){		
		wybrany_scenariusz = 0;
	}
	
	public void  OnGUI (){
		GUI.skin = guiSkin;
		// Maps the HorisontalResolution x VerticalResolution layout onto the 4:3 area from
		// ScaleGUI. For example, a width of 1440 with HorisontalResolution 1024 scales x by about
		// 1.41.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (guiOffsetX, guiOffsetY, 0), Quaternion.identity, 
		                            new Vector3 (screenWidth / HorisontalResolution, screenHeight / VerticalResolution, 1));

		// Window 500 sits 1 pixel below and right of the mouse. It is brought to front so the
		// cursor stays above the buttons, and WindowLoop draws its content.
		GUI.Window(500,new Rect(Event.current.mousePosition.x+1, Event.current.mousePosition.y+1, CursorScale, CursorScale),WindowLoop,"",GroundStyle);
		GUI.BringWindowToFront(500);
		
		
		
		
		GUI.Label(new Rect (TloOffset.x,TloOffset.y,1024, 768), Tlo);
		
		if(GUI.Button(new Rect (PowrotOffset.x,PowrotOffset.y,91,91), "", "Powrot")) {
			if(!zwalnianie) StartCoroutine(ZwalnianiePamieciPowrot());
		}
		
		
		
		if(GUI.Button(new Rect (Buttony_offset[0].x,Buttony_offset[0].y,Buttony_rozmiar.x,Buttony_rozmiar.y), new GUIContent("", tooltipsText[0]), "Scenariusz1")) {
			wybrany_scenariusz = 1;
			if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());}
		
		if(GUI.Button(new Rect (Buttony_offset[1].x,Buttony_offset[1].y,Buttony_rozmiar.x,Buttony_rozmiar.y), new GUIContent("", tooltipsText[1]), "Scenariusz2")) {
			wybrany_scenariusz = 2;
			if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		
		if(GUI.Button(new Rect (Buttony_offset[2].x,Buttony_offset[2].y,Buttony_rozmiar.x,Buttony_rozmiar.y),new GUIContent("", tooltipsText[2]), "Scenariusz3")) {
			wybrany_scenariusz = 3;
			if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		
		
		if(GUI.Button(new Rect (Buttony_offset[3].x,Buttony_offset[3].y,Buttony_rozmiar.x,Buttony_rozmiar.y),new GUIContent("", tooltipsText[3]), "Scenariusz4")) {
			wybrany_scenariusz = 4;
			if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		
		if(GUI.Button(new Rect (Buttony_offset[4].x,Buttony_offset[4].y,Buttony_rozmiar.x,Buttony_rozmiar.y),new GUIContent("", tooltipsText[4]), "Scenariusz5")) {
			wybrany_scenariusz = 5;
			if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		
		if(GUI.Button(new Rect (Buttony_offset[5].x,Buttony_offset[5].y,Buttony_rozmiar.x,Buttony_rozmiar.y), new GUIContent("", tooltipsText[5]), "Scenariusz6")) {
			wybrany_scenariusz = 6;
			if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}	
		
		// GUI.tooltip holds the text of the scenario button under the mouse, or is empty when
		// there is none.
		GUI.Label(new Rect (tooltipOffset.x, tooltipOffset.y, tooltipSize.x, tooltipSize.y), GUI.tooltip,"wyborTooltip");
	}
	
	// Update is called once per frame
	public void  Update (){
		ScaleGUI ();
	}
	
	public void  WindowLoop ( int ID  ){
		
		// Polls the left button through Input rather than the GUI event, to pick the pressed or
		// normal cursor style.
		if  (Input.GetMouseButton(0)) 
		{
			
			GUI.Label(new Rect(0, 0, CursorScale, CursorScale),"",CursorPressed);
		}
		else
		{ 
			GUI.Label(new Rect(0, 0, CursorScale, CursorScale),"",CursorNormal);
		}
		
		
	}
	
	public IEnumerator ZwalnianiePamieciPowrot (){
		
		// Once set, OnGUI starts no further coroutine. The flag is never cleared because the scene
		// is about to be replaced.
		zwalnianie = true;
		
		AsyncOperation async = Resources.UnloadUnusedAssets();
		// LoadLevel runs only after the unload has finished.
		yield return async;
		
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel(level_powrot); 
	}
	
	public IEnumerator ZwalnianiePamieciDalej (){
		
		zwalnianie = true;
		
		AsyncOperation async = Resources.UnloadUnusedAssets();
		yield return async;
		
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel(level_scenariusze); 
	}

	public void  ScaleGUI (){ 
		screenWidth = Screen.width;
		screenHeight = Screen.height;

		currentRatio = screenWidth / screenHeight;
		scaleRatio = targetRatio / currentRatio;
		// Outside the 4:3 band the width, or on a narrower screen the height, is cut to 4:3 and
		// centred; for example, 1920x1080 gives ratio 1.78, width 1440 and offset 240.
		if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
		{
			screenWidth *= Mathf.Min (scaleRatio, 1.0f);
			// On a narrower screen, such as 1280x1024 (ratio 1.25, scaleRatio about 1.067), the
			// width stays at 1280 and the height becomes 960, giving guiOffsetY 32.
			screenHeight /= Mathf.Max (scaleRatio, 1.0f);
			guiOffsetX = (Screen.width - screenWidth) / 2;
			guiOffsetY = (Screen.height - screenHeight) / 2;
		}
		else guiOffsetX = guiOffsetY = 0;
	}
}
