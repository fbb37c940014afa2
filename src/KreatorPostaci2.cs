using UnityEngine;
using System.Collections;

public class KreatorPostaci2 : MonoBehaviour {
	
	/// <summary>
	/// Styles painted as the custom pointer by WindowLoop: CursorPressed while the left mouse
	/// button is held, CursorNormal otherwise.
	/// </summary>
	public GUIStyle CursorNormal;
	public GUIStyle CursorPressed;
	/// <summary>
	/// Width and height, in design units, of both the pointer window and the label drawn inside it.
	/// </summary>
	public int CursorScale = 50;
	/// <summary>
	/// Style of the pointer window itself, passed to GUI.Window so the window frame takes this
	/// look.
	/// </summary>
	public GUIStyle GroundStyle;
	
	/// <summary>
	/// Build index loaded by ZwalnianiePamieciDalej after the ZapiszProfil button is clicked.
	/// </summary>
	public int  load_level;
	/// <summary>
	/// Build index loaded by ZwalnianiePamieciPowrot after the Powrot button is clicked.
	/// </summary>
	public int  load_level_back;
	public bool skasujWpisy;
	/// <summary>
	/// Assigned to GUI.skin at the start of every OnGUI, so the named styles "ZapiszProfil" and
	/// "Powrot" must exist in this skin.
	/// </summary>
	public GUISkin guiSkin;
	
	/// <summary>
	/// Divisors of the GUI scale in OnGUI: the design canvas size. With 1024 and 768, matching the
	/// DrawTlo rect, the 4:3 area computed by ScaleGUI maps one to one onto the canvas. Both must
	/// be nonzero.
	/// </summary>
	public float HorisontalResolution;
	public float VerticalResolution;
	

	//ladowany obrazek tla
	public Texture2D  Tlo;
	/// <summary>
	/// Top-left corner of the background, in design units.
	/// </summary>
	public Vector2    TloOffset = new Vector2(0,0);

	/// <summary>
	/// Selected category. 0 means none, and the left buttons only ever set 1 to 6. It chooses the
	/// right panel background and which option buttons appear. The inspector value is the starting
	/// category.
	/// </summary>
	public int        lewa_kolumna; 
	/// <summary>
	/// Needs at least 12 images in pairs. For category k, index 2k-2 is the normal look and 2k-1
	/// the selected look. Image 0 alone sizes all six buttons.
	/// </summary>
	public Texture2D[] lewa_kolumna_Images;           //ladowany array z przyciskami dla lewej kolumny 

	/// <summary>
	/// Top-left corners of the six category buttons, so at least six entries are needed.
	/// </summary>
	public Vector2[]  lewa_wybor_offset;
	/// <summary>
	/// One panel background per category, read at lewa_kolumna-1, so six entries are needed.
	/// </summary>
	public Texture2D[] prawa_kolumna_tlo_Images;      //ladowany prawej kolumny tla
	public Vector2  prawa_tlo_offset;
	/// <summary>
	/// Read up to index 41, so at least 42 images are needed. Image 0 sizes every option button in
	/// every category.
	/// </summary>
	public Texture2D[] prawa_kolumna_button_Images;   //ladowany array z przyciskami dla prawej kolumny
	/// <summary>
	/// Option slots shared by all categories: slots 0–2 are used by categories 1–3, and slots 0–3
	/// by categories 4–6.
	/// </summary>
	public Vector2[] prawa_button_offset;
	
	/// <summary>
	/// Chosen option per category. Being static, the values outlive this scene and can be read by
	/// other classes. They start at 0, so option 0 shows as selected on the first visit, and
	/// earlier picks reappear when the scene is opened again.
	/// </summary>
	public static int KolorSiersci;
	public static int KolorGrzywy;
	public static int KolorOgona;
	public static int Ubranko;
	public static int Tatuaz;
	public static int Okulary;
	
	/// <summary>
	/// Copied in Awake from the static fields of KreatorPostaci1Dane.
	/// </summary>
	private int Plec;
	private int Zawod;
	private string Imie;

	/// <summary>
	/// Top-left corners of the two 91×91 buttons at the end of OnGUI.
	/// </summary>
	public Vector2 ZapiszProfilOffset = new Vector2(0,0);
	public Vector2 PowrotOffset = new Vector2(0,0);
	
