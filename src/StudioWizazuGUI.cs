/*
 * Runs an in-game appearance editor drawn with Unity's immediate-mode GUI. Start loads the active
 * profile's XML save, copies the chosen slot's look, money and plec into fields (the eight look
 * fields are static) and records a snapshot of the look that pricing compares against. Each OnGUI
 * pass draws a 1024x768 layout that ScaleGUI scales and centres. The player picks a category in a
 * left column and an option in a right column on one of two pages; each pick sends
 * StudioUpdateLook to kucykLink, and every option that differs from the snapshot is priced. Buying
 * deducts the total and writes the look through SaveWyglad; buying and the close button both end
 * by unloading unused assets and loading scene miastoNumerSceny.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Unity makes one instance per scene object. All state is per instance except the eight look
/// values below, which are static: every instance shares them and they keep their values across
/// scene loads.
/// </summary>
[System.SerializableAttribute()]

public class StudioWizazuGUI : MonoBehaviour {
		/// <summary>
		/// Assigned to GUI.skin at the start of every OnGUI pass. Style names passed as strings,
		/// such as "przyciskZamknij", "kasa", "kasaStudio", "znaczekBialy2", "strzalkaGora" and
		/// "strzalkaDol", are looked up by name in this skin, so it must contain them.
		/// </summary>
		public GUISkin guiSkin;
    /// <summary>
    /// Together with VerticalResolution this is the design-space size that OnGUI's matrix stretches
    /// over the used screen area. With 1024 and 768, the full-screen 1024x768 labels fill that area
    /// exactly.
    /// </summary>
    public float	HorisontalResolution;
    public float	VerticalResolution;

    /// <summary>
    /// Full-screen background for each page, indexed by strona, so it needs entries at 0 and 1.
    /// </summary>
    public Texture2D[]	guiTlo;
    /// <summary>
    /// Current page. The arrow buttons set it only to 0 or 1, and each value both picks the guiTlo
    /// background and decides which page body OnGUI draws.
    /// </summary>
    public int strona;

    /// <summary>
    /// Written by ScaleGUI. These hold the size of the centred 4:3 area actually used for the GUI,
    /// not the raw screen size, and OnGUI divides them by the design resolution to get the matrix
    /// scale.
    /// </summary>
    private float screenWidth;
    private float screenHeight;
    /// <summary>
    /// 4:3 is 1.333..., which is the band ScaleGUI treats as needing no adjustment.
    /// </summary>
    private float targetRatio = 4.0f/3.0f;
    private float currentRatio;
    /// <summary>
    /// targetRatio divided by currentRatio. It is above 1 for screens narrower than 4:3 and below 1
    /// for wider ones, and ScaleGUI uses that to decide which side to shrink.
    /// </summary>
    private float scaleRatio;
    /// <summary>
    /// Margins that centre the 4:3 area; they become the translation part of GUI.matrix.
    /// </summary>
    private float guiOffsetX;
    private float guiOffsetY;

    /// <summary>
    /// Selected category on page one, in the range 0 to 5. Values 3 and 5 are two separate
    /// RodzajGrzywy panels, and which one the fourth left button opens depends on plec.
    /// </summary>
    public int lewa_kolumna;
    /// <summary>
    /// Selected category on page two, 0 to 2. It is kept separately, so switching pages does not
    /// lose either selection.
    /// </summary>
    public int lewa_kolumna2;
    /// <summary>
    /// Highlight images for the selected left slot, indexed by lewa_kolumna, so six entries are
    /// needed. Entry 0 also sets the hit size of every left button.
    /// </summary>
    public Texture2D[] lewa_kolumna_Images;
    public Texture2D[] lewa_kolumna2_Images;
    /// <summary>
    /// Top-left corners of the left-column slots, shared by both pages. The highlight is drawn at
    /// lewa_wybor_offset[lewa_kolumna], so panel 5 reads index 5, not index 3.
    /// </summary>
    public Vector2[] lewa_wybor_offset;
    /// <summary>
    /// Right-column background per category, indexed by lewa_kolumna (six entries), with
    /// prawa_kolumna2_tlo_Images indexed by lewa_kolumna2 (three entries).
    /// </summary>
    public Texture2D[] prawa_kolumna_tlo_Images;
    public Texture2D[] prawa_kolumna2_tlo_Images;
    /// <summary>
    /// Heading images drawn at prawa_label_offset on page two: lewa_kolumna2 0 uses index 2, 1 uses
    /// index 0 and 2 uses index 1.
    /// </summary>
    public Texture2D[] prawa_kolumna_label_Images;
    /// <summary>
    /// On page two this spot holds both the heading image and the button that sets the chosen value
    /// to 0.
    /// </summary>
    public Vector2 prawa_label_offset;
    public Vector2 prawa_tlo_offset;
    /// <summary>
    /// Five option buttons share these positions in every panel. Highlights index this array by the
    /// chosen value, so a shape value above 5 reads entries past index 4.
    /// </summary>
    public Vector2[] prawa_button_offset;
    /// <summary>
    /// Loaded from the save in Start but never written back. A value of 0 sends the fourth left
    /// button to panel 5, 1 sends it to panel 3, and any other value makes that button do nothing.
    /// </summary>
    public int plec;

    /// <summary>
    /// The current look. These are static so they can be read without a reference to this
    /// component; kucykLink is sent StudioUpdateLook after each change.
    /// </summary>
    public static int KolorSiersci;
    public static int KolorGrzywy;
    public static int KolorOgona;
    public static int Ubranko;
    public static int Tatuaz;
    public static int Okulary;
    public static int RodzajGrzywy;
    public static int RodzajOgona;
    /// <summary>
    /// Snapshot taken at the end of Start. A panel charges its price only while its value differs
    /// from this snapshot, so returning to the original option makes it free again.
    /// </summary>
    private int startKolorSiersci;
    private int startKolorGrzywy;
    private int startKolorOgona;
    private int startUbranko;
    private int startTatuaz;
    private int startOkulary;
    private int startRodzajGrzywy;
    private int startRodzajOgona;

    /// <summary>
    /// Money of the active slot. It is loaded in Start, reduced by cenaTotal on buying, shown as
    /// text every pass, and written back by SaveWyglad.
    /// </summary>
    public int Kasa = 0;
    /// <summary>
    /// Top-left corners of the buy and close buttons; both buttons have a fixed design-space size
    /// of 91 and 92 units.
    /// </summary>
    public Vector2 KupOffset = new Vector2(0,0);
    public Vector2 PowrotOffset = new Vector2(0,0);
    public Texture2D[] prawa_kolumna_button_kolorSiersci_Images;
    public Texture2D[] prawa_kolumna_button_kolorGrzywy_Images;
    public Texture2D[] prawa_kolumna_button_kolorOgona_Images;
    public Texture2D[] prawa_kolumna_button_rodzajGrzywy_Images;
    public Texture2D[] prawa_kolumna_button_rodzajOgona_Images;
    public Texture2D[] prawa_kolumna_button_tatuaz_Images;
    public Texture2D[] prawa_kolumna_button_okulary_Images;
    public Texture2D[] prawa_kolumna_button_ubranko_Images;
    /// <summary>
    /// Extra size added to the width and height of every right-column button and highlight. A 64x64
    /// image with the default 11 gets a 75x75 hit area.
    /// </summary>
    public int powiekszenie=11;
    public Vector2 strona1ButtonSize;
    public Vector2 strona2ButtonSize;
    public Vector2 strona1ButtonOffset;
    public Vector2 strona2ButtonOffset;

    private GameContainer profil1Data;
    private GameContainer profil2Data;
    private GameContainer profil3Data;
    private GameContainer profil4Data;
    private GameContainer profil5Data;
    private GameContainer profil6Data;

    public int miastoNumerSceny;      //Numer sceny Miasta
    public GameObject kucykLink;
    public GameObject podestLink;
    public bool podsumowanie=false;
    public Vector2 kasaTextSize;
    public Vector2 kasaTextOffset;
    public Vector2 kasaTextureSize;
    public Vector2 kasaTextureOffset;
    public Vector2[] podsumowaniePosition;
    public Vector2 podsumowanieSize;
    public Vector2 podsumowanieTextSize;
    public Vector2[] podsumowanieTextOffset;
    /// <summary>
    /// Per-category prices. Each is set only while its panel is on screen, to 0 or a fixed amount
    /// (300 for colours, 500 for shapes, 100, 400 or 400 on page two), and all eight are summed
    /// into cenaTotal.
    /// </summary>
    public int cenaKolorSiersci;
    public int cenaKolorGrzywy;
    public int cenaKolorOgona;
    public int cenaRodzajGrzywy;
    public int cenaRodzajOgona;
    public int cenaTatuaz;
    public int cenaOkulary;
    public int cenaUbranko;
    /// <summary>
    /// Price of the panel currently on screen. Whichever panel block ran last in a pass overwrites
    /// it.
    /// </summary>
    public int cenaBiezaca;
    public Vector2 cenaBiezacaTextSize;
    public Vector2 cenaBiezacaTextOffset;
    /// <summary>
    /// Sum of the eight category prices, recomputed every OnGUI pass before the panels update them.
    /// </summary>
    public int cenaTotal;
    public Vector2 cenaTotalTextSize;
    public Vector2 cenaTotalTextOffset;

    /// <summary>
    /// One slot per profile, indexed by MENU.grany_profil - 1. Only the active profile's slot is
    /// ever loaded, and SaveWyglad writes back that same slot.
    /// </summary>
    private GameContainer[] profilData = new GameContainer[6];

    public Texture2D podsumowanieTlo;
    public Vector2 podsumowanieTloSize;
    public Vector2 podsumowanieTloOffset;
    public Texture2D[] podsumowanieImages;
    /// <summary>
    /// Chooses which field set in Kucyki[0] is read and written: unsuffixed for 0, suffix 2 for 1
    /// and suffix 3 for 2. Any other value reads and writes no look fields.
    /// </summary>
    private int aktywnyKucyk;
    /// <summary>
    /// Set as the first step of ZwalnianiePamieci. It keeps a second click, or the other exit
    /// button, from starting another unload and load.
    /// </summary>
    private bool zwalnianie = false;

    /// <summary>
    /// When this is 0 and scenariusz is 1, OnGUI shows only planszaPowitalna and its close button
    /// instead of the editor. Start overwrites both values from the save.
    /// </summary>
    public int planszaStudioWizazu;
    public int scenariusz;
    public Texture2D planszaPowitalna;
    /// <summary>
    /// These lowercase fields place the close button of the planszaPowitalna screen; PowrotOffset,
    /// spelled with a capital letter, places the editor's close button.
    /// </summary>
    public Vector2 powrotSize;
    public Vector2 powrotOffset;

    /// <summary>
    /// Computing the scale here means the first OnGUI pass, which can come before the first Update,
    /// already has valid sizes and offsets.
    /// </summary>
    public void Awake() {
        ScaleGUI();
    }

    /// <summary>
    /// Loading must run before the snapshot below, because the snapshot must hold the saved look
    /// and not static values left over from an earlier scene.
    /// </summary>
    public void Start () {
               // Time.timeScale is global and survives scene loads, so it is set back to normal
               // speed here whatever an earlier scene left it at.
               Time.timeScale = 1;
               mouseMenu.enableMouse=true;
        // A value of 0 means no profile. In that case nothing is loaded, the static look fields
        // keep their previous values, scenariusz and planszaStudioWizazu keep their inspector
        // values, and SaveWyglad later writes nothing.
        if(MENU.grany_profil != 0){
                   // For profile 3 this reads persistentDataPath/_DataFiles/profil3.xml into
                   // profilData[2], so grany_profil must be between 1 and 6. All three slots live
                   // in the single Kucyki[0] entry, told apart by field suffix.
                   profilData[MENU.grany_profil-1] = GameContainer.Load(Path.Combine(Application.persistentDataPath,("_DataFiles/profil" + MENU.grany_profil + ".xml")));
                   aktywnyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk;
                   scenariusz = profilData[MENU.grany_profil-1].Kucyki[0].Scenariusz;
                   planszaStudioWizazu = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaStudioWizazu;
                   // Each branch copies one slot's nine look and money fields plus plec. A slot
                   // index outside 0 to 2 copies none of them.
                   if(aktywnyKucyk==0){
                       KolorSiersci = profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci;
                       KolorGrzywy = profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy;
                       KolorOgona = profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona;
                       RodzajGrzywy = profilData[MENU.grany_profil-1].Kucyki[0].Grzywa;
                       RodzajOgona = profilData[MENU.grany_profil-1].Kucyki[0].Ogon;
                       Ubranko = profilData[MENU.grany_profil-1].Kucyki[0].Ubranko;
                       Tatuaz = profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz;
                       Okulary = profilData[MENU.grany_profil-1].Kucyki[0].Okulary;
                       Kasa = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze;
                       plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec;
                   }
                   else if(aktywnyKucyk==1){
                       KolorSiersci = profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci2;
                       KolorGrzywy = profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy2;
                       KolorOgona = profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona2;
                       RodzajGrzywy = profilData[MENU.grany_profil-1].Kucyki[0].Grzywa2;
                       RodzajOgona = profilData[MENU.grany_profil-1].Kucyki[0].Ogon2;
                       Ubranko = profilData[MENU.grany_profil-1].Kucyki[0].Ubranko2;
                       Tatuaz = profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz2;
                       Okulary = profilData[MENU.grany_profil-1].Kucyki[0].Okulary2;
                       Kasa = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze2;
                       plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec2;
                   }
                   else if(aktywnyKucyk==2){
                       KolorSiersci = profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci3;
                       KolorGrzywy = profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy3;
                       KolorOgona = profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona3;
                       RodzajGrzywy = profilData[MENU.grany_profil-1].Kucyki[0].Grzywa3;
                       RodzajOgona = profilData[MENU.grany_profil-1].Kucyki[0].Ogon3;
                       Ubranko = profilData[MENU.grany_profil-1].Kucyki[0].Ubranko3;
                       Tatuaz = profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz3;
                       Okulary = profilData[MENU.grany_profil-1].Kucyki[0].Okulary3;
                       Kasa = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze3;
                       plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec3;
                   }
               }
        // From here on the start values stay fixed for the whole scene, even after a purchase,
        // because SaveWyglad does not refresh them.
        startKolorSiersci = KolorSiersci;
        startKolorGrzywy = KolorGrzywy;
        startKolorOgona = KolorOgona;
        startUbranko = Ubranko;
        startTatuaz = Tatuaz;
        startOkulary = Okulary;
        startRodzajGrzywy = RodzajGrzywy;
        startRodzajOgona = RodzajOgona;
     }

   /// <summary>
   /// Unity calls this once per GUI event, several times a frame. Every value drawn and every price
   /// is recomputed on each call, and a button returns true only in the call that handles its
   /// click.
   /// </summary>
   public void OnGUI () {
    GUI.skin = guiSkin;
    // Maps design space onto the centred area. For a 1920x1080 screen, ScaleGUI gives 1440x1080
    // with guiOffsetX 240, so with a 1024x768 design resolution both scale factors are 1.40625 and
    // design x 0 lands at screen x 240.
    GUI.matrix = Matrix4x4.TRS( new Vector3(guiOffsetX,guiOffsetY,0), Quaternion.identity, new Vector3( screenWidth/HorisontalResolution, screenHeight/VerticalResolution, 1)); 
        // This screen replaces the whole editor, so no prices, money or buy button are shown until
        // planszaStudioWizazu becomes 1.
        if(scenariusz==1 && planszaStudioWizazu==0){    
            GUI.Label (new Rect (0,0,1024,768), planszaPowitalna);      
            if(GUI.Button (new Rect (powrotOffset.x,powrotOffset.y,powrotSize.x,powrotSize.y),"",("przyciskZamknij"))){
                // GUI.Button already reports a click. This also requires Input to report the left
                // button released in the same frame, so only a left-button release closes the
                // screen.
                if(Input.GetMouseButtonUp(0))
                    planszaStudioWizazu=1;
            }
        }
        else{
        // All labels and buttons after this are drawn on top of the page background, in call
        // order.
        GUI.Label (new Rect (0,0,1024,768), guiTlo[strona]);

        //Info o stanie konta
            GUI.Label (new Rect (kasaTextureOffset.x, kasaTextureOffset.y,kasaTextureSize.x,kasaTextureSize.y), "","kasaIkona");
            // The money and both price texts use the "kasa" and "kasaStudio" styles from guiSkin.
            GUI.Label (new Rect (kasaTextOffset.x, kasaTextOffset.y,kasaTextSize.x,kasaTextSize.y),Kasa.ToString(),"kasa");
            GUI.Label (new Rect (cenaBiezacaTextOffset.x, cenaBiezacaTextOffset.y,cenaBiezacaTextSize.x,cenaBiezacaTextSize.y),cenaBiezaca.ToString(),"kasaStudio");
            // Because the panels below update their prices after this sum is taken, a change shows
            // up in cenaTotal on the next pass. A category's price also stays at its last value
            // after its panel is closed, so for example a changed coat colour (300) and a changed
            // tail shape (500) give 800 at once.
            cenaTotal = cenaKolorSiersci+cenaKolorGrzywy+cenaKolorOgona+cenaRodzajGrzywy+cenaRodzajOgona+cenaTatuaz+cenaOkulary+cenaUbranko;
            GUI.Label (new Rect (cenaTotalTextOffset.x, cenaTotalTextOffset.y,cenaTotalTextSize.x,cenaTotalTextSize.y),cenaTotal.ToString(),"kasaStudio");

            // Leaves without buying. This path neither deducts Kasa nor calls SaveWyglad, and the
            // static look fields keep whatever was last chosen.
            if (GUI.Button (new Rect (PowrotOffset.x,PowrotOffset.y,92,92),"","przyciskZamknij")){
                    // GameObject.Find returns null when no active object is named "Czas", and the
                    // call would then throw. SendMessage runs ZapiszDane on the components of the
                    // object it finds.
                    GameObject.Find("Czas").SendMessage("ZapiszDane");
                    LocationController.studioWizazu = true;
                    // StartCoroutine runs ZwalnianiePamieci up to its first yield before it
                    // returns, so zwalnianie is already true by the time any later click is
                    // checked.
                    if(zwalnianie==false) StartCoroutine(ZwalnianiePamieci());
            }
            // The && means the buy button is not drawn at all when Kasa is below cenaTotal. With
            // Kasa 700 and cenaTotal 800 it is hidden; with cenaTotal 0 it is shown and buying
            // costs nothing.
            if(Kasa>=cenaTotal && GUI.Button (new Rect (KupOffset.x,KupOffset.y,91,91),"","znaczekBialy2")){
                // The visibility check above keeps Kasa from going below zero here.
                Kasa-=cenaTotal;
                // SaveWyglad runs after the deduction, so the saved money already reflects the
                // purchase.
                SaveWyglad();
                LocationController.studioWizazu = true;
                    if(zwalnianie==false) StartCoroutine(ZwalnianiePamieci());
            }

        //Przełączanie strona 1 i 2
            if(strona!=0 && GUI.Button (new Rect (strona1ButtonOffset.x,strona1ButtonOffset.y,strona1ButtonSize.x,strona1ButtonSize.y),"","strzalkaGora"))
                strona=0;
            // Each arrow is hidden on its own page because the && skips its GUI.Button call, so
            // only the arrow to the other page can be clicked.
            if(strona!=1 && GUI.Button (new Rect (strona2ButtonOffset.x,strona2ButtonOffset.y,strona2ButtonSize.x,strona2ButtonSize.y),"","strzalkaDol"))
                strona=1;

        //Strona pierwsza
            if(strona==0){

                //Przycisk wyboru w lewej kolumnie
                if(GUI.Button(new Rect(lewa_wybor_offset[0].x,lewa_wybor_offset[0].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),""))
                        lewa_kolumna=0;
                // Left-column hit areas are buttons with empty content, all sized from
                // lewa_kolumna_Images[0] whatever slot they cover. The selected slot is then drawn
                // over them as an image label.
                if(GUI.Button(new Rect(lewa_wybor_offset[1].x,lewa_wybor_offset[1].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),""))
                        lewa_kolumna=1;
                if(GUI.Button(new Rect(lewa_wybor_offset[2].x,lewa_wybor_offset[2].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),""))
                        lewa_kolumna=2;
                // The if/else if is the single statement of this button's if. With plec 0 it opens
                // panel 5 and with 1 panel 3, so one left slot leads to two different RodzajGrzywy
                // option sets.
                if(GUI.Button(new Rect(lewa_wybor_offset[3].x,lewa_wybor_offset[3].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),""))
                        if(plec==0)
                            lewa_kolumna=5;
                        else if(plec==1)
                            lewa_kolumna=3;
                // After these buttons, lewa_kolumna_Images[lewa_kolumna] is drawn at
                // lewa_wybor_offset[lewa_kolumna], followed by the category's right-column
                // background from prawa_kolumna_tlo_Images.
                if(GUI.Button(new Rect(lewa_wybor_offset[4].x,lewa_wybor_offset[4].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),""))
                        lewa_kolumna=4;

            //Lewa kolumna

                GUI.Label(new Rect(lewa_wybor_offset[lewa_kolumna].x,lewa_wybor_offset[lewa_kolumna].y,lewa_kolumna_Images[lewa_kolumna].width,lewa_kolumna_Images[lewa_kolumna].height),lewa_kolumna_Images[lewa_kolumna]);

            //Prawa kolumna strona 1
                if(lewa_kolumna>=0) GUI.Label(new Rect(prawa_tlo_offset.x,prawa_tlo_offset.y,prawa_kolumna_tlo_Images[lewa_kolumna].width,prawa_kolumna_tlo_Images[lewa_kolumna].height),prawa_kolumna_tlo_Images[lewa_kolumna]);
                //Lewa kolumna==0 Kolor siersci
                if(lewa_kolumna==0){
                        // In the colour panels the button index is the stored value, 0 to 4. The
                        // highlight below indexes both the offsets and the images with that value,
                        // so a loaded colour above 4 reads entries beyond the five buttons.
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_kolorSiersci_Images[0].width+powiekszenie,prawa_kolumna_button_kolorSiersci_Images[0].height+powiekszenie),"")){
                            KolorSiersci = 0;
                            // SendMessage reaches only the components on kucykLink itself. The
                            // other colour panels use BroadcastMessage, which also reaches its
                            // children.
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_kolorSiersci_Images[0].width+powiekszenie,prawa_kolumna_button_kolorSiersci_Images[0].height+powiekszenie),"")){
                            KolorSiersci = 1;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_kolorSiersci_Images[0].width+powiekszenie,prawa_kolumna_button_kolorSiersci_Images[0].height+powiekszenie),"")){
                            KolorSiersci = 2;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_kolorSiersci_Images[0].width+powiekszenie,prawa_kolumna_button_kolorSiersci_Images[0].height+powiekszenie),"")){
                            KolorSiersci = 3;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_kolorSiersci_Images[0].width+powiekszenie,prawa_kolumna_button_kolorSiersci_Images[0].height+powiekszenie),"")){
                            KolorSiersci = 4;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }

                        // The highlight uses the image of the chosen option at that option's
                        // button position, enlarged by powiekszenie like the buttons.
                        GUI.Label(new Rect(prawa_button_offset[KolorSiersci].x,prawa_button_offset[KolorSiersci].y,prawa_kolumna_button_kolorSiersci_Images[KolorSiersci].width+powiekszenie,prawa_kolumna_button_kolorSiersci_Images[KolorSiersci].height+powiekszenie),prawa_kolumna_button_kolorSiersci_Images[KolorSiersci]);
                        // Price depends only on the difference from the Start snapshot. Picking 2
                        // when the start was 1 costs 300, and picking 1 again costs 0.
                        if(KolorSiersci==startKolorSiersci){
                            cenaKolorSiersci=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaKolorSiersci=300;
                            cenaBiezaca=300;
                        }
                }

                //Lewa kolumna==1 Kolor grzywy
                if(lewa_kolumna==1){
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_kolorGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_kolorGrzywy_Images[0].height+powiekszenie),"")){
                            KolorGrzywy = 0;
                            // BroadcastMessage calls StudioUpdateLook on kucykLink and on every
                            // child object that has the method.
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_kolorGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_kolorGrzywy_Images[0].height+powiekszenie),"")){
                            KolorGrzywy = 1;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_kolorGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_kolorGrzywy_Images[0].height+powiekszenie),"")){
                            KolorGrzywy = 2;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_kolorGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_kolorGrzywy_Images[0].height+powiekszenie),"")){
                            KolorGrzywy = 3;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_kolorGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_kolorGrzywy_Images[0].height+powiekszenie),"")){
                            KolorGrzywy = 4;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }

                        // Same highlight and pricing scheme as the coat colour panel, applied to
                        // KolorGrzywy.
                        GUI.Label(new Rect(prawa_button_offset[KolorGrzywy].x,prawa_button_offset[KolorGrzywy].y,prawa_kolumna_button_kolorGrzywy_Images[KolorGrzywy].width+powiekszenie,prawa_kolumna_button_kolorGrzywy_Images[KolorGrzywy].height+powiekszenie),prawa_kolumna_button_kolorGrzywy_Images[KolorGrzywy]);
                        if(KolorGrzywy==startKolorGrzywy){
                            cenaKolorGrzywy=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaKolorGrzywy=300;
                            cenaBiezaca=300;
                        }
                }

                //Lewa kolumna==2 Kolor ogona
                if(lewa_kolumna==2){
                        // KolorOgona panel: option values 0 to 4 with a price of 300, worked the
                        // same way as the colour panels above.
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_kolorOgona_Images[0].width+powiekszenie,prawa_kolumna_button_kolorOgona_Images[0].height+powiekszenie),"")){
                            KolorOgona = 0;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_kolorOgona_Images[0].width+powiekszenie,prawa_kolumna_button_kolorOgona_Images[0].height+powiekszenie),"")){
                            KolorOgona = 1;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_kolorOgona_Images[0].width+powiekszenie,prawa_kolumna_button_kolorOgona_Images[0].height+powiekszenie),"")){
                            KolorOgona = 2;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_kolorOgona_Images[0].width+powiekszenie,prawa_kolumna_button_kolorOgona_Images[0].height+powiekszenie),"")){
                            KolorOgona = 3;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_kolorOgona_Images[0].width+powiekszenie,prawa_kolumna_button_kolorOgona_Images[0].height+powiekszenie),"")){
                            KolorOgona = 4;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }

                        GUI.Label(new Rect(prawa_button_offset[KolorOgona].x,prawa_button_offset[KolorOgona].y,prawa_kolumna_button_kolorOgona_Images[KolorOgona].width+powiekszenie,prawa_kolumna_button_kolorOgona_Images[KolorOgona].height+powiekszenie),prawa_kolumna_button_kolorOgona_Images[KolorOgona]);
                        if(KolorOgona==startKolorOgona){
                            cenaKolorOgona=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaKolorOgona=300;
                            cenaBiezaca=300;
                        }
                }

                //Lewa kolumna==3 Rodzaj grzywy (klacz)
                if(lewa_kolumna==3){
                        // Shape values start at 1, not 0. The five buttons store 1 to 5, and the
                        // highlight below subtracts 1 to find the slot.
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 1;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 2;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 3;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 4;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 5;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }

                        // RodzajGrzywy - 1 is the array index, so RodzajGrzywy must be at least 1
                        // whenever this panel is shown. A value of 0 would index -1.
                        GUI.Label(new Rect(prawa_button_offset[RodzajGrzywy-1].x,prawa_button_offset[RodzajGrzywy-1].y,prawa_kolumna_button_rodzajGrzywy_Images[RodzajGrzywy-1].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[RodzajGrzywy-1].height+powiekszenie),prawa_kolumna_button_rodzajGrzywy_Images[RodzajGrzywy-1]);
                        // Changing the shape costs 500, and returning to the start shape costs 0.
                        if(RodzajGrzywy==startRodzajGrzywy){
                            cenaRodzajGrzywy=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaRodzajGrzywy=500;
                            cenaBiezaca=500;
                        }
                }

                //Lewa kolumna==5 Rodzaj grzywy (ziemniaczek)
                if(lewa_kolumna==5){
                        // This panel's buttons store 1, 2, 6, 7 and 8, so the two RodzajGrzywy
                        // panels share values 1 and 2 and differ in the rest.
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 1;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 2;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 6;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 7;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_rodzajGrzywy_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[0].height+powiekszenie),"")){
                            RodzajGrzywy = 8;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }

                        // The highlight indexes by value - 1. Choosing the third button stores 6,
                        // so the highlight is drawn at prawa_button_offset[5] using image 5, which
                        // means both arrays need entries up to index 7.
                        GUI.Label(new Rect(prawa_button_offset[RodzajGrzywy-1].x,prawa_button_offset[RodzajGrzywy-1].y,prawa_kolumna_button_rodzajGrzywy_Images[RodzajGrzywy-1].width+powiekszenie,prawa_kolumna_button_rodzajGrzywy_Images[RodzajGrzywy-1].height+powiekszenie),prawa_kolumna_button_rodzajGrzywy_Images[RodzajGrzywy-1]);
                        if(RodzajGrzywy==startRodzajGrzywy){
                            cenaRodzajGrzywy=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaRodzajGrzywy=500;
                            cenaBiezaca=500;
                        }
                }

                //Lewa kolumna==4 Rodzaj ogona
                if(lewa_kolumna==4){
                        // RodzajOgona works like the panel 3 shapes: values 1 to 5, highlight at
                        // value - 1, price 500.
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_rodzajOgona_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajOgona_Images[0].height+powiekszenie),"")){
                            RodzajOgona = 1;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_rodzajOgona_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajOgona_Images[0].height+powiekszenie),"")){
                            RodzajOgona = 2;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_rodzajOgona_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajOgona_Images[0].height+powiekszenie),"")){
                            RodzajOgona = 3;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_rodzajOgona_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajOgona_Images[0].height+powiekszenie),"")){
                            RodzajOgona = 4;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_rodzajOgona_Images[0].width+powiekszenie,prawa_kolumna_button_rodzajOgona_Images[0].height+powiekszenie),"")){
                            RodzajOgona = 5;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }

                        GUI.Label(new Rect(prawa_button_offset[RodzajOgona-1].x,prawa_button_offset[RodzajOgona-1].y,prawa_kolumna_button_rodzajOgona_Images[RodzajOgona-1].width+powiekszenie,prawa_kolumna_button_rodzajOgona_Images[RodzajOgona-1].height+powiekszenie),prawa_kolumna_button_rodzajOgona_Images[RodzajOgona-1]);
                        if(RodzajOgona==startRodzajOgona){
                            cenaRodzajOgona=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaRodzajOgona=500;
                            cenaBiezaca=500;
                        }
                }
            }

        //Strona druga
            else if(strona==1){
                //Przycisk wyboru w lewej kolumnie
                if(GUI.Button(new Rect(lewa_wybor_offset[0].x,lewa_wybor_offset[0].y,lewa_kolumna2_Images[0].width,lewa_kolumna2_Images[0].height),""))
                    lewa_kolumna2=0;	
                if(GUI.Button(new Rect(lewa_wybor_offset[1].x,lewa_wybor_offset[1].y,lewa_kolumna2_Images[0].width,lewa_kolumna2_Images[0].height),""))
                    lewa_kolumna2=1;
                if(GUI.Button(new Rect(lewa_wybor_offset[2].x,lewa_wybor_offset[2].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),""))
                    lewa_kolumna2=2;			

            //Lewa kolumna
            //Pokazanie plamki aktywnej

                GUI.Label(new Rect(lewa_wybor_offset[lewa_kolumna2].x,lewa_wybor_offset[lewa_kolumna2].y,lewa_kolumna2_Images[lewa_kolumna2].width,lewa_kolumna2_Images[lewa_kolumna2].height),lewa_kolumna2_Images[lewa_kolumna2]);

                // Page two: lewa_kolumna2 picks one of three backgrounds from
                // prawa_kolumna2_tlo_Images, and each panel also has a value-0 button placed at
                // prawa_label_offset.
                if(lewa_kolumna2>=0) GUI.Label(new Rect(prawa_tlo_offset.x,prawa_tlo_offset.y,prawa_kolumna2_tlo_Images[lewa_kolumna2].width,prawa_kolumna2_tlo_Images[lewa_kolumna2].height),prawa_kolumna2_tlo_Images[lewa_kolumna2]);
                //Lewa kolumna==0 Okulary
                if(lewa_kolumna2==0){

                        // The heading image is drawn first and the empty value-0 button over the
                        // same rectangle, so clicking the heading stores 0.
                        GUI.Label(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_label_Images[2].width+powiekszenie,prawa_kolumna_label_Images[2].height+powiekszenie),prawa_kolumna_label_Images[2]);

                        // The value 0 comes from the heading spot, and values 1 to 5 come from the
                        // five option slots.
                        if(GUI.Button(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_button_okulary_Images[0].width+powiekszenie,prawa_kolumna_button_okulary_Images[0].height+powiekszenie),"")) {
                            Okulary = 0;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_okulary_Images[0].width+powiekszenie,prawa_kolumna_button_okulary_Images[0].height+powiekszenie),"")){
                            Okulary = 1;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_okulary_Images[0].width+powiekszenie,prawa_kolumna_button_okulary_Images[0].height+powiekszenie),"")){
                            Okulary = 2;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_okulary_Images[0].width+powiekszenie,prawa_kolumna_button_okulary_Images[0].height+powiekszenie),"")){
                            Okulary = 3;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_okulary_Images[0].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[0].height+powiekszenie),"")){
                            Okulary = 4;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_okulary_Images[0].width+powiekszenie,prawa_kolumna_button_okulary_Images[0].height+powiekszenie),"")){
                            Okulary = 5;
                            kucykLink.BroadcastMessage ("StudioUpdateLook");
                        }

                        // Values 1 to 5 are highlighted at slot value - 1. Value 0 is highlighted
                        // with image 5 at the heading spot, so each page-two image array needs six
                        // entries.
                        if(Okulary>0)GUI.Label(new Rect(prawa_button_offset[Okulary-1].x,prawa_button_offset[Okulary-1].y,prawa_kolumna_button_okulary_Images[Okulary-1].width+powiekszenie,prawa_kolumna_button_okulary_Images[Okulary-1].height+powiekszenie),prawa_kolumna_button_okulary_Images[Okulary-1]);
                        else if(Okulary == 0)GUI.Label(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_button_okulary_Images[5].width+powiekszenie,prawa_kolumna_button_okulary_Images[5].height+powiekszenie),prawa_kolumna_button_okulary_Images[5]);


                        // Setting the value to 0 is always free. With a start value of 2, choosing
                        // 0 or 2 costs 0 and choosing 3 costs 100.
                        if(Okulary==startOkulary || Okulary==0){
                            cenaOkulary=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaOkulary=100;
                            cenaBiezaca=100;
                        }
                }

                //Lewa kolumna==1 Ubranko
                if(lewa_kolumna2==1){

                        GUI.Label(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_label_Images[0].width+powiekszenie,prawa_kolumna_label_Images[0].height+powiekszenie),prawa_kolumna_label_Images[0]);

                        // Ubranko follows the same 0-to-5 scheme as the panel above; the
                        // notifications here use SendMessage, so they reach only kucykLink's own
                        // components.
                        if(GUI.Button(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_button_ubranko_Images[0].width+powiekszenie,prawa_kolumna_button_ubranko_Images[0].height+powiekszenie),"")){
                            Ubranko = 0;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }


                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_ubranko_Images[0].width+powiekszenie,prawa_kolumna_button_ubranko_Images[0].height+powiekszenie),"")){
                            Ubranko = 1;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_ubranko_Images[0].width+powiekszenie,prawa_kolumna_button_ubranko_Images[0].height+powiekszenie),"")){
                            Ubranko = 2;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_ubranko_Images[0].width+powiekszenie,prawa_kolumna_button_ubranko_Images[0].height+powiekszenie),"")){
                            Ubranko = 3;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_ubranko_Images[0].width+powiekszenie,prawa_kolumna_button_ubranko_Images[0].height+powiekszenie),"")){
                            Ubranko = 4;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_ubranko_Images[0].width+powiekszenie,prawa_kolumna_button_ubranko_Images[0].height+powiekszenie),"")){
                            Ubranko = 5;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }

                        // The value 0 uses image 5 at the heading spot, and values 1 to 5 use
                        // image value - 1 at their slot.
                        if(Ubranko>0)GUI.Label(new Rect(prawa_button_offset[Ubranko-1].x,prawa_button_offset[Ubranko-1].y,prawa_kolumna_button_ubranko_Images[Ubranko-1].width+powiekszenie,prawa_kolumna_button_ubranko_Images[Ubranko-1].height+powiekszenie),prawa_kolumna_button_ubranko_Images[Ubranko-1]);
                        else if(Ubranko == 0)GUI.Label(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_button_ubranko_Images[5].width+powiekszenie,prawa_kolumna_button_ubranko_Images[5].height+powiekszenie),prawa_kolumna_button_ubranko_Images[5]);
                        // Ubranko costs 400 unless it matches the start value or is 0.
                        if(Ubranko==startUbranko || Ubranko==0){
                            cenaUbranko=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaUbranko=400;
                            cenaBiezaca=400;
                        }
                }

                //Lewa kolumna==2 Tatuaze
                if(lewa_kolumna2==2){

                        // Tatuaz panel: heading image index 1, and the same value layout as the
                        // two panels above.
                        GUI.Label(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_label_Images[1].width+powiekszenie,prawa_kolumna_label_Images[1].height+powiekszenie),prawa_kolumna_label_Images[1]);

                        if(GUI.Button(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_button_tatuaz_Images[0].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[0].height+powiekszenie),"")){
                            Tatuaz = 0;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_tatuaz_Images[0].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[0].height+powiekszenie),"")){
                            Tatuaz = 1;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_tatuaz_Images[0].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[0].height+powiekszenie),"")){
                            Tatuaz = 2;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_tatuaz_Images[0].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[0].height+powiekszenie),"")){
                            Tatuaz = 3;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_tatuaz_Images[0].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[0].height+powiekszenie),"")){
                            Tatuaz = 4;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }
                        if(GUI.Button(new Rect(prawa_button_offset[4].x,prawa_button_offset[4].y,prawa_kolumna_button_tatuaz_Images[0].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[0].height+powiekszenie),"")){
                            Tatuaz = 5;
                            kucykLink.SendMessage ("StudioUpdateLook");
                        }

                        // The highlight for Tatuaz uses the same indexing as Okulary and Ubranko,
                        // so prawa_kolumna_button_tatuaz_Images needs six entries.
                        if(Tatuaz>0)GUI.Label(new Rect(prawa_button_offset[Tatuaz-1].x,prawa_button_offset[Tatuaz-1].y,prawa_kolumna_button_tatuaz_Images[Tatuaz-1].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[Tatuaz-1].height+powiekszenie),prawa_kolumna_button_tatuaz_Images[Tatuaz-1]);
                        else if(Tatuaz == 0)GUI.Label(new Rect(prawa_label_offset.x,prawa_label_offset.y,prawa_kolumna_button_tatuaz_Images[5].width+powiekszenie,prawa_kolumna_button_tatuaz_Images[5].height+powiekszenie),prawa_kolumna_button_tatuaz_Images[5]);
                        // Tatuaz costs 400 unless it matches the start value or is 0.
                        if(Tatuaz==startTatuaz || Tatuaz==0){
                            cenaTatuaz=0;
                            cenaBiezaca=0;
                        }
                        else{
                            cenaTatuaz=400;
                            cenaBiezaca=400;
                        }
                }
            }
        }
    }


    /// <summary>
    /// Recomputing every frame lets the layout follow window resizes and resolution changes.
    /// </summary>
    public void Update () {
         ScaleGUI();
     }

	/// <summary>
	/// Writes the current look and Kasa into the active slot's field set, then copies
	/// CzasController's global values and planszaStudioWizazu, and saves the whole profile back to
	/// the file Start read. plec is not written.
	/// </summary>
	public void SaveWyglad (){
		// Without a profile nothing is written, and with profile n the same profilData[n - 1]
		// object loaded in Start is updated and saved.
		if(MENU.grany_profil != 0){
			// The slot choice mirrors Start: 0 writes the unsuffixed fields, 1 the fields ending
			// in 2 and 2 those ending in 3.
			if(aktywnyKucyk==0){
				profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci = KolorSiersci;
				profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy = KolorGrzywy;
				profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona = KolorOgona;
				profilData[MENU.grany_profil-1].Kucyki[0].Grzywa = RodzajGrzywy;
				profilData[MENU.grany_profil-1].Kucyki[0].Ogon = RodzajOgona;
				profilData[MENU.grany_profil-1].Kucyki[0].Ubranko = Ubranko;
				profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz = Tatuaz;
				profilData[MENU.grany_profil-1].Kucyki[0].Okulary = Okulary;
				profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze = Kasa;
			}
			else if(aktywnyKucyk==1){
				profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci2 = KolorSiersci;
				profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy2 = KolorGrzywy;
				profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona2 = KolorOgona;
				profilData[MENU.grany_profil-1].Kucyki[0].Grzywa2 = RodzajGrzywy;
				profilData[MENU.grany_profil-1].Kucyki[0].Ogon2 = RodzajOgona;
				profilData[MENU.grany_profil-1].Kucyki[0].Ubranko2 = Ubranko;
				profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz2 = Tatuaz;
				profilData[MENU.grany_profil-1].Kucyki[0].Okulary2 = Okulary;
				profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze2 = Kasa;
			}
			else if(aktywnyKucyk==2){
				profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci3 = KolorSiersci;
				profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy3 = KolorGrzywy;
				profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona3 = KolorOgona;
				profilData[MENU.grany_profil-1].Kucyki[0].Grzywa3 = RodzajGrzywy;
				profilData[MENU.grany_profil-1].Kucyki[0].Ogon3 = RodzajOgona;
				profilData[MENU.grany_profil-1].Kucyki[0].Ubranko3 = Ubranko;
				profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz3 = Tatuaz;
				profilData[MENU.grany_profil-1].Kucyki[0].Okulary3 = Okulary;
				profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze3 = Kasa;
			}
			// These fields are filled for every slot and taken straight from CzasController's
			// static values as they are when the player buys.
			profilData[MENU.grany_profil-1].Kucyki[0].Dodano = CzasController.dodano;
			profilData[MENU.grany_profil-1].Kucyki[0].Dzien = CzasController.dzienGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].Godzina = CzasController.godzinaGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].Minuta = CzasController.minutaGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni = CzasController.licznikDniGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
			profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;
			// Saving planszaStudioWizazu keeps a 1, set by the planszaPowitalna close button, so
			// that screen is skipped when the scene is loaded again.
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaStudioWizazu = planszaStudioWizazu;
			// Uses the same path as the load in Start, so the file read is the file overwritten.
			profilData[MENU.grany_profil-1].Save(Path.Combine(Application.persistentDataPath,("_DataFiles/profil" + MENU.grany_profil + ".xml")));
		}
	}
	
	/// <summary>
	/// Runs once per scene thanks to zwalnianie. It waits for the asynchronous unload to finish,
	/// then loads the scene numbered miastoNumerSceny.
	/// </summary>
	public IEnumerator ZwalnianiePamieci(){
		zwalnianie=true;
		// Yielding the AsyncOperation pauses the coroutine until the unload completes, so the new
		// scene is not requested before it is done.
		AsyncOperation async = Resources.UnloadUnusedAssets();
			yield return async;
			Debug.Log("Moje zwalnianie pamieci");
			Application.LoadLevel(miastoNumerSceny);
	}

    /// <summary>
    /// Called from Awake and every Update, and it writes every field OnGUI's matrix reads.
    /// </summary>
    public void ScaleGUI() {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        
        // Only screens outside roughly 4:3 are adjusted. For 1920x1080 the ratio is 1.777 and
        // scaleRatio is 0.75, so the used width is 1440 and guiOffsetX is (1920-1440)/2 = 240. A narrower
        // screen keeps its width and shrinks the height. The GUI stays 4:3 and is centred.
        if(currentRatio<1.33f || currentRatio>1.34f) {
            // For a narrower 1280x1024 screen the ratio is 1.25 and scaleRatio is 1.0667. The
            // width stays 1280, the height becomes 1024 / 1.0667 = 960, and guiOffsetY is (1024 -
            // 960) / 2 = 32.
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2;
            guiOffsetY = (Screen.height - screenHeight) / 2;
        }
        else guiOffsetX = guiOffsetY = 0;
    }

}
