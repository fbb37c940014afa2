/*
 * Shows a game-over panel with a menu button once the static gameOver flag is raised. Update turns
 * the flag into a display that appears one second later. While the panel is shown, OnGUI holds
 * menuEsq.paused true, keeps a congratulations sound playing and plays a hover sound for the
 * button.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class puzzleGameOver : MonoBehaviour
{
     public GUISkin skinGUI;

     public float nativeVerticalResolution = 1200;

     public Texture2D backgroundPic;

     public static bool gameOver = false;

     public bool displayGameOver;

     public AudioClip[] sounds;

     public string lastTooltip_before = "";
     public string lastTooltip = "";
     public GameObject congratsSound;

     public void Start ()
     {
 		gameOver = false;
     }
     
     public IEnumerator enableGameOver()
     {
     	yield return new WaitForSeconds(1.0f);
     	displayGameOver = true;
     }

     public void Update () 
     {
 	    if (gameOver == true)
     	{
     		StartCoroutine(enableGameOver());
     		// Clearing the flag right away keeps later frames from starting more delay coroutines.
     		gameOver = false;
     	}

		// Every frame without the panel releases the pause, so the pause set in OnGUI lasts only
		// while the panel is displayed.
		if(displayGameOver == false)
 			menuEsq.paused = false;
     }

     public void OnGUI ()
	{
		GUI.skin = skinGUI;	
		// Scales GUI coordinates by screen height over nativeVerticalResolution, so the fixed
		// button rectangle is laid out for a 1200-pixel-tall screen; at 600 pixels it is drawn at
		// half size.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));

		if(displayGameOver)
 		{
 			menuEsq.paused = true; 
 			
 			if(congratsSound.audio.isPlaying == false)
 				congratsSound.audio.Play();

            GUI.DrawTexture(new Rect(Screen.width / 2 - backgroundPic.width / 2, Screen.height / 2 - backgroundPic.height / 2, backgroundPic.width * 2, backgroundPic.height * 2), backgroundPic);
            
			if (GUI.Button (new Rect (675.75f, 705, 247.5f, 150), new GUIContent("","Menu"), "menu"))
			{
				// Loads the FreePlay scene only when finishTheGame is false and free mode is on;
				// every other case loads scene 0.
				if(ParentsControlTime.finishTheGame == false)
 					if( ParentsControlTime.freeModeOn)
						Application.LoadLevel("FreePlay");
					else
						Application.LoadLevel(0);
				else
					Application.LoadLevel(0); 

				menuEsq.paused = false;
				displayGameOver = false;       
	    	}

			lastTooltip_before = GUI.tooltip;

			// Comparing against lastTooltip during Repaint plays the hover sound once when the
			// pointer moves onto the button, not on every repaint while it stays there.
			if(Event.current.type == EventType.Repaint && GUI.tooltip != lastTooltip)
			{
			    lastTooltip = GUI.tooltip;
			    if(GUI.tooltip == "Menu")
			    {
			    	audio.clip = sounds[0];
			    	if(audio.isPlaying == false)
			    		audio.Play();
			    }
			}
		}
     }
}
