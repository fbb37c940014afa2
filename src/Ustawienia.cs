/*
 * Shows a settings screen whose sliders edit music volume, effects volume and the integer wyglad,
 * writing all three to SettingsControllerScript static fields on every OnGUI pass. Awake hides the
 * system cursor, and a small GUI window that follows the mouse takes its place. The back button
 * unloads unused assets once and then loads level_menu. ScaleGUI letterboxes the
 * HorisontalResolution by VerticalResolution layout to 4:3 each frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Ustawienia : MonoBehaviour
{
	public GUIStyle CursorNormal;

	public GUIStyle CursorPressed;

	public int CursorScale = 50;

	public GUIStyle GroundStyle;

	public GUISkin guiSkin;

	public float HorisontalResolution;

	public float VerticalResolution;

	public Texture2D Tlo;

	public Vector2 TloOffset = new Vector2(0f, 0f);

	public Vector2 PowrotOffset;

	public int level_menu;

	private float MusicVolume;

	public Vector2 MusicVolume_offset;

	private float EfektyVolume;

	public Vector2 EfektyVolume_offset;

	/// <summary>
	/// Kept as an int from 0 to 2; the slider result is truncated, so 1.9 still gives 1 and 2 is
	/// reached only at the far right end.
	/// </summary>
	private int wyglad;

	public Vector2 wyglad_offset;

	public Vector2 mius_plus_ustawienia_size;

	public Vector2 minus_ustawienia_offset;

	public Vector2 plus_ustawienia_offset;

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
		Screen.showCursor = false;
		// Sliders start from the stored values, so opening this screen does not reset them.
		MusicVolume = SettingsControllerScript.soundVolume;
		EfektyVolume = SettingsControllerScript.effectsVolume;
		wyglad = (int)SettingsControllerScript.wyglad;
		ScaleGUI();
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0f), Quaternion.identity, new Vector3(screenWidth / HorisontalResolution, screenHeight / VerticalResolution, 1f));
		// Window 500 is drawn one unit below and to the right of the pointer and brought to the
		// front; WindowLoop picks the pressed or normal style from the left button state.
		GUI.Window(500, new Rect(Event.current.mousePosition.x + 1f, Event.current.mousePosition.y + 1f, (float)CursorScale, (float)CursorScale), WindowLoop, string.Empty, GroundStyle);
		GUI.BringWindowToFront(500);
		DrawTlo(TloOffset, Tlo);
		MusicVolume = GUI.HorizontalSlider(new Rect(MusicVolume_offset.x, MusicVolume_offset.y, 350f, 100f), MusicVolume, 0f, 100f);
		EfektyVolume = GUI.HorizontalSlider(new Rect(EfektyVolume_offset.x, EfektyVolume_offset.y, 350f, 100f), EfektyVolume, 0f, 100f);
		wyglad = (int)GUI.HorizontalSlider(new Rect(wyglad_offset.x, wyglad_offset.y, 350f, 100f), wyglad, 0f, 2f);
		// These are written on every pass, so a slider change applies at once; the minus and plus
		// buttons below change wyglad after this write, so their step reaches
		// SettingsControllerScript on the next pass.
		SettingsControllerScript.soundVolume = MusicVolume;
		SettingsControllerScript.effectsVolume = EfektyVolume;
		SettingsControllerScript.wyglad = wyglad;
		// Minus appears only above 0 and plus only below 2, which keeps wyglad within 0 to 2. Both
		// buttons are squares sized by mius_plus_ustawienia_size.x and act only on the frame the
		// left button is released.
		if (wyglad > 0 && GUI.Button(new Rect(minus_ustawienia_offset.x, minus_ustawienia_offset.y, mius_plus_ustawienia_size.x, mius_plus_ustawienia_size.x), string.Empty, "ustawieniaMinus") && Input.GetMouseButtonUp(0))
		{
			wyglad--;
		}
		if (wyglad < 2 && GUI.Button(new Rect(plus_ustawienia_offset.x, plus_ustawienia_offset.y, mius_plus_ustawienia_size.x, mius_plus_ustawienia_size.x), string.Empty, "ustawieniaPlus") && Input.GetMouseButtonUp(0))
		{
			wyglad++;
		}
		// zwalnianie stops repeated clicks from starting the coroutine a second time.
		if (GUI.Button(new Rect(PowrotOffset.x, PowrotOffset.y, 91f, 91f), string.Empty, "Powrot") && !zwalnianie)
		{
			StartCoroutine(ZwalnianiePamieci());
		}
	}

	public virtual void Update()
	{
		ScaleGUI();
	}

	public virtual void WindowLoop(int ID)
	{
		if (Input.GetMouseButton(0))
		{
			GUI.Label(new Rect(0f, 0f, (float)CursorScale, (float)CursorScale), string.Empty, CursorPressed);
		}
		else
		{
			GUI.Label(new Rect(0f, 0f, (float)CursorScale, (float)CursorScale), string.Empty, CursorNormal);
		}
	}

	public virtual void DrawTlo(Vector2 pos, Texture2D image)
	{
		// Draws the image at a fixed 1024x768 in layout units from pos.
		GUI.Label(new Rect(pos.x, pos.y, 1024f, 768f), image);
	}

	public virtual IEnumerator ZwalnianiePamieci()
	{
		zwalnianie = true;
		AsyncOperation async = Resources.UnloadUnusedAssets();
		yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel(level_menu);
	}

	/// <summary>
	/// Keeps a centred 4:3 area: for example, 1920x1080 gives a 1440x1080 area offset 240 pixels
	/// horizontally, while ratios within 1.33 to 1.34 use the full screen.
	/// </summary>
	public virtual void ScaleGUI()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		currentRatio = screenWidth / screenHeight;
		scaleRatio = targetRatio / currentRatio;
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
