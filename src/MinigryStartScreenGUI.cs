/*
 * Shows the start screen for a minigame, with a background picked from the current game type and
 * from whether LocationController.konkurs is set, plus two buttons. The "graj" button in konkurs
 * mode sets gralKonkurs to 1 and writes it into the profile file read in Awake. It then starts a
 * coroutine that unloads unused assets and loads the game's scene. The "powrot" button runs a
 * similar coroutine that loads a location scene instead. ScaleGUI runs in Awake and in each Update
 * so the OnGUI matrix fits a fixed layout into a centered 4:3 area, and the zwalnianie flag blocks
 * a second coroutine once one has begun.
 */
using System.Collections;
using System;

[Serializable]
public class MinigryStartScreenGUI : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin guiSkin;
    public UnityEngine.Texture2D[] tloTextures;
    public UnityEngine.Vector2 tloOffset;
    public UnityEngine.Vector2 tloSize;
    public UnityEngine.Vector2 grajOffset;
    public UnityEngine.Vector2 grajSize;
    public UnityEngine.Vector2 powrotOffset;
    public UnityEngine.Vector2 powrotSize;
    /// <summary>
    /// The GUI matrix divides the fitted screen size by these, so every offset and size field above
    /// is in units of this layout.
    /// </summary>
    public float HorizontalResolution;
    public float VerticalResolution;
    public int memoryNumerSceny;
    public int puzzleNumerSceny;
    public int strzelnicaNumerSceny;
    public int wyscigiNumerSceny;
    public int balansowanieNumerSceny;
    /// <summary>
    /// Indexed by CzasController.rodzajFarmy when returning to "farma" in konkurs mode.
    /// </summary>
    public int[] farmaNumerSceny;
    public int miastoNumerSceny;
    public int parkNumerSceny;
    public int stawNumerSceny;
    public int lasNumerSceny;
    public int centrumRozrywkiNumerSceny;
    /// <summary>
    /// Set when either scene-change coroutine starts and never cleared in this class, so after that
    /// both buttons do nothing.
    /// </summary>
    private bool zwalnianie;
    private float screenWidth;
    private float screenHeight;
    /// <summary>
    /// 4:3 as a float; ScaleGUI fits the GUI area to this ratio.
    /// </summary>
    private float targetRatio = 1.3333334f;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;
    /// <summary>
    /// One slot per profile, indexed by MENU.grany_profil minus one; only that slot is filled, in
    /// Awake.
    /// </summary>
    private GameContainer[] profilData;
    private int aktywnyKucyk;
    /// <summary>
    /// Static, so the value outlives this screen; it is read from and written back to whichever
    /// GralKonkurs field aktywnyKucyk selects.
    /// </summary>
    [NonSerialized]
    public static int gralKonkurs;

    public MinigryStartScreenGUI()
    {
        // Six slots map profile numbers 1 to 6 onto indexes 0 to 5; a larger profile number throws
        // in Awake.
        profilData = new GameContainer[6];
    }

    public virtual void Awake()
    {
        // Runs before the first OnGUI so the matrix fields are already set in the first frame.
        ScaleGUI();
        // Zero means no profile: nothing loads and gralKonkurs keeps whatever static value it had.
        if (MENU.grany_profil != 0)
        {
            profilData[MENU.grany_profil - 1] = GameContainer.Load(System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
            // aktywnyKucyk 0, 1 and 2 select GralKonkurs, GralKonkurs2 and GralKonkurs3 of
            // Kucyki[0]; any other value leaves gralKonkurs unchanged.
            aktywnyKucyk = profilData[MENU.grany_profil - 1].Kucyki[0].AktywnyKucyk;
            if (aktywnyKucyk == 0)
                gralKonkurs = profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs;
            else if (aktywnyKucyk == 1)
                gralKonkurs = profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs2;
            else if (aktywnyKucyk == 2)
                gralKonkurs = profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs3;
        }
    }

    public virtual void Start()
    {
        // Switches mouseMenu to drawing its cursor texture instead of the crosshair.
        mouseMenu.enableMouse = true;
    }

    public virtual void OnGUI()
    {
        // Example: at 1920x1080 with a 1024x768 layout, ScaleGUI gives 1440x1080 at offset 240, so
        // both axes scale by 1.40625.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(guiOffsetX, guiOffsetY, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1));
        UnityEngine.GUI.skin = guiSkin;
        // Textures 0 to 4 serve normal mode and 5 to 9 serve konkurs mode, in the same game order,
        // so konkurs needs at least ten entries; an unmatched rodzajGry draws no background.
        if (!LocationController.konkurs)
        {
            if (LocationController.rodzajGry == gry.balansowanie)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[0]);
            else if (LocationController.rodzajGry == gry.strzelnica)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[1]);
            else if (LocationController.rodzajGry == gry.memory)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[2]);
            else if (LocationController.rodzajGry == gry.puzzle)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[3]);
            else if (LocationController.rodzajGry == gry.wyscigi)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[4]);
        }
        else
        {
            if (LocationController.rodzajGry == gry.balansowanie)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[5]);
            else if (LocationController.rodzajGry == gry.strzelnica)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[6]);
            else if (LocationController.rodzajGry == gry.memory)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[7]);
            else if (LocationController.rodzajGry == gry.puzzle)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[8]);
            else if (LocationController.rodzajGry == gry.wyscigi)
                UnityEngine.GUI.Label(new UnityEngine.Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[9]);
        }
        // A press counts only when GUI.Button reports it and Input also reports the left button
        // released in this frame.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(grajOffset.x, grajOffset.y, grajSize.x, grajSize.y), "", "graj") && UnityEngine.Input.GetMouseButtonUp(0))
        {
            if (LocationController.konkurs)
            {
                // Saved before the coroutine starts, so the profile file records the entry even
                // though the scene then changes.
                gralKonkurs = 1;
                ZapiszDane();
            }
            if (!zwalnianie)
                StartCoroutine(ZwalnianiePamieciDalej());
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y), "", "powrot") && UnityEngine.Input.GetMouseButtonUp(0) && !zwalnianie)
            StartCoroutine(ZwalnianiePamieciPowrot());
    }

    public virtual void Update()
    {
        // Recomputed every frame so a resized window gets a new matrix in the next OnGUI.
        ScaleGUI();
    }

    public virtual IEnumerator ZwalnianiePamieciPowrot()
    {
        // Set before the yield so clicks made while assets unload start nothing.
        zwalnianie = true;
        UnityEngine.AsyncOperation async = UnityEngine.Resources.UnloadUnusedAssets();
        // The next scene loads only after UnloadUnusedAssets has finished.
        yield return async;
        UnityEngine.Debug.Log("Moje zwalnianie pamieci");
        // In konkurs mode the scene follows lastLocation, which is reset to "default"; a value
        // matching none of the six names loads nothing and leaves zwalnianie true.
        if (LocationController.konkurs)
        {
            if (LocationController.lastLocation == "miasto")
            {
                LocationController.lastLocation = "default";
                UnityEngine.Application.LoadLevel(miastoNumerSceny);
            }
            else if (LocationController.lastLocation == "park")
            {
                LocationController.lastLocation = "default";
                UnityEngine.Application.LoadLevel(parkNumerSceny);
            }
            else if (LocationController.lastLocation == "staw")
            {
                LocationController.lastLocation = "default";
                UnityEngine.Application.LoadLevel(stawNumerSceny);
            }
            else if (LocationController.lastLocation == "las")
            {
                LocationController.lastLocation = "default";
                UnityEngine.Application.LoadLevel(lasNumerSceny);
            }
            else if (LocationController.lastLocation == "centrumRozrywki")
            {
                LocationController.lastLocation = "default";
                UnityEngine.Application.LoadLevel(centrumRozrywkiNumerSceny);
            }
            else if (LocationController.lastLocation == "farma")
            {
                LocationController.lastLocation = "default";
                // CzasController.rodzajFarmy must be a valid index into farmaNumerSceny.
                UnityEngine.Application.LoadLevel(farmaNumerSceny[CzasController.rodzajFarmy]);
            }
        }
        else
        {
            // Outside konkurs mode the return always goes to the centrumRozrywki scene.
            LocationController.lastLocation = "default";
            UnityEngine.Application.LoadLevel(centrumRozrywkiNumerSceny);
        }
    }

    public virtual IEnumerator ZwalnianiePamieciDalej()
    {
        zwalnianie = true;
        UnityEngine.AsyncOperation async = UnityEngine.Resources.UnloadUnusedAssets();
        yield return async;
        UnityEngine.Debug.Log("Moje zwalnianie pamieci");
        // Same game order as the background textures; an unmatched rodzajGry loads nothing and
        // leaves zwalnianie true.
        if (LocationController.rodzajGry == gry.balansowanie)
            UnityEngine.Application.LoadLevel(balansowanieNumerSceny);
        else if (LocationController.rodzajGry == gry.strzelnica)
            UnityEngine.Application.LoadLevel(strzelnicaNumerSceny);
        else if (LocationController.rodzajGry == gry.memory)
            UnityEngine.Application.LoadLevel(memoryNumerSceny);
        else if (LocationController.rodzajGry == gry.puzzle)
            UnityEngine.Application.LoadLevel(puzzleNumerSceny);
        else if (LocationController.rodzajGry == gry.wyscigi)
        {
            // The race statics are reset before loading, so the race starts with zero scores and
            // racesToEnd 2 in both modes; only myGameType depends on konkurs.
            RaceTypeGUI.score = 0;
            RaceTypeGUI.score1 = 0;
            RaceTypeGUI.score2 = 0;
            RaceTypeGUI.racesToEnd = 2;
            if (!LocationController.konkurs)
                RaceTypeGUI.myGameType = "pojedynczyWyscig";
            else
                RaceTypeGUI.myGameType = "zawody";
            UnityEngine.Application.LoadLevel(wyscigiNumerSceny);
        }
    }

    public virtual void ZapiszDane()
    {
        // Relies on Awake having filled the slot for the same grany_profil; an empty slot would be
        // null here.
        if (MENU.grany_profil != 0)
        {
            if (aktywnyKucyk == 0)
                profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs = gralKonkurs;
            else if (aktywnyKucyk == 1)
                profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs2 = gralKonkurs;
            else if (aktywnyKucyk == 2)
                profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs3 = gralKonkurs;
            // Same path that Awake loaded from, so this overwrites that profile file.
            profilData[MENU.grany_profil - 1].Save(System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
        }
    }

    public virtual void ScaleGUI()
    {
        // Example for 5:4: at 1280x1024 the ratio is 1.25 and scaleRatio about 1.0667, so width
        // stays 1280, height becomes 960 and guiOffsetY is 32.
        screenWidth = UnityEngine.Screen.width;
        screenHeight = UnityEngine.Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Same pillarbox rule as mouseMenu. Near 4:3 the offset is 0.
        if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
        {
            // On wider screens scaleRatio is below 1 and only the width shrinks; on narrower
            // screens it is above 1 and only the height shrinks, because the other factor clamps
            // to 1.
            screenWidth *= UnityEngine.Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= UnityEngine.Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (UnityEngine.Screen.width - screenWidth) / 2;
            guiOffsetY = (UnityEngine.Screen.height - screenHeight) / 2;
        }
        else guiOffsetX = guiOffsetY = 0;
    }
}
