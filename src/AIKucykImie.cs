/*
 * Rolls and shows one AI pony's identity: job index, sex, starting age, aspiration, name and
 * marital status, with the name written to textMesh. Start rolls these once and then enables the
 * AIFriendController, whose Update reads plec and status. LosujDaneImie rerolls the same data and
 * then the friend data. LateUpdate pins this object's rotation and switches its renderer between
 * conversation display, a timed display from ShowImie, and hidden.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AIKucykImie : MonoBehaviour
{

	public string[] imionaZenskie;
	public string[] imionaMeskie;
	public string[] aspiracjeText;


	public int plec;	//0-M	1-K
	public int zawod;
	public int wiek;
	public int wiekStart;
	public string aspiracje;
	public string status;
	public string kucykImie;
	public TextMesh textMesh;
	public Transform kucykLink;
	public AIShowFryzuraOgon fryzuraScript;
	public AIFriendController friendScript;

	private int x;
	private int y;
	private int z;
	private GameObject miastoLink;
	private int liczba;
	private bool imie = false;
	private bool imieKursor = false;

	public virtual void Start ()
	{

		miastoLink = GameObject.Find("Miasto");

		x = 90;
		y = 0;
		z = 0;

		// The yaw is 45 only when an object named Miasto exists, otherwise 0.
		if(miastoLink) y = 45;

		// zawod is 0–7, since Range's int upper bound is exclusive. Sex then follows the hair
		// style: styles 0–1 pick either, 2–4 give 1, 5–7 give 0, and any other style keeps the
		// previous plec.
		zawod = UnityEngine.Random.Range(0, 8);

		//metoda na plec - ze fryzury
		if(fryzuraScript.rand_fryzura == 0 || fryzuraScript.rand_fryzura == 1) plec = UnityEngine.Random.Range(0, 2);
		else if(fryzuraScript.rand_fryzura == 2 || fryzuraScript.rand_fryzura == 3 || fryzuraScript.rand_fryzura == 4) plec = 1;
		else if(fryzuraScript.rand_fryzura == 5 || fryzuraScript.rand_fryzura == 6 || fryzuraScript.rand_fryzura == 7) plec = 0;

		// wiekStart is 1–10; Update adds the global day counter to get wiek.
		wiekStart = UnityEngine.Random.Range(1, 11);
		aspiracje = aspiracjeText[UnityEngine.Random.Range(0, aspiracjeText.Length)];

		if(plec == 0) 
		{
			liczba = (UnityEngine.Random.Range(0, imionaMeskie.Length));
			kucykImie = imionaMeskie[liczba];
			textMesh.text = kucykImie;
		}
		else 
		{
			liczba = UnityEngine.Random.Range(0, imionaZenskie.Length);
			kucykImie = imionaZenskie[liczba];
			textMesh.text = kucykImie;
		}

		// Values 0 and 1 give single and 2 gives married, so about two in three ponies start
		// single.
		int rand = UnityEngine.Random.Range(0, 3);
		if(rand == 0 || rand == 1)
		{
			if(plec == 0) status = "single";
			else if(plec == 1) status = "single";
		}
		else if(rand == 2)
		{
			if(plec == 0) status = "married";
			else if(plec == 1) status = "married";
		}
		// Enabling it here means its Update first runs with plec and status already rolled.
		friendScript.enabled = true;

	}

	/// <summary>
	/// Forces the Euler angles to (x, y, z) each frame, whatever the parent does. The renderer
	/// stays on while imie is set, and is hidden otherwise unless a ShowImie display, marked by
	/// imieKursor, is running.
	/// </summary>
	public virtual void LateUpdate ()
	{
		int x2 = x;
		Vector3 katX = transform.eulerAngles;
		katX.x = x2;
		transform.eulerAngles = katX;
		
		int y2 = y;
		Vector3 katY = transform.eulerAngles;
		katY.y = y2;
		transform.eulerAngles = katY;
		
		int z2 = z;
		Vector3 katZ = transform.eulerAngles;
		katZ.z = z2;
		transform.eulerAngles = katZ;
		
		
		if(imie) 
		{
			if(!renderer.enabled) renderer.enabled = true;
		}
		else if(!imie && !imieKursor)
		{
			if(renderer.enabled) renderer.enabled = false;
		}
	}

	public virtual void Update ()
	{
		wiek = CzasController.licznikDniGlobal + wiekStart;

	}

	/// <summary>
	/// Must run as a coroutine; it shows a hidden name for two seconds and does nothing if the name
	/// is already visible.
	/// </summary>
	public virtual IEnumerator ShowImie()
	{

		if(!renderer.enabled)
		{
			imieKursor = true;
			renderer.enabled = true;
			yield return new WaitForSeconds(2);
			imieKursor = false;
			renderer.enabled = false;
		}
	}

	public virtual void ShowImieRozmowa() 
	{
		imie = true;
	}

	public virtual void HideImieRozmowa()
	{
		imie = false;
	}

	public virtual void LosujDaneImie()
	{
		zawod = UnityEngine.Random.Range(0, 8); 
		
		//metoda na plec - ze fryzury
		if(fryzuraScript.rand_fryzura == 0 || fryzuraScript.rand_fryzura == 1) plec = UnityEngine.Random.Range(0, 2);
		else if(fryzuraScript.rand_fryzura == 2 || fryzuraScript.rand_fryzura == 3 || fryzuraScript.rand_fryzura == 4) plec = 1;
		else if(fryzuraScript.rand_fryzura == 5 || fryzuraScript.rand_fryzura == 6 || fryzuraScript.rand_fryzura == 7) plec = 0;
		
		wiekStart = UnityEngine.Random.Range(1, 11);
		aspiracje = aspiracjeText[UnityEngine.Random.Range(0, aspiracjeText.Length)];
		
		if(plec == 0) 
		{
			liczba = (UnityEngine.Random.Range(0, imionaMeskie.Length));
			kucykImie = imionaMeskie[liczba];
			textMesh.text = kucykImie;
		}
		else 
		{
			liczba = UnityEngine.Random.Range(0, imionaZenskie.Length);
			kucykImie = imionaZenskie[liczba];
			textMesh.text = kucykImie;
		}
		
		int rand = UnityEngine.Random.Range(0, 3);
		if(rand == 0 || rand == 1)
		{
			if(plec == 0) status = "single";
			else if(plec == 1) status = "single";
		}
		else if(rand == 2)
		{
			if(plec == 0) status = "married";
			else if(plec == 1) status = "married";
		}

		// Friend data is rerolled last, after the new name and status are set.
		friendScript.LosujDaneFriend();
	}

}
