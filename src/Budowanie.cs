/*
 * Drives a farm-building mode from LateUpdate: a preview of the chosen prefab follows the mouse on
 * a grid and is bought and placed on click, and in demolish mode a clicked building is removed for
 * half its price. Mode is set through static flags (ukladaj, glue, burzenie, usun_ukladany,
 * edytor_kolizja) that other code can set or read. Each frame handles exit requests first, then
 * demolition, then the follow-and-place step, and last the one-shot creation of a new preview.
 * Money, building counters and tutorial progress live in static fields of GUI_farma and
 * CzasController, and built objects are filed under the six grupa_parent groups by category.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]

public class Budowanie : MonoBehaviour {

	/// <summary>
	/// Receives a DodajOwoc call each time a fruit tree (2_13 to 2_15) or vegetable bed (4_7 to
	/// 4_9) is bought.
	/// </summary>
	public OwoceController owoceControllerLink;

	/// <summary>
	/// Category groups that built objects are parented to: index 0 holds section 1 and fountains, 1
	/// holds section 2, 2 holds section 3, 3 holds section 4, 4 holds stables and 5 holds section
	/// 6.
	/// </summary>
	public Transform[] grupa_parent;
	/// <summary>
	/// Prefabs indexed by obiekt_uloz; the same entry is used for the preview and for the object
	/// that is bought.
	/// </summary>
	public Transform[] obiekt_buduj;
	/// <summary>
	/// The current preview that follows the cursor; the placement step runs only while it exists
	/// and glue is set.
	/// </summary>
	public Transform obiekt_ukladaj;
	/// <summary>
	/// The "editor_collider" child of the object just bought, whose renderer is switched off right
	/// after creation.
	/// </summary>
	public Transform kolider_edytor;

	/// <summary>
	/// Grid step for snapping, in world units; it must not be zero, since x / 0 gives infinity and
	/// infinity * 0 gives NaN coordinates.
	/// </summary>
	public float skala_siatki;

	/// <summary>
	/// One-shot request: when set, the next LateUpdate creates a new preview and clears the flag.
	/// </summary>
	[System.NonSerialized]
	public static bool ukladaj;
	/// <summary>
	/// Index into obiekt_buduj of the object to preview and build.
	/// </summary>
	[System.NonSerialized]
	public static int obiekt_uloz;
	/// <summary>
	/// While true, clicks do not place anything; reset in Awake and copied into edytor each frame.
	/// </summary>
	[System.NonSerialized]
	public static bool edytor_kolizja;
	/// <summary>
	/// True while a preview is being carried; set when a preview is created and cleared by every
	/// exit path.
	/// </summary>
	[System.NonSerialized]
	public static bool glue;
	/// <summary>
	/// Request to leave build and demolish modes, handled at the start of the next frame in which
	/// the small menu is closed.
	/// </summary>
	[System.NonSerialized]
	public static bool usun_ukladany;
	/// <summary>
	/// Demolish mode: while true, a left click in the play area removes the object under the
	/// cursor.
	/// </summary>
	[System.NonSerialized]
	public static bool burzenie;
	
	/// <summary>
	/// Holds the same Transform as obiekt_ukladaj once a preview exists, so exit paths and the next
	/// preview can destroy it.
	/// </summary>
	public Transform ok_temp;

	/// <summary>
	/// Y rotation of the preview and of placed objects, cycling through 0, 90, 180 and 270.
	/// </summary>
	public int rotation_y;

	/// <summary>
	/// Latch so that holding Space turns the preview once per press rather than every frame.
	/// </summary>
	public bool RotateBlock;

	//koszty
	public int[] Ceny_dzial_1;
	/// <summary>
	/// Each Ceny_dzial_N array gives prices for section N, indexed by the tag number minus one;
	/// section 1 differs, with Fontanna1 and Fontanna2 at 1 and 2 and Budowanie1_2 to 1_4 at 3 to
	/// 5.
	/// </summary>
	public int[] Ceny_dzial_2;
	public int[] Ceny_dzial_3;
	public int[] Ceny_dzial_4;
	public int[] Ceny_dzial_5;
	public int[] Ceny_dzial_6;

	public float mouse_x;
	public float mouse_y;
	
	public Vector3 point_hit;
	public Vector3 point_temp;
	
	//EditorCollider
	public bool edytor;

	/// <summary>
	/// Copy of GUI_farma.kasa_total, refreshed each frame; nothing here reads it back.
	/// </summary>
	public int kasa1;

	/// <summary>
	/// Tags of the children of grupa_parent[4], rebuilt by SprawdzRodzajStajni each time it runs.
	/// </summary>
	public List<string> stajnie;
	/// <summary>
	/// Result of the last SprawdzCzyStajniaJestPusta call; a stable is demolished only when it
	/// equals 1.
	/// </summary>
	public int pustaStajnia;
	
	//Sprawdzenie czy myszka jest poza obszarem budowania
	[System.NonSerialized]
	public static bool myszkaPozaObszaremBudowania;

	/// <summary>
	/// Static fields keep their values across scene loads, so the editor-collision flag is cleared
	/// here to let clicks place objects again.
	/// </summary>
	public void Awake()
	{
		edytor_kolizja = false;
	}
	
	/// <summary>
	/// Set on a placing click and cleared 0.2 s later by StartBlock; it guards the click test
	/// together with budowanie.
	/// </summary>
	public bool block;
	public void LateUpdate()
	{
		// Cached so the screen-band tests below use the same cursor height.
		mouse_x = Input.mousePosition.x;
		mouse_y = Input.mousePosition.y;
		
		edytor = edytor_kolizja;

		kasa1 = GUI_farma.kasa_total;

		//Warstwa na której jest podłoże i prostopadłościan
		int layerMask = 9;

		// Shared by the demolish and placement raycasts; each overwrites it before use.
		RaycastHit hit = new RaycastHit();

		//Wyjście z trybu budowania
		if(usun_ukladany && !GUI_farma.male_menu)
		{
				// Leaving build mode clears the preview, the carry flag and demolish mode
				// together, so no mode stays half active.
				usun_ukladany = false;
				glue = false;
				burzenie = false;
				if(ok_temp)
				Destroy(ok_temp.gameObject);
		}

		//PPM
		if(Input.GetMouseButtonDown(1) && GUI_farma.tutorial == 0 && !GUI_farma.male_menu)
		{
				// Right click cancels the same way, but only outside the tutorial (tutorial == 0)
				// and with the small menu closed.
				usun_ukladany = false;
				glue = false;
				burzenie = false;
				if(ok_temp)
				Destroy(ok_temp.gameObject);
		}
		
		//Burzenie
		if(burzenie && Input.GetMouseButtonDown(0) && !(mouse_y <= Screen.height / 8.0f) &&
			!(mouse_y >= Screen.height - Screen.height / 10.0f) && !GUI_farma.male_menu)
		{
			// This raycast has no distance or mask, so any collider can be hit; a miss returns
			// from LateUpdate, which also skips placement and preview creation this frame.
			if(!Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit))
				return;
			
			
			// The tag checks are separate ifs, not else-ifs; a tag matches at most one of them,
			// and hit.transform stays readable after Destroy because Unity destroys objects at the
			// end of the frame.
			if (hit.transform.tag == "Budowanie1_1") 
			{
				Destroy(hit.transform.gameObject);
				// The refund is half the price, with integer division: a price of 75 gives back
				// 37.
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_1[0] / 2;
			}
			
			if (hit.transform.tag == "Fontanna1") 
			{	
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_1[1] / 2;
			}
			
			if (hit.transform.tag == "Fontanna2") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_1[2] / 2;
			}
			
			if (hit.transform.tag == "Budowanie1_2") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_1[3] / 2;
			}
			
			if (hit.transform.tag == "Budowanie1_3") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_1[4] / 2;
			}
			
			if (hit.transform.tag == "Budowanie1_4") 
			{
				// Removing this static rock sets GUI_farma.kamien to 0 before the object goes
				// away.
				if(hit.transform.gameObject.name == "1_12_static")
					GUI_farma.kamien = 0;	
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_1[5] / 2;
				
				// At tutorial step 6 this demolition moves the tutorial to step 7 and leaves
				// demolish mode.
				if (GUI_farma.tutorial == 6)
				{
					GUI_farma.tutorial = 7;
					burzenie = false;
				}	
			}
			
			if (hit.transform.tag == "Budowanie2_1") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[0] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_2") 
			{	
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[1] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_3") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[2] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_4") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[3] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_5") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[4] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_6") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[5] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_7") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[6] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_8") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[7] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_9") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[8] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_10") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[9] / 2;
			}
			
			// Trees with this tag cannot be demolished at tutorial step 6.
			if (hit.transform.tag == "Budowanie2_11" && GUI_farma.tutorial != 6) 
			{
				//Dodanie usuniętego owocu do tablicy w skrypcie ChildArray
				if(hit.transform.gameObject.name == "2_13(Clone)" || hit.transform.gameObject.name == "2_14(Clone)" ||
					hit.transform.gameObject.name == "2_15(Clone)")
					grupa_parent[1].gameObject.GetComponent<ChildArray>().CheckIndex(hit.transform);
					
				// Removing the static apple tree sets GUI_farma.jablon to 0.
				if(hit.transform.gameObject.name == "2_13_static")
					GUI_farma.jablon = 0;
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[10] / 2;
			}
			
			if (hit.transform.tag == "Budowanie2_12") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_2[11] / 2;
			}
			
			if (hit.transform.tag == "Budowanie3_1") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_3[0] / 2;
			}
			
			if (hit.transform.tag == "Budowanie3_2") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_3[1] / 2;
			}
			
			if (hit.transform.tag == "Budowanie3_3") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_3[2] / 2;
			}
			
			if (hit.transform.tag == "Budowanie3_4") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_3[3] / 2;
			}
			
			if (hit.transform.tag == "Budowanie4_1") 
			{
				// Each granary bought adds one to CzasController.spichlerz, so demolishing one
				// subtracts one.
				CzasController.spichlerz--;
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_4[0] / 2;
			}
			
			if (hit.transform.tag == "Budowanie4_2") 
			{
				// Objects built here are named after their prefab plus "(Clone)", which is how
				// Unity names instantiated copies; these name checks mirror the increments made on
				// purchase.
				if(hit.transform.gameObject.name == "4_2(Clone)")
					GUI_farma.prysznic--;
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_4[1] / 2;
			}
			
			if (hit.transform.tag == "Budowanie4_3") 
			{
				if(hit.transform.gameObject.name == "4_3(Clone)")
					GUI_farma.szczotkownia--;
				if(hit.transform.gameObject.name == "4_4(Clone)")
					CzasController.kompostownik--;
				if(hit.transform.gameObject.name == "4_5(Clone)")
					CzasController.studnia--;
				
				
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_4[2] / 2;
			}
			
			if (hit.transform.tag == "Budowanie4_4") 
			{
				//Dodanie usuniętych warzyw do tablicy w skrypcie ChildArray
				if (hit.transform.gameObject.name == "4_7(Clone)" || hit.transform.gameObject.name == "4_8(Clone)" ||
					hit.transform.gameObject.name == "4_9(Clone)")
						grupa_parent[3].gameObject.GetComponent<ChildArray>().CheckIndex(hit.transform);
				
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_4[3] / 2;
			}
			
			if (hit.transform.tag == "Budowanie4_5") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_4[4] / 2;
			}
			
			if (hit.transform.tag == "Budowanie4_6") 
			{
				Destroy(hit.transform.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_4[5] / 2;
			}
			
			// Here the tagged collider sits on a child, so its parent object is the one removed.
			if (hit.transform.tag == "Budowanie4_7") 
			{
				Destroy(hit.transform.parent.gameObject);
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_4[5] / 2;
			}
			
			if (hit.transform.tag == "Budowanie5_1") 
			{
				// The StajniaSpanie check decides whether the stable may go; when it does not
				// return 1, the click does nothing.
				SprawdzCzyStajniaJestPusta(hit.transform);
				if(pustaStajnia == 1)
				{
					GUI_farma.stajnia--;
					// Destroy waits for the end of the frame: the stable leaves its group now, so
					// that SprawdzRodzajStajni below no longer counts it.
					hit.transform.parent = null;
					Destroy(hit.transform.gameObject);
					GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_5[0] / 2;
					SprawdzRodzajStajni();
				}
			}
			
			if (hit.transform.tag == "Budowanie5_2") 
			{
				SprawdzCzyStajniaJestPusta(hit.transform);
				if(pustaStajnia == 1)
				{
					GUI_farma.stajnia--;
					// Destroy waits for the end of the frame: the stable leaves its group now, so
					// that SprawdzRodzajStajni below no longer counts it.
					hit.transform.parent = null;
					Destroy(hit.transform.gameObject);
					GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_5[1] / 2;
					SprawdzRodzajStajni();
				}
			}
			
			if (hit.transform.tag == "Budowanie5_3") 
			{
				SprawdzCzyStajniaJestPusta(hit.transform);
				if(pustaStajnia == 1)
				{
					GUI_farma.stajnia--;
					// Destroy waits for the end of the frame: the stable leaves its group now, so
					// that SprawdzRodzajStajni below no longer counts it.
					hit.transform.parent = null;
					Destroy(hit.transform.gameObject);
					GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_5[2] / 2;
					SprawdzRodzajStajni();
				}
			}
			
			if (hit.transform.tag == "Budowanie5_4") 
			{
				SprawdzCzyStajniaJestPusta(hit.transform);
				if(pustaStajnia == 1)
				{
					GUI_farma.stajnia--;
					// Destroy waits for the end of the frame: the stable leaves its group now, so
					// that SprawdzRodzajStajni below no longer counts it.
					hit.transform.parent = null;
					Destroy(hit.transform.gameObject);
					GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_5[3] / 2;
					SprawdzRodzajStajni();
				}
			}
			
			if (hit.transform.tag == "Budowanie5_5") 
			{
				SprawdzCzyStajniaJestPusta(hit.transform);
				if(pustaStajnia == 1)
				{
					GUI_farma.stajnia--;
					// Destroy waits for the end of the frame: the stable leaves its group now, so
					// that SprawdzRodzajStajni below no longer counts it.
					hit.transform.parent = null;
					Destroy(hit.transform.gameObject);
					GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_5[4] / 2;
					SprawdzRodzajStajni();
				}
			}
			
			if (hit.transform.tag == "Budowanie5_6") 
			{
				SprawdzCzyStajniaJestPusta(hit.transform);
				if(pustaStajnia == 1)
				{
					GUI_farma.stajnia--;
					// Destroy waits for the end of the frame: the stable leaves its group now, so
					// that SprawdzRodzajStajni below no longer counts it.
					hit.transform.parent = null;
					Destroy(hit.transform.gameObject);
					GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_5[5] / 2;
					SprawdzRodzajStajni();
				}
			}
			
			if (hit.transform.tag == "Budowanie6_1") 
			{
				Destroy(hit.transform.gameObject);
				grupa_parent[5].SendMessage("UpdateChildArray");
				GUI_farma.kasa_total = GUI_farma.kasa_total + Ceny_dzial_6[0] / 2;
				SprawdzRodzajStajni();
			}
		}

		//Budowanie
		if(!budowanie && obiekt_ukladaj && glue && !GUI_farma.male_menu)
		{
			// This raycast stops at 100 units and uses layerMask; a miss flags the cursor as
			// outside the build area and returns from LateUpdate.
			if(!Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, 100, layerMask))
			{
				myszkaPozaObszaremBudowania = true;
				return;
			}
			
			myszkaPozaObszaremBudowania = false;

			// Snaps the hit point to the grid: with skala_siatki 0.5 and x 1.3, 1.3 / 0.5 = 2.6
			// rounds to 3 and gives 1.5; Mathf.Round sends halves to the even number, so 2.5
			// becomes 2.
			point_hit = hit.point;
			
			// The preview floats 0.14 above the ground.
			point_temp.y = 0.14f;
			point_temp.x = Mathf.Round(point_hit.x / skala_siatki) * skala_siatki;
			point_temp.z = Mathf.Round(point_hit.z / skala_siatki) * skala_siatki;
			
			obiekt_ukladaj.position = point_temp;
			
			// Applied every frame, so a Space press shows in the preview on the following frame.
			obiekt_ukladaj.rotation = Quaternion.Euler(0, rotation_y, 0);

			// rotation_y goes 0, 90, 180, 270, then 360 is above 270 and wraps to 0.
			if(Input.GetKey(KeyCode.Space) && !RotateBlock)
			{
				RotateBlock = true;
				rotation_y += 90;
				if(rotation_y > 270)
					rotation_y = 0;
			}
			
			if(!Input.GetKey(KeyCode.Space))
			{
				RotateBlock = false;
			}
			
			//cena items
			if(!block && Input.GetMouseButtonDown(0) && !edytor_kolizja && !(mouse_y <= Screen.height / 8.0f) &&
				!(mouse_y >= Screen.height - Screen.height / 10.0f))
			{
				// budowanie stops this whole branch, preview tracking included, for 0.2 s after a
				// click, and block guards the click test; both coroutines clear them after the
				// same delay.
				block = true;
				budowanie = true;		
				StartCoroutine(StartBlock());
				StartCoroutine(StartBudowanie());
				
				// At each of these tutorial steps, placing an object leaves build mode and moves
				// the tutorial one step on.
				if(GUI_farma.tutorial == 10)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 11;
				}
				
								
				
				if(GUI_farma.tutorial == 21)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 22;
				}
				
				if(GUI_farma.tutorial == 26)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 27;
				}
				
				if(GUI_farma.tutorial == 33)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 34;
				}
				
				if(GUI_farma.tutorial == 40)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 41;
				}
				
				if(GUI_farma.tutorial == 45)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 46;
				}
				
				if(GUI_farma.tutorial == 52)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 53;
				}
				
				if(GUI_farma.tutorial == 57)
				{
					usun_ukladany = false;
					glue = false;
					burzenie = false;
					if(ok_temp)
					Destroy(ok_temp.gameObject);
					GUI_farma.tutorial = 58;
				}
				
				// These stay at zero unless a tag branch below sets them; nowySpichlerz and
				// nowyRodzajStajni mark a granary and the stable tier.
				int nowaKasa = 0;//wynik odejmowania koszty
				int koszt = 0;
				int nowySpichlerz = 0;
				int nowyRodzajStajni = 0;
				
				point_temp.y = 0;//Aby Object budujący schodził na pozycję Y = 0, a nie 0.14
				
				// The object is created before the price check; if the player cannot pay, the
				// object is destroyed again.
				Transform create = Instantiate(obiekt_buduj[obiekt_uloz],point_temp,Quaternion.identity) as Transform;
				
				// Find looks only at direct children for the name "editor_collider", and the
				// renderer is used at once, so each buildable prefab needs that child.
				kolider_edytor = (create.Find("editor_collider"));
				kolider_edytor.renderer.enabled = false;
							
				//Ceny i okna 1
				if(create.transform.tag == "Budowanie1_1" || create.transform.tag == "Budowanie1_2" || 
					create.transform.tag == "Budowanie1_3" || create.transform.tag == "Budowanie1_4")
				{
				
					if(create.transform.tag == "Budowanie1_1")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_1[0];
						koszt = Ceny_dzial_1[0];
					}

					if(create.transform.tag == "Budowanie1_2")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_1[3];
						koszt = Ceny_dzial_1[3];
					}

					if(create.transform.tag == "Budowanie1_3")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_1[4];
						koszt = Ceny_dzial_1[4];
					}
					
					if(create.transform.tag == "Budowanie1_4")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_1[5];
						koszt = Ceny_dzial_1[5];
					}
					
					// Affordability test: with 100 in kasa_total and a price of 120, nowaKasa is
					// -20, the object is destroyed and the money stays at 100; at 120 exactly the
					// purchase goes through and leaves 0.
					if(nowaKasa >= 0)
					{
						GUI_farma.kasa_total = nowaKasa;
						// GUI_farma.dekoracje gains the full price of every purchase in every
						// category.
						GUI_farma.dekoracje = GUI_farma.dekoracje + koszt;
						create.parent = grupa_parent[0];
					}
					else
					{
						Destroy(create.gameObject); //nie muszą być instantiate
					}
					
				}
				
				if(create.transform.tag == "Fontanna1" || create.transform.tag == "Fontanna2")
				{
					if(create.transform.tag == "Fontanna1")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_1[1];
						koszt = Ceny_dzial_1[1];
					}
					
					if(create.transform.tag == "Fontanna2")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_1[2];
						koszt = Ceny_dzial_1[2];
					}
					if(nowaKasa >= 0)
					{
						GUI_farma.dekoracje = GUI_farma.dekoracje + koszt;
						GUI_farma.kasa_total = nowaKasa;
						create.parent = grupa_parent[0];
						
					}
					else
					{
						Destroy(create.gameObject); //nie muszą być instantiate
					}
				}
				
				//Ceny i okna 2
				if(create.transform.tag == "Budowanie2_1" || create.transform.tag == "Budowanie2_2" || 
					create.transform.tag == "Budowanie2_3" || create.transform.tag == "Budowanie2_4" || 
					create.transform.tag == "Budowanie2_5" || create.transform.tag == "Budowanie2_6" || 
					create.transform.tag == "Budowanie2_7" || create.transform.tag == "Budowanie2_8" || 
					create.transform.tag == "Budowanie2_9" || create.transform.tag == "Budowanie2_10" || 
					create.transform.tag == "Budowanie2_11" || create.transform.tag == "Budowanie2_12") 
				{
					
					if(create.transform.tag == "Budowanie2_1")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[0];
						koszt = Ceny_dzial_2[0];
					}
										
					if(create.transform.tag == "Budowanie2_2")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[1];
						koszt = Ceny_dzial_2[1];
					}
					
					if(create.transform.tag == "Budowanie2_3")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[2];
						koszt = Ceny_dzial_2[2];
					}

					if(create.transform.tag == "Budowanie2_4")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[3];
						koszt = Ceny_dzial_2[3];
					}

					if(create.transform.tag == "Budowanie2_5")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[4];
						koszt = Ceny_dzial_2[4];
					}

					if(create.transform.tag == "Budowanie2_6")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[5];
						koszt = Ceny_dzial_2[5];
					}

					if(create.transform.tag == "Budowanie2_7")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[6];
						koszt = Ceny_dzial_2[6];
					}

					if(create.transform.tag == "Budowanie2_8")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[7];
						koszt = Ceny_dzial_2[7];
					}

					if(create.transform.tag == "Budowanie2_9")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[8];
						koszt = Ceny_dzial_2[8];
					}
					
					if(create.transform.tag == "Budowanie2_10")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[9];
						koszt = Ceny_dzial_2[9];
					}
					
					if(create.transform.tag == "Budowanie2_11")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[10];
						koszt = Ceny_dzial_2[10];
					}
					
					if(create.transform.tag == "Budowanie2_12")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_2[11];
						koszt = Ceny_dzial_2[11];
					}
					
					if(nowaKasa >= 0)
					{
						// The new tree or bed is parented to its group before the matching entry
						// is added to the fruit controller.
						create.parent = grupa_parent[1];

						// Each fruit is registered with the current CzasController day and hour;
						// the name checks rely on Unity's "(Clone)" suffix.
						if(create.transform.gameObject.name == "2_13(Clone)")
							owoceControllerLink.DodajOwoc("jablko", CzasController.dzienGlobal, CzasController.godzinaGlobal, 0);
						if(create.transform.gameObject.name == "2_14(Clone)")
							owoceControllerLink.DodajOwoc("gruszka", CzasController.dzienGlobal, CzasController.godzinaGlobal, 0);
						if(create.transform.gameObject.name == "2_15(Clone)")
							owoceControllerLink.DodajOwoc("czeresnia", CzasController.dzienGlobal, CzasController.godzinaGlobal, 0);
						
						GUI_farma.dekoracje = GUI_farma.dekoracje + koszt;
						GUI_farma.kasa_total = nowaKasa;
					}
					else
					{
						Destroy(create.gameObject); //nie muszą być instantiate
					}
					
				}
				
				//Ceny i okna 3
				if(create.transform.tag == "Budowanie3_1" || create.transform.tag == "Budowanie3_2" ||
					create.transform.tag == "Budowanie3_3" || create.transform.tag == "Budowanie3_4") 
				{
					
					if(create.transform.tag == "Budowanie3_1")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_3[0];
						koszt = Ceny_dzial_3[0];
					}
					
					if(create.transform.tag == "Budowanie3_2")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_3[1];
						koszt = Ceny_dzial_3[1];
					}

					if(create.transform.tag == "Budowanie3_3")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_3[2];
						koszt = Ceny_dzial_3[2];
					}

					if(create.transform.tag == "Budowanie3_4")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_3[3];
						koszt = Ceny_dzial_3[3];
					}
					
					if(nowaKasa >= 0)
					{
						GUI_farma.dekoracje = GUI_farma.dekoracje + koszt;
						GUI_farma.kasa_total = nowaKasa;
						create.parent = grupa_parent[2];
					}
					else
					{
						Destroy(create.gameObject); //nie muszą być instantiate
					}
				}
				
								
				//Ceny i okna 4
				if(create.transform.tag == "Budowanie4_1" || create.transform.tag == "Budowanie4_2" || 
					create.transform.tag == "Budowanie4_3" || create.transform.tag == "Budowanie4_4" || 
					create.transform.tag == "Budowanie4_5" || create.transform.tag == "Budowanie4_6") 
				{
					
					if(create.transform.tag == "Budowanie4_1")
					{			
						// The granary flag is applied only after payment succeeds, so a purchase
						// that cannot be paid does not raise the counter.
						nowySpichlerz = 1;
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_4[0];
						koszt = Ceny_dzial_4[0];
					}
					
					if(create.transform.tag == "Budowanie4_2")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_4[1];
						koszt = Ceny_dzial_4[1];
					}

					if(create.transform.tag == "Budowanie4_3")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_4[2];
						koszt = Ceny_dzial_4[2];
					}

					if(create.transform.tag == "Budowanie4_4")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_4[3];
						koszt = Ceny_dzial_4[3];
					}
					
					if(create.transform.tag == "Budowanie4_5")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_4[4];
						koszt = Ceny_dzial_4[4];
					}
					
					if(create.transform.tag == "Budowanie4_6")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_4[5];
						koszt = Ceny_dzial_4[5];
					}
					
					if(create.transform.tag == "Budowanie4_7")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_4[5];
						koszt = Ceny_dzial_4[5];
					}

					if(nowaKasa >= 0)
					{
						GUI_farma.dekoracje = GUI_farma.dekoracje + koszt;
						GUI_farma.kasa_total = nowaKasa;
						create.parent = grupa_parent[3];
						
						if (create.transform.gameObject.name == "4_7(Clone)")
							owoceControllerLink.DodajOwoc("marchewka", CzasController.dzienGlobal, CzasController.godzinaGlobal, 0);
						if (create.transform.gameObject.name == "4_8(Clone)")
							owoceControllerLink.DodajOwoc("kapusta", CzasController.dzienGlobal, CzasController.godzinaGlobal, 0);
						if (create.transform.gameObject.name == "4_9(Clone)")
							owoceControllerLink.DodajOwoc("dynia", CzasController.dzienGlobal, CzasController.godzinaGlobal, 0);
						
						// Each counter raised here has a matching decrement in the demolish
						// branch.
						if (nowySpichlerz != 0)
							CzasController.spichlerz++;
						
						if(create.transform.gameObject.name == "4_5(Clone)")
							CzasController.studnia++;
						if(create.transform.gameObject.name == "4_4(Clone)")
							CzasController.kompostownik++;
						if(create.transform.gameObject.name == "4_2(Clone)")
							GUI_farma.prysznic++;
						if(create.transform.gameObject.name == "4_3(Clone)")
							GUI_farma.szczotkownia++;
							
					}
					else
					{
						Destroy(create.gameObject); //nie muszą być instantiate
					}
					
				}
				
				//Ceny i okna 5
				if(create.transform.tag == "Budowanie5_1" || create.transform.tag == "Budowanie5_2" ||
					create.transform.tag == "Budowanie5_3" || create.transform.tag == "Budowanie5_4" || create.transform.tag == "Budowanie5_5" ||
					create.transform.tag == "Budowanie5_6") 
				{
					
					if(create.transform.tag == "Budowanie5_1")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_5[0];
						koszt = Ceny_dzial_5[0];
						nowyRodzajStajni = 1;
					}
					
					if(create.transform.tag == "Budowanie5_2")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_5[1];
						koszt = Ceny_dzial_5[1];
						nowyRodzajStajni = 2;
					}
					
					if(create.transform.tag == "Budowanie5_3")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_5[2];
						koszt = Ceny_dzial_5[2];
						nowyRodzajStajni = 3;
					}
					
					if(create.transform.tag == "Budowanie5_4")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_5[3];
						koszt = Ceny_dzial_5[3];
						nowyRodzajStajni = 4;
					}
					
					if(create.transform.tag == "Budowanie5_5")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_5[4];
						koszt = Ceny_dzial_5[4];
						nowyRodzajStajni = 5;
					}
					
					if(create.transform.tag == "Budowanie5_6")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_5[5];
						koszt = Ceny_dzial_5[5];
						nowyRodzajStajni = 6;
					}
					
					if(nowaKasa >= 0)
					{
						// The stable tier only rises when buying; demolition recomputes it from
						// the stables that remain.
						if(nowyRodzajStajni > GUI_farma.rodzajStajni)
							GUI_farma.rodzajStajni = nowyRodzajStajni;
						GUI_farma.stajnia += 1;
						GUI_farma.dekoracje = GUI_farma.dekoracje + koszt;
						GUI_farma.kasa_total = nowaKasa;
						// Each bought stable takes the next value of GUI_farma.myID and the
						// counter then advances, so stables are numbered in order of purchase.
						create.gameObject.GetComponent<MyObjectID>().id = GUI_farma.myID;
						GUI_farma.myID += 1;
						create.parent = grupa_parent[4];
					}
					else
					{
						Destroy(create.gameObject); //nie muszą być instantiate
					}
					
				}
				
				//Ceny i okna 6
				if(create.transform.tag == "Budowanie6_1") 
				{
					
					if(create.transform.tag == "Budowanie6_1")
					{
						nowaKasa = GUI_farma.kasa_total - Ceny_dzial_6[0];
						koszt = Ceny_dzial_6[0];
					}
					
					if(nowaKasa >= 0)
					{
						GUI_farma.dekoracje = GUI_farma.dekoracje + koszt;
						GUI_farma.kasa_total = nowaKasa;
						// The group is parented first and then refreshed, so its ChildArray lists the new
						// child.
						create.parent = grupa_parent[5];
						// UpdateChildArray is sent by name through SendMessage, so the component
						// on grupa_parent[5] that handles it is found at run time.
						grupa_parent[5].SendMessage("UpdateChildArray");
					}
					else
					{
						Destroy(create.gameObject); //nie muszą być instantiate
					}
				}
				
				// Position and rotation are applied after the category branches; the instance was
				// created with identity rotation, so this is where it gets rotation_y.
				create.position = point_temp;
				create.rotation = Quaternion.Euler(0, rotation_y, 0);
			}
		}

		//Budowanie
		if(ukladaj && !GUI_farma.male_menu)
		{
			// Cleared first so the request creates exactly one preview.
			ukladaj = false;
			
			// The preview is created at the last snapped point, so it shows where the cursor was
			// and moves on the next frame that runs placement.
			obiekt_ukladaj = Instantiate(obiekt_buduj[obiekt_uloz],point_temp,Quaternion.identity) as Transform;
			
			// The preview is expected to hold a KolizjeEdytor in its children; it is enabled only
			// on the preview, not on bought objects.
			KolizjeEdytor editor_script = obiekt_ukladaj.gameObject.GetComponentInChildren<KolizjeEdytor>();
			editor_script.enabled = true;

			glue = true;
			
			// An earlier preview is destroyed unless it is the object just created, so only one
			// preview exists at a time.
			if(ok_temp && ok_temp != obiekt_ukladaj)
				Destroy(ok_temp.gameObject);
			
			ok_temp = obiekt_ukladaj;
		}
	}
	
	/// <summary>
	/// Sets GUI_farma.rodzajStajni to the highest stable tier still under grupa_parent[4], or 0 if
	/// none remain: children tagged Budowanie5_2 and Budowanie5_4 give 4.
	/// </summary>
	public virtual void SprawdzRodzajStajni()
	{
		stajnie = new List<string>();
		for (int i = 0; i < grupa_parent[4].childCount; i++)
		{
			stajnie.Add(grupa_parent[4].GetChild(i).tag);
		}
			
			if(stajnie.Contains("Budowanie5_6"))
				GUI_farma.rodzajStajni = 6;
			else if (stajnie.Contains("Budowanie5_5"))
				GUI_farma.rodzajStajni = 5;
			else if (stajnie.Contains("Budowanie5_4"))
				GUI_farma.rodzajStajni = 4;
			else if (stajnie.Contains("Budowanie5_3"))
				GUI_farma.rodzajStajni = 3;
			else if (stajnie.Contains("Budowanie5_2"))
				GUI_farma.rodzajStajni = 2;
			else if (stajnie.Contains("Budowanie5_1"))
				GUI_farma.rodzajStajni = 1;
			else
				GUI_farma.rodzajStajni = 0;
		
	}
	
	/// <summary>
	/// The Transform must carry a StajniaSpanie component; the result is stored in pustaStajnia
	/// rather than returned, so callers read that field right after the call.
	/// </summary>
	public virtual void SprawdzCzyStajniaJestPusta(Transform t)
	{
		StajniaSpanie sparsdzStajnie = t.gameObject.GetComponent<StajniaSpanie>();
		pustaStajnia = sparsdzStajnie.SprawdzCzyStajniaJestPusta();
	}
	
	public bool budowanie;
	/// <summary>
	/// Clears block 0.2 s after a placing click.
	/// </summary>
	public virtual IEnumerator StartBlock()
	{
		yield return new WaitForSeconds(0.2f);
		block = false;			
	}
	
	/// <summary>
	/// Clears budowanie 0.2 s after a placing click, which lets the placement branch run again.
	/// </summary>
	public virtual IEnumerator StartBudowanie()
	{
		yield return new WaitForSeconds(0.2f);
		budowanie = false;
	}
}
