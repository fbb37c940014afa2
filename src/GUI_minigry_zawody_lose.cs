/*
 * Shows a minigame's lose screen and, when its exit button is released, loads another scene.
 * ScaleGUI runs on Awake and every Update. It fits a 4:3 area inside the screen and stores that
 * area's size and centring offsets, which OnGUI turns into a GUI matrix. While show is true, OnGUI
 * draws the background, the lose image and the exit button. A left-button release on that button
 * saves data through the object named Czas and starts ZwalnianiePamieciPowrot, which frees unused
 * assets before loading the target scene. SetLose goes through StartData, which hides the Esc menu
 * object and enables the mouse.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class GUI_minigry_zawody_lose : MonoBehaviour {
	
	public minigry minigra;
	
	public GUISkin guiSkin;
	public Texture2D guiTlo;
	public float HorizontalResolution;
	public float VerticalResolution;
		
	public Texture2D loseTexture;
	public Vector2 loseTextureOffset;
	public Vector2 loseTextureSize;
	
	public Vector2 wyjscieOffset;		
	public Vector2 wyjscieSize;
	
	public Vector2 sprobojPonownieOffset;		
	public Vector2 sprobojPonownieSize;
	
	public int centrumRozrywkiNumerSceny;
	public int[] farmaNumerSceny;
	public int minigraNumerSceny;
	
	public GameObject menuEscLink;
	
	public bool show = false;
	public bool hideSprobojPonownie = false;

	private bool zwalnianie = false;
	
	private float screenWidth;
	private float screenHeight;
	private float targetRatio = 4.0f/3.0f;
	private float currentRatio;
	private float scaleRatio;
	private float guiOffsetX;
	private float guiOffsetY;
	
	public void Awake(){
		show = true;
		ScaleGUI();
	}
	
	void OnGUI(){
		// Scaling maps the HorizontalResolution by VerticalResolution design space onto the fitted
		// area, and the translation centres that area, so every Rect below is given in design
		// units.
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3((screenWidth)/HorizontalResolution, screenHeight/VerticalResolution, 1));
		GUI.skin = guiSkin;
		
		if(show){
		
		GUI.Label(new Rect(0,-4,1024,768), guiTlo);
		
		GUI.Label(new Rect(loseTextureOffset.x, loseTextureOffset.y,
		    		       loseTextureSize.x, loseTextureSize.y), loseTexture);
		    
		   if(GUI.Button(new Rect(wyjscieOffset.x, wyjscieOffset.y,
		    	              wyjscieSize.x, wyjscieSize.y), string.Empty, "wyjscie"))
		   		{
		   			if(Input.GetMouseButtonUp(0))
			   		{
				   		GameObject.Find("Czas").SendMessage("ZapiszDane");
				   		if(!LocationController.konkurs)
				   			LocationController.minigra = true;
				   		// The coroutine sets zwalnianie and nothing here clears it, so repeated
				   		// clicks before the scene changes start only one load.
				   		if(!zwalnianie)
		   			StartCoroutine(ZwalnianiePamieciPowrot());
					}
		   		}
		}    		
	}
	
	void Update(){
		ScaleGUI();
	}
	
	public void StartData() {
		menuEscLink.active = false;
		mouseMenu.enableMouse = true;
		show = true;
	}
	
	public void SetLose() {
		StartData();
	}
	
	public IEnumerator ZwalnianiePamieciPowrot()
	{
		zwalnianie = true;
		// Waiting on the unload operation means unused assets are released before LoadLevel runs.
		AsyncOperation async = Resources.UnloadUnusedAssets();
		      yield return async;
		      Debug.Log("Moje zwalnianie pamieci");
		// During a contest the scene is chosen from lastLocation; for the farm it is read from
		// farmaNumerSceny at index CzasController.rodzajFarmy, which must lie within that array.
		// Outside a contest the centrumRozrywkiNumerSceny scene is loaded.
		if(LocationController.konkurs)
		{
		if(LocationController.lastLocation == "miasto")
		{
			LocationController.lastLocation = "default";  //NIE USUŃ!
			Application.LoadLevel(11);
		}
		else if(LocationController.lastLocation == "park")
		{
			LocationController.lastLocation = "default";  //NIE USUŃ!
			Application.LoadLevel(12);
		}
		else if(LocationController.lastLocation == "staw")
		{
			LocationController.lastLocation = "default";  //NIE USUŃ!
			Application.LoadLevel(13);
		}
		else if(LocationController.lastLocation == "las")
		{
			LocationController.lastLocation = "default";  //NIE USUŃ!
			Application.LoadLevel(14);
		}
		else if(LocationController.lastLocation == "centrumRozrywki")
		{
			LocationController.lastLocation = "default";  //NIE USUŃ!
			Application.LoadLevel(15);
		}
		else if(LocationController.lastLocation == "farma")
		{
			LocationController.lastLocation = "default";  //NIE USUŃ!
			Application.LoadLevel(farmaNumerSceny[CzasController.rodzajFarmy]);
		}
		}
		else
		{
		LocationController.lastLocation = "default";  //NIE USUŃ!
		Application.LoadLevel(centrumRozrywkiNumerSceny);
		}
	}
	
	public IEnumerator ZwalnianiePamieciDalej()
	{
		  zwalnianie = true;
		  AsyncOperation async = Resources.UnloadUnusedAssets();
		      yield return async;
		      Debug.Log("Moje zwalnianie pamieci");
		      Application.LoadLevel(minigraNumerSceny);
	}
	
	public void ScaleGUI(){
	    screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;  
        // Screens already near 4:3 keep the full width with no offset.
        if (currentRatio >= 1.33f && currentRatio <= 1.34f) {
            guiOffsetX = guiOffsetY = 0;
        }
        else {
            // Example: a 1920x1080 screen gives a ratio of 1.78 and scaleRatio 0.75, so the width
            // becomes 1440, the height stays 1080 and guiOffsetX is 240. A 1024x1024 screen gives
            // scaleRatio 1.33, so the height becomes 768 and guiOffsetY is 128.
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2;
            guiOffsetY = (Screen.height - screenHeight) / 2;
        }
	}
	

}
