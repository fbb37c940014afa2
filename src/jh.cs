/*
 * Plays a sequence of comic pages, each fading in from black over one second, held for its
 * timeComics entry, then fading to black over one second; afterwards it shows a loading screen
 * whose bar fills over three seconds before setting LoadMainMenu.loadMainMenu. Start times the
 * fades and raises cB or changeComic, and Update consumes those flags by resetting timeLerp and cA
 * or advancing com.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class jh : MonoBehaviour
{
	public Vector2 resolution = new Vector2(1024, 768);
	public Vector2 posComics = new Vector2(0, 0);
	public Texture2D loading;
	public Texture2D loadingBar;
	public Texture[] comics;
	public float[] timeComics;
	public int level;
	
	private Color colorBack;

	public void Awake()
	{
		Time.timeScale = 1;
		display = comics[0];
		colorBack = Color.white;
		fLerp = 0;
		com = 0;
		timeLerp = Time.time;
		
		Screen.showCursor = false;
	}
	
	public IEnumerator Start()
	{
		while(com < comics.Length)
		{
			// Seconds since timeLerp; with the divisor of 1 each fade lasts one second, so 0.5 s
			// after a reset is halfway.
			fLerp = (Time.time - timeLerp)/1;
			
			if(fLerp <= 1 && cA == false)
			{
				colorBack = Color.Lerp(Color.black, Color.white, fLerp);
			}
			else
			{
				if(cA == false)
				{
					// timeComics needs an entry for every comic, read at the same index as com.
					yield return new WaitForSeconds(timeComics[com]);
					
					cB = true;
				}
			}
			
			if(fLerp <= 1 && cA == true)
			{
				colorBack = Color.Lerp(Color.white, Color.black, fLerp);
			}
			else
			{
				if(cA == true)
				{
					changeComic = true;
				}
			}
			
			yield return null;
		}
	}
	
	public void OnGUI()
	{
		GUI.color = colorBack;
		// Scales the fixed 1024x768 layout to the screen; at 2048x1536 every rect is drawn twice
		// as large.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(Screen.width/resolution.x, Screen.height/resolution.y, 1));

		GUI.DrawTexture(new Rect(posComics.x, posComics.y, 1024, 768), (Texture)display);
		GUI.DrawTexture(new Rect(154.6087f,646.4853f,sizeX * 675,60), loadingBar);
	}
	
	public IEnumerator IncreaseBar()
	{
		fLerp = 0;
		
		while(fLerp <= 1)
		{
			// timeLerp still holds the time of the last comic change, so the bar fills over three
			// seconds counted from then.
			fLerp = (Time.time - timeLerp)/3;
			sizeX = Mathf.Lerp(0, 1, fLerp);
			yield return null;
		}
		
		if(fLerp >= 1)
		{
			StopCoroutine("IncreaseBar");
			LoadMainMenu.loadMainMenu = true;
		}
	}
	
	public void Update()
	{
		if(com < comics.Length)
		{
			if(changeComic == true)
			{
				com += 1;
				display = comics[System.Math.Min(com, comics.Length - 1)];
				timeLerp = Time.time;
				cA = false;
				changeComic = false;
			}
	
			if(cB == true)
			{
				timeLerp = Time.time;
				cA = true;
				cB = false;
			}
		}
		else
		{
			display = loading;
			StartCoroutine("IncreaseBar");
			colorBack = Color.white;
		}
		
		//playGameNameSound
		if(com == 2 && gameNameSound == false && audio.isPlaying == false)
		{
			audio.Play();
			// Keeps the sound to one play while the third comic (com 2) shows.
			gameNameSound = true;
		}
	}
	
	public object display;
	private int com;
	private float fLerp;
	private bool changeComic;
	private float timeLerp;
	private Color colorA;
	private Color colorB;
	private bool cA;
	private bool cB;
	private bool gameNameSound;
	private float sizeX;
}