	/// <summary>
	/// Set true as soon as either coroutine starts, so further clicks cannot start a second
	/// unload-and-load. It is never cleared here because the scene is replaced afterwards.
	/// </summary>
	private bool zwalnianie;
	
	
//SKALOWANIE
	private float screenWidth;
	/// <summary>
	/// After ScaleGUI these hold the size of the centred 4:3 area, not the raw screen size.
	/// </summary>
	private float screenHeight;
	/// <summary>
	/// 4:3 target shape, 4 divided by 3.
	/// </summary>
	private float targetRatio = 1.3333334f;
	private float currentRatio;
	private float scaleRatio;
	/// <summary>
	/// Margins that centre the 4:3 area: guiOffsetX for pillarboxing, guiOffsetY for letterboxing.
	/// </summary>
	private float guiOffsetX;
	private float guiOffsetY;
//END SKALOWANIE
	
	public virtual void  Awake (){
		// The system pointer is hidden because WindowLoop draws a custom one inside window 500
		// every GUI pass.
		Screen.showCursor = false;
		// Read here, once, from the previous creator step's static data.
		Plec  = KreatorPostaci1Dane.Plec;
		Zawod = KreatorPostaci1Dane.Zawod;
		Imie  = KreatorPostaci1Dane.Imie;
		// Run here so the scale fields are already valid for the first OnGUI, which comes after
		// Awake.
		ScaleGUI();		
	}
	public virtual void  OnGUI (){
		// The skin is set before any control so that the string style names resolve. The matrix
		// that follows shifts everything by the margins and stretches the design canvas onto the
		// 4:3 area.
		GUI.skin=guiSkin;
//SKALOWANIE
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX,guiOffsetY,0), Quaternion.identity, new Vector3(screenWidth/HorisontalResolution, screenHeight/VerticalResolution, 1));
//END SKALOWANIE
		Rect ptDummyWindow = new Rect(Event.current.mousePosition.x+1, Event.current.mousePosition.y+1, CursorScale, CursorScale);
		// The custom pointer is window 500, CursorScale square, placed one unit right of and below
		// the mouse position and filled by WindowLoop. GUI windows paint above ordinary controls,
		// and BringWindowToFront keeps it above other windows too.
		GUI.Window (500, ptDummyWindow, WindowLoop, "", GroundStyle);
		GUI.BringWindowToFront(500);
		
		// Drawn before the other controls so every later label paints over it.
		DrawTlo(TloOffset, Tlo);

	    // Each category follows the same pattern: an invisible RepeatButton (empty text), then a
	    // label at the same rect that paints the image over it. RepeatButton is true on every pass
	    // while held, so lewa_kolumna is set while pressed. For category 1 this uses images 1 and
	    // 0 at offset 0.
	    if (GUI.RepeatButton(new Rect(lewa_wybor_offset[0].x,lewa_wybor_offset[0].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),"")) lewa_kolumna =1;
	    if (lewa_kolumna==1) GUI.Label(new Rect(lewa_wybor_offset[0].x,lewa_wybor_offset[0].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[1]);
	    else GUI.Label(new Rect(lewa_wybor_offset[0].x,lewa_wybor_offset[0].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[0]);
		
	    // Category 2 at offset 1 uses images 3 (selected) and 2.
	    if (GUI.RepeatButton(new Rect(lewa_wybor_offset[1].x,lewa_wybor_offset[1].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),"")) lewa_kolumna =2;
	    if (lewa_kolumna==2) GUI.Label(new Rect(lewa_wybor_offset[1].x,lewa_wybor_offset[1].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[3]);
	    else GUI.Label(new Rect(lewa_wybor_offset[1].x,lewa_wybor_offset[1].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[2]);
		
	    // Category 3 at offset 2 uses images 5 and 4.
	    if (GUI.RepeatButton(new Rect(lewa_wybor_offset[2].x,lewa_wybor_offset[2].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),"")) lewa_kolumna =3;
	    if (lewa_kolumna==3) GUI.Label(new Rect(lewa_wybor_offset[2].x,lewa_wybor_offset[2].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[5]);
	    else GUI.Label(new Rect(lewa_wybor_offset[2].x,lewa_wybor_offset[2].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[4]);
		
	    // Category 4 at offset 3 uses images 7 and 6.
	    if (GUI.RepeatButton(new Rect(lewa_wybor_offset[3].x,lewa_wybor_offset[3].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),"")) lewa_kolumna =4;
	    if (lewa_kolumna==4) GUI.Label(new Rect(lewa_wybor_offset[3].x,lewa_wybor_offset[3].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[7]);
	    else GUI.Label(new Rect(lewa_wybor_offset[3].x,lewa_wybor_offset[3].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[6]);
		
	    // Category 5 at offset 4 uses images 9 and 8.
	    if (GUI.RepeatButton(new Rect(lewa_wybor_offset[4].x,lewa_wybor_offset[4].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),"")) lewa_kolumna =5;
	    if (lewa_kolumna==5) GUI.Label(new Rect(lewa_wybor_offset[4].x,lewa_wybor_offset[4].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[9]);
	    else GUI.Label(new Rect(lewa_wybor_offset[4].x,lewa_wybor_offset[4].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[8]);
		
	    // Category 6 at offset 5 uses images 11 and 10.
	    if (GUI.RepeatButton(new Rect(lewa_wybor_offset[5].x,lewa_wybor_offset[5].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height),"")) lewa_kolumna =6;
	    if (lewa_kolumna==6) GUI.Label(new Rect(lewa_wybor_offset[5].x,lewa_wybor_offset[5].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[11]);
	    else GUI.Label(new Rect(lewa_wybor_offset[5].x,lewa_wybor_offset[5].y,lewa_kolumna_Images[0].width,lewa_kolumna_Images[0].height), lewa_kolumna_Images[10]);


	    // Nothing is drawn while no category is chosen. Otherwise the index is one less than the
	    // category, e.g. category 4 shows prawa_kolumna_tlo_Images[3], drawn at its own texture
	    // size.
	    if (lewa_kolumna>0) GUI.Label(new Rect(prawa_tlo_offset.x,prawa_tlo_offset.y,prawa_kolumna_tlo_Images[lewa_kolumna-1].width,prawa_kolumna_tlo_Images[lewa_kolumna-1].height), prawa_kolumna_tlo_Images[lewa_kolumna-1]);

	    // Only the selected category's options are drawn, all in the shared slots. Clicking sets
	    // the static directly, and the same pair pattern applies: here images 1/0, 3/2 and 5/4.
	    if (lewa_kolumna==1) {
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorSiersci=0;
		    if (KolorSiersci == 0) GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[1]);    
		    else GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[0]);    
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorSiersci=1;
		    if (KolorSiersci == 1) GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[3]);
		    else GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[2]);
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorSiersci=2;
		    if (KolorSiersci == 2) GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[5]);
		    else GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[4]);
		}
 
	    // Category 2 uses pairs 7/6, 9/8 and 11/10 in slots 0–2.
	    if (lewa_kolumna==2) {
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorGrzywy=0;
		    if (KolorGrzywy == 0) GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[7]);    
		    else GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[6]);    
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorGrzywy=1;
		    if (KolorGrzywy == 1) GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[9]);
		    else GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[8]);
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorGrzywy=2;
		    if (KolorGrzywy == 2) GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[11]);
		    else GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[10]);
		}		

	    // Category 3 uses pairs 13/12, 15/14 and 17/16 in slots 0–2.
	    if (lewa_kolumna==3) {
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorOgona=0;
		    if (KolorOgona == 0) GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[13]);    
		    else GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[12]);    
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorOgona=1;
		    if (KolorOgona == 1) GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[15]);
		    else GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[14]);
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) KolorOgona=2;
		    if (KolorOgona == 2) GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[17]);
		    else GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[16]);
		}
		
	    // Four options. Option 0 uses pair 37/36, while options 1–3 use 19/18, 21/20 and 23/22, so
	    // option 0's images sit apart from the rest.
	    if (lewa_kolumna==4) {
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Ubranko=0;
		    if (Ubranko == 0) GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[37]);    
		    else GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[36]);    
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Ubranko=1;
		    if (Ubranko == 1) GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[19]);
		    else GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[18]);
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Ubranko=2;
		    if (Ubranko == 2) GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[21]);
		    else GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[20]);
		    
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Ubranko=3;
		    if (Ubranko == 3) GUI.Label(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[23]);
		    else GUI.Label(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[22]);
		}

	    // Option 0 uses pair 39/38, and options 1–3 use 25/24, 27/26 and 29/28.
	    if (lewa_kolumna==5) {
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Tatuaz=0;
		    if (Tatuaz == 0) GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[39]);    
		    else GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[38]);    
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Tatuaz=1;
		    if (Tatuaz == 1) GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[25]);
		    else GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[24]);
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Tatuaz=2;
		    if (Tatuaz == 2) GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[27]);
		    else GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[26]);
		    
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Tatuaz=3;
		    if (Tatuaz == 3) GUI.Label(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[29]);
		    else GUI.Label(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[28]);
		}

	    // Option 0 uses pair 41/40, and options 1–3 use 31/30, 33/32 and 35/34. Index 41 is the
	    // highest read from the array.
	    if (lewa_kolumna==6) {
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Okulary=0;
		    if (Okulary == 0) GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[41]);    
		    else GUI.Label(new Rect(prawa_button_offset[0].x,prawa_button_offset[0].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[40]);    
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Okulary=1;
		    if (Okulary == 1) GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[31]);
		    else GUI.Label(new Rect(prawa_button_offset[1].x,prawa_button_offset[1].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[30]);
			
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Okulary=2;
		    if (Okulary == 2) GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[33]);
		    else GUI.Label(new Rect(prawa_button_offset[2].x,prawa_button_offset[2].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[32]);
		    
		    if (GUI.RepeatButton(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height),"")) Okulary=3;
		    if (Okulary == 3) GUI.Label(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[35]);
		    else GUI.Label(new Rect(prawa_button_offset[3].x,prawa_button_offset[3].y,prawa_kolumna_button_Images[0].width,prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[34]);
		}


		// GUI.Button reports one click on release, unlike the RepeatButtons above. The style is
		// looked up by name in guiSkin, and the check on zwalnianie stops a second coroutine from
		// starting.
		if (GUI.Button(new Rect(ZapiszProfilOffset.x,ZapiszProfilOffset.y,91,91),"", "ZapiszProfil")) if (zwalnianie == false) StartCoroutine(ZwalnianiePamieciDalej());
		// Same guard as above, but this button leads to load_level_back.
		if (GUI.Button(new Rect(PowrotOffset.x,PowrotOffset.y,91,91),"", "Powrot")) if (zwalnianie == false) StartCoroutine(ZwalnianiePamieciPowrot());
   }
	
	public virtual void  Update (){
		// Recomputed on every frame, so a window resize or resolution change is reflected in the
		// next OnGUI.
		ScaleGUI();
	}
	
	/// <summary>
	/// Window content coordinates start at the window's own corner, so (0,0) fills the pointer
	/// window. Input.GetMouseButton(0) stays true while the left button is held.
	/// </summary>
	public virtual void WindowLoop(int ID){
		if(Input.GetMouseButton(0))  GUI.Label(new Rect(0, 0, CursorScale, CursorScale), "", CursorPressed);
		else  GUI.Label(new Rect(0, 0, CursorScale, CursorScale), "", CursorNormal);
	}
	
	/// <summary>
	/// The rect is always 1024×768 design units, whatever the texture's own size.
	/// </summary>
	public virtual void DrawTlo(Vector2 pos, Texture2D image){
		GUI.Label( new Rect(pos.x,pos.y,1024, 768), image);
	}

	/// <summary>
	/// The flag is set first, so clicks during the unload are ignored. Yielding the AsyncOperation
	/// resumes the coroutine only after unused assets are released, and then the previous scene is
	/// loaded by build index.
	/// </summary>
	public virtual IEnumerator ZwalnianiePamieciPowrot () {
		zwalnianie = true;
		AsyncOperation async = Resources.UnloadUnusedAssets ();
    	yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel (load_level_back);
	}
	
	/// <summary>
	/// Same sequence as ZwalnianiePamieciPowrot, but it ends by loading load_level.
	/// </summary>
	public virtual IEnumerator ZwalnianiePamieciDalej () {
		zwalnianie = true;
		AsyncOperation async = Resources.UnloadUnusedAssets ();
    	yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel (load_level);
	}
	
	/// <summary>
	/// Fits the largest 4:3 area into the screen and centres it. Example: at 1920×1080 the ratio is
	/// about 1.778, so scaleRatio is 0.75, screenWidth becomes 1440 and guiOffsetX is 240. At
	/// 1024×1024 the ratio is 1, so screenHeight becomes 768 and guiOffsetY is 128.
	/// </summary>
	public virtual void ScaleGUI(){
    	//current resolution
     screenWidth=Screen.width;
     screenHeight=Screen.height;
     currentRatio=screenWidth/screenHeight;
 
       //check for possible pillarboxing or letterboxing and calculate scaling ratio
      if(currentRatio>1.34f)
       {   
         // Only width shrinks here, to height × 4/3, leaving bars left and right.
         scaleRatio=targetRatio/currentRatio;
         screenWidth*= scaleRatio;
         guiOffsetX=(Screen.width-screenWidth)/2;
         guiOffsetY=0;
        }
      else if(currentRatio< 1.33f)
       {
         // Height shrinks to width × 3/4, leaving bars above and below. Ratios between 1.33 and
         // 1.34 fall to the final branch: the full screen is used with zero margins.
         screenHeight*= currentRatio/targetRatio;
         guiOffsetY=(Screen.height-screenHeight)/2;
         guiOffsetX=0;
        }
      else guiOffsetX = guiOffsetY = 0;
		
	}
}
