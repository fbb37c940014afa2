/*
 * Pauses the game once Time.time reaches the shared timeDefined limit and draws a warning picture
 * with an OK button. Pressing OK sets finishTheGame, which stops Update from pausing again, clears
 * the warning and restores normal time.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
public class ParentsControlTime : MonoBehaviour
{
	[NonSerialized] public static float timeDefined;
	[NonSerialized] public static Boolean displayWarning = false;
	[NonSerialized] public static Boolean finishTheGame = false;
	[NonSerialized] public static Boolean freeModeOn = false;
	public GUISkin skinGUI;
	public float nativeVerticalResolution;
	public Texture2D backgroundPic;
	public float proportion;
	
	
	public ParentsControlTime()
	{
		nativeVerticalResolution = 1200;
		proportion = 2;
	}
	

	public virtual void Update()
	{
		if (timeDefined <= Time.time && !finishTheGame)
		{
			displayWarning = true;
			Time.timeScale = 0;
		}
	}
	
	
	
	public virtual void OnGUI()
	{
		GUI.skin = skinGUI;
		
		// The GUI is scaled by screen height over nativeVerticalResolution, so on a screen 600
		// pixels high with the default 1200 everything is drawn at half size.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));

		if (displayWarning)	
		{
			Time.timeScale = 0;
			
			GUI.DrawTexture(new Rect(Screen.width/2-backgroundPic.width/2,Screen.height/2-backgroundPic.height/2,backgroundPic.width*proportion,backgroundPic.height*proportion),backgroundPic);	
			
			if (GUI.Button(new Rect(Screen.width/2+110,700,330,200), "OK"))
			{
				finishTheGame = true;
				displayWarning = false;
				Time.timeScale = 1;
			}
		}
	}
}
