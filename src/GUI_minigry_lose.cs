/*
 * Shows a loss screen for a finished minigame and sends the player on from it. ScaleGUI runs in
 * Awake and in every Update, fitting a 4:3 area into the screen and centring it; OnGUI turns that
 * size and offset into the GUI matrix. SetLose makes the screen visible. The exit button sends
 * ZapiszDane to the Czas object and starts ZwalnianiePamieci, which unloads unused assets and then
 * loads a scene chosen from LocationController state. The retry button reloads the memory or
 * ball-balancing scene.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class GUI_minigry_lose : MonoBehaviour
{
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
	public int memoryNumerSceny;
	public int balansowanieNumerSceny;

	public GameObject menuEscLink;
	public bool show;


	/// <summary>
	/// Set when the unload coroutine starts so repeated clicks cannot start it again; nothing here
	/// clears it.
	/// </summary>
	private bool zwalnianie;
	private float screenWidth;
	private float screenHeight;
	private float targetRatio = 4.0f / 3.0f;
	private float currentRatio;
	private float scaleRatio;
	private float guiOffsetX;
	private float guiOffsetY;

	public virtual void Awake()
	{
		show = false;
		ScaleGUI();
	}

	public virtual void OnGUI()
	{
		// The scale maps the HorizontalResolution by VerticalResolution layout onto the fitted
		// area, and the translation centres it.
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0),
			Quaternion.identity,
			new Vector3(screenWidth/HorizontalResolution, screenHeight/VerticalResolution, 1));

		GUI.skin = guiSkin;

		if (show)
		{
			GUI.Label(new Rect(0, -4, 1024, 768), guiTlo);
			GUI.Label(
				new Rect(loseTextureOffset.x, loseTextureOffset.y,
					loseTextureSize.x, loseTextureSize.y), loseTexture);

			if (GUI.Button(new Rect(wyjscieOffset.x, wyjscieOffset.y,
				wyjscieSize.x, wyjscieSize.y), string.Empty, "wyjscie"))
			{
				// Acts only if the left mouse button was released this frame, not on every event
				// that makes the button report a click.
				if (Input.GetMouseButtonUp(0))
				{
					GameObject.Find("Czas").SendMessage("ZapiszDane");
					if (!zwalnianie) StartCoroutine(ZwalnianiePamieci());
				}
			}

			if (GUI.Button(new Rect(sprobojPonownieOffset.x, sprobojPonownieOffset.y,
				sprobojPonownieSize.x, sprobojPonownieSize.y), string.Empty, "sprobojPonownie"))
			{
				if (Input.GetMouseButtonUp(0))
				{
					// For any other minigame value, retry does nothing.
					if (minigra == minigry.memory)
					{
						GameObject.Find("Czas").SendMessage("ZapiszDane");
						GameObject.Find("__Main Camera").SendMessage("reset");
						Application.LoadLevel(memoryNumerSceny);
					}
					else if (minigra == minigry.balansowanieNaPilce)
					{
						GameObject.Find("Czas").SendMessage("ZapiszDane");
						Application.LoadLevel(balansowanieNumerSceny);
					}
				}
			}
		}
	}

	public virtual void Update()
	{
		ScaleGUI();
	}

	public virtual void StartData()
	{
		// Hides menuEscLink and turns on mouseMenu.enableMouse while the loss screen is shown.
		menuEscLink.active = false;
		mouseMenu.enableMouse = true;
		show = true;
	}

	public virtual void SetLose()
	{
		StartData();
	}

	public virtual IEnumerator ZwalnianiePamieci()
	{
		zwalnianie = true;
		AsyncOperation async = Resources.UnloadUnusedAssets();
		yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		// In konkurs mode, lastLocation picks the scene and is reset to "default". An unmatched
		// value loads nothing. For farma, CzasController.rodzajFarmy indexes farmaNumerSceny.
		if (LocationController.konkurs)
		{
			if (LocationController.lastLocation == "miasto")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(11);
			}
			else if (LocationController.lastLocation == "park")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(12);
			}
			else if (LocationController.lastLocation == "staw")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(13);
			}
			else if (LocationController.lastLocation == "las")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(14);
			}
			else if (LocationController.lastLocation == "centrumRozrywki")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(15);
			}
			else if (LocationController.lastLocation == "farma")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(farmaNumerSceny[CzasController.rodzajFarmy]);
			}
		}
		else
		{
			// Otherwise sets LocationController.minigra and loads centrumRozrywkiNumerSceny.
			LocationController.minigra = true;
			LocationController.lastLocation = "default";
			Application.LoadLevel(centrumRozrywkiNumerSceny);
		}
	}

	public virtual void ScaleGUI()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		currentRatio = screenWidth/screenHeight;
		scaleRatio = targetRatio/currentRatio;
		// Ratios from 1.33 to 1.34 count as 4:3 and use the full screen. At 1920x1080 the ratio is
		// 1.778 and scaleRatio is 0.75, so the width becomes 1440 with guiOffsetX 240. At
		// 1280x1024, scaleRatio is 1.0667, so the height becomes 960 with guiOffsetY 32.
		if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
		{
			screenWidth *= Mathf.Min(scaleRatio, 1.0f);
			screenHeight /= Mathf.Max(scaleRatio, 1.0f);
			guiOffsetX = (Screen.width - screenWidth)/2.0f;
			guiOffsetY = (Screen.height - screenHeight)/2.0f;
		}
		else guiOffsetX = guiOffsetY = 0;
	}
}
