/*
 * Runs the pause menu. Update toggles pause on the Pause button or after a MenuTrue request,
 * setting Time.timeScale to 0 and enabling mouseMenu, and OnGUI draws the menu only while paused.
 * One button resumes; the other saves through the Czas object and starts ZwalnianiePamieci, which
 * unloads unused assets and then loads a scene chosen from LocationController state. ScaleGUI runs
 * every frame so the 1024x768 layout stays letterboxed at 4:3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MenuEsc : MonoBehaviour
{
	public GUISkin guiSkin;

	public Texture2D tloTexture;

	public Vector2 tloOffset;

	public Vector2 tloSize;

	public Vector2 gramDalejOffset;

	public Vector2 gramDalejSize;

	public Vector2 powrotOffset;

	public Vector2 powrotSize;

	/// <summary>
	/// Virtual layout size in which all offsets and sizes are authored; the GUI matrix scales it to
	/// the letterboxed screen area.
	/// </summary>
	private float HorizontalResolution = 1024f;

	private float VerticalResolution = 768f;

	/// <summary>
	/// Indexed by CzasController.rodzajFarmy when the return target is farma.
	/// </summary>
	public int[] farmaNumerSceny;

	public int miastoNumerSceny;

	public int parkNumerSceny;

	public int stawNumerSceny;

	public int lasNumerSceny;

	public int centrumRozrywkiNumerSceny;

	public int menuWyscigiNumerSceny;

	public bool wyscigi;

	public bool wyscigiMulti;

	public bool balansowanieMulti;

	public bool pause;

	/// <summary>
	/// Set by MenuTrue and consumed by Update as though the Pause button had been pressed.
	/// </summary>
	public bool menu;

	/// <summary>
	/// Latched when the unload coroutine starts, so further clicks on the return button do not
	/// start it again.
	/// </summary>
	private bool zwalnianie;

	private float screenWidth;

	private float screenHeight;

	private float targetRatio = 1.33333337f;

	private float currentRatio;

	private float scaleRatio;

	private float guiOffsetX;
	private float guiOffsetY;

	public virtual void Awake()
	{
		ScaleGUI();
	}

	public virtual void Update()
	{
		ScaleGUI();
		// Update keeps running while timeScale is 0, so the same button can also unpause.
		if ((Input.GetButtonDown("Pause") || menu) && !pause)
		{
			menu = false;
			Time.timeScale = 0f;
			pause = true;
			mouseMenu.enableMouse = true;
		}
		else if (Input.GetButtonDown("Pause") || menu)
		{
			pause = false;
			Time.timeScale = 1f;
			mouseMenu.enableMouse = false;
		}
	}

	public virtual void OnGUI()
	{
		// Maps authored 1024x768 coordinates onto the letterboxed area: it translates by the
		// offsets from ScaleGUI and scales by its width and height over the authored size.
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0f), Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1f));
		GUI.skin = guiSkin;
		if (pause)
		{
			GUI.Label(new Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTexture);
			// A press counts only on the frame in which the left mouse button is released.
			if (GUI.Button(new Rect(gramDalejOffset.x, gramDalejOffset.y, gramDalejSize.x, gramDalejSize.y), string.Empty, "gramDalej") && Input.GetMouseButtonUp(0))
			{
				pause = false;
				Time.timeScale = 1f;
			}
			if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y), string.Empty, "powrotDuzy") && Input.GetMouseButtonUp(0))
			{
				// Saves through ZapiszDane on the object named Czas, and resets timeScale because
				// it is global and would otherwise stay 0 in the next scene.
				GameObject.Find("Czas").SendMessage("ZapiszDane");
				Time.timeScale = 1f;
				mouseMenu.enableMouse = false;
				if (!zwalnianie)
				{
					StartCoroutine(ZwalnianiePamieci());
				}
			}
		}
	}

	public virtual bool GetPause()
	{
		return pause;
	}

	public virtual void MenuTrue()
	{
		menu = true;
	}

	public virtual IEnumerator ZwalnianiePamieci()
	{
		zwalnianie = true;
		// Waits for the unload to complete before choosing and loading a scene.
		AsyncOperation async = Resources.UnloadUnusedAssets();
		yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		// There are three branches: konkurs, then wyscigi, then neither. Each clears lastLocation
		// to default before loading; if lastLocation names none of the six locations, no scene
		// loads and zwalnianie stays true.
		if (LocationController.konkurs)
		{
			LocationController.konkurs = false;
			if (LocationController.lastLocation == "miasto")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(miastoNumerSceny);
			}
			else if (LocationController.lastLocation == "park")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(parkNumerSceny);
			}
			else if (LocationController.lastLocation == "staw")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(stawNumerSceny);
			}
			else if (LocationController.lastLocation == "las")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(lasNumerSceny);
			}
			else if (LocationController.lastLocation == "centrumRozrywki")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(centrumRozrywkiNumerSceny);
			}
			else if (LocationController.lastLocation == "farma")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(farmaNumerSceny[CzasController.rodzajFarmy]);
			}
		}
		else if (wyscigi)
		{
			// Without wyscigiMulti the target is always centrumRozrywkiNumerSceny, whatever
			// lastLocation holds; with it the saved location decides, and only the miasto branch
			// sets minigra.
			if (!wyscigiMulti)
			{
				LocationController.minigra = true;
				LocationController.lastLocation = "default";
				Application.LoadLevel(centrumRozrywkiNumerSceny);
			}
			else if (LocationController.lastLocation == "miasto")
			{
				LocationController.minigra = true;
				LocationController.lastLocation = "default";
				Application.LoadLevel(miastoNumerSceny);
			}
			else if (LocationController.lastLocation == "park")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(parkNumerSceny);
			}
			else if (LocationController.lastLocation == "staw")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(stawNumerSceny);
			}
			else if (LocationController.lastLocation == "las")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(lasNumerSceny);
			}
			else if (LocationController.lastLocation == "centrumRozrywki")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(centrumRozrywkiNumerSceny);
			}
			else if (LocationController.lastLocation == "farma")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(farmaNumerSceny[CzasController.rodzajFarmy]);
			}
		}
		else
		{
			// minigra is set whenever balansowanieMulti is false, and it is also set on the miasto
			// branch even when balansowanieMulti is true.
			if (!balansowanieMulti)
			{
				LocationController.minigra = true;
			}
			if (LocationController.lastLocation == "miasto")
			{
				LocationController.minigra = true;
				LocationController.lastLocation = "default";
				Application.LoadLevel(miastoNumerSceny);
			}
			else if (LocationController.lastLocation == "park")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(parkNumerSceny);
			}
			else if (LocationController.lastLocation == "staw")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(stawNumerSceny);
			}
			else if (LocationController.lastLocation == "las")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(lasNumerSceny);
			}
			else if (LocationController.lastLocation == "centrumRozrywki")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(centrumRozrywkiNumerSceny);
			}
			else if (LocationController.lastLocation == "farma")
			{
				LocationController.lastLocation = "default";
				Application.LoadLevel(farmaNumerSceny[CzasController.rodzajFarmy]);
			}
		}
	}

	/// <summary>
	/// Fits a centred 4:3 area into the screen. For 1920x1080 the ratio is 1.778 and scaleRatio
	/// 0.75, so the width becomes 1440, the height stays 1080 and the offsets are 240 and 0; the
	/// matrix then scales by 1.40625 both ways. For 1280x1024, scaleRatio is about 1.067, so the
	/// width stays 1280, the height becomes 960 and the vertical offset is 32.
	/// </summary>
	public virtual void ScaleGUI()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		currentRatio = screenWidth / screenHeight;
		scaleRatio = targetRatio / currentRatio;
		// Ratios from 1.33 to 1.34 already count as 4:3 and use the full screen with zero offsets.
		if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
		{
			screenWidth *= Mathf.Min(scaleRatio, 1.0f);
			screenHeight /= Mathf.Max(scaleRatio, 1.0f);
			guiOffsetX = (Screen.width - screenWidth) / 2f;
			guiOffsetY = (Screen.height - screenHeight) / 2f;
		}
		else guiOffsetX = guiOffsetY = 0;
	}
}
