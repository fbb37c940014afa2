/*
 * Hands player control to one of two panel controllers when the object named KUCYK enters this
 * trigger. The entry handler chooses by budynek and by the hour in CzasController.godzinaGlobal
 * between Show, which hides the main GUI and enables budynkiGUIController, and Show2, which blocks
 * clicks and enables zamknieteController; Hide and Hide2 undo them. Several kinds also require
 * GUI_miasto_park.dorosly to be 1. The wszedl flag latches the entry, and the exit handler clears
 * it together with LocationController.studioWizazu.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BudynkiController : MonoBehaviour
{
	public budynki budynek;

	public GameObject guiLink;

	public GameObject kucykGuiLink;

	public GameObject playerLink;

	public TapControlPC_Mobile playerController;

	public BudynkiGUIController budynkiGUIController;

	public ZamknieteController zamknieteController;

	public int studioWizazuNumerSceny;

	/// <summary>
	/// Set on the first KUCYK entry and cleared on exit; while it is set, further entry events do
	/// nothing.
	/// </summary>
	public bool wszedl;

	public virtual void Awake()
	{
		wszedl = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "KUCYK" && !wszedl)
		{
			wszedl = true;
			// Advances tutorial step 65 to 66 on entry to any building, before the building kind
			// is checked.
			if (GUI_miasto_park.tutorial == 65)
			{
				GUI_miasto_park.tutorial = 66;
			}
			if (budynek == budynki.apteka)
			{
				playerLink = other.gameObject;
				StartCoroutine(Show());
			}
			else if (budynek == budynki.biblioteka)
			{
				// Bounds are strict: hours 7 to 21 run Show, while 22 and later or 6 and earlier
				// run Show2.
				if (CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 22)
				{
					playerLink = other.gameObject;
					StartCoroutine(Show());
				}
				else
				{
					playerLink = other.gameObject;
					StartCoroutine(Show2());
				}
			}
			else if (budynek == budynki.cyrk)
			{
				// When dorosly is not 1 neither coroutine starts, yet wszedl stays true until
				// KUCYK leaves the trigger.
				if (GUI_miasto_park.dorosly == 1)
				{
					// An OR window wraps past midnight: with >11 || <4, hours 12 to 23 and 0 to 3
					// run Show, and 4 to 11 run Show2.
					if (CzasController.godzinaGlobal > 11 || CzasController.godzinaGlobal < 4)
					{
						playerLink = other.gameObject;
						StartCoroutine(Show());
					}
					else
					{
						playerLink = other.gameObject;
						StartCoroutine(Show2());
					}
				}
			}
			else if (budynek == budynki.dyskoteka)
			{
				if (GUI_miasto_park.dorosly == 1)
				{
					if (CzasController.godzinaGlobal > 15 || CzasController.godzinaGlobal < 8)
					{
						playerLink = other.gameObject;
						StartCoroutine(Show());
					}
					else
					{
						playerLink = other.gameObject;
						StartCoroutine(Show2());
					}
				}
			}
			else if (budynek == budynki.kawiarnia)
			{
				if (CzasController.godzinaGlobal > 11 || CzasController.godzinaGlobal < 4)
				{
					playerLink = other.gameObject;
					StartCoroutine(Show());
				}
				else
				{
					playerLink = other.gameObject;
					StartCoroutine(Show2());
				}
			}
			else if (budynek == budynki.placZabaw)
			{
				playerLink = other.gameObject;
				StartCoroutine(Show());
			}
			else if (budynek == budynki.restauracja)
			{
				// For hours up to 23, every hour from 8 on runs Show and 0 to 7 run Show2.
				if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 24)
				{
					playerLink = other.gameObject;
					StartCoroutine(Show());
				}
				else
				{
					playerLink = other.gameObject;
					StartCoroutine(Show2());
				}
			}
			else if (budynek == budynki.salonPieknosci)
			{
				if (GUI_miasto_park.dorosly == 1)
				{
					if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 22)
					{
						playerLink = other.gameObject;
						StartCoroutine(Show());
					}
					else
					{
						playerLink = other.gameObject;
						StartCoroutine(Show2());
					}
				}
			}
			else if (budynek == budynki.sklep)
			{
				playerLink = other.gameObject;
				StartCoroutine(Show());
			}
			else if (budynek == budynki.szkola)
			{
				if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 20)
				{
					playerLink = other.gameObject;
					StartCoroutine(Show());
				}
				else
				{
					playerLink = other.gameObject;
					StartCoroutine(Show2());
				}
			}
			else if (budynek == budynki.teatr)
			{
				if (GUI_miasto_park.dorosly == 1)
				{
					if (CzasController.godzinaGlobal > 9 || CzasController.godzinaGlobal < 4)
					{
						playerLink = other.gameObject;
						StartCoroutine(Show());
					}
					else
					{
						playerLink = other.gameObject;
						StartCoroutine(Show2());
					}
				}
			}
			else if (budynek == budynki.uniwersytet)
			{
				if (GUI_miasto_park.dorosly == 1)
				{
					if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 20)
					{
						playerLink = other.gameObject;
						StartCoroutine(Show());
					}
					else
					{
						playerLink = other.gameObject;
						StartCoroutine(Show2());
					}
				}
			}
			else if (budynek == budynki.studioWizazu && !LocationController.studioWizazu)
			{
				if (GUI_miasto_park.dorosly == 1)
				{
					if (CzasController.godzinaGlobal > 7 && CzasController.godzinaGlobal < 22)
					{
						guiLink.SendMessage("StartLoading", studioWizazuNumerSceny);
					}
					else
					{
						playerLink = other.gameObject;
						StartCoroutine(Show2());
					}
				}
			}
			else if (budynek == budynki.amfiteatr)
			{
				if (GUI_miasto_park.dorosly == 1)
				{
					if (CzasController.godzinaGlobal > 15 || CzasController.godzinaGlobal < 8)
					{
						playerLink = other.gameObject;
						StartCoroutine(Show());
					}
					else
					{
						playerLink = other.gameObject;
						StartCoroutine(Show2());
					}
				}
			}
			else if (budynek == budynki.gazeta)
			{
				// No hour or dorosly check applies here; guiLink receives ShowGazeta and neither
				// coroutine runs.
				guiLink.SendMessage("ShowGazeta");
			}
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name == "KUCYK")
		{
			wszedl = false;
			LocationController.studioWizazu = false;
		}
	}

	/// <summary>
	/// Calls HideGUI on guiLink's GUI_miasto_park component, deactivates kucykGuiLink and stops the
	/// player. After 0.2 seconds of scaled time it disables playerController and enables
	/// budynkiGUIController.
	/// </summary>
	public virtual IEnumerator Show()
	{
		UnityRuntimeServices.Invoke(guiLink.GetComponent("GUI_miasto_park"), "HideGUI", new object[0], typeof(MonoBehaviour));
		kucykGuiLink.SetActiveRecursively(false);
		playerController.StopMoving();
		yield return new WaitForSeconds(0.2f);
		playerController.enabled = false;
		budynkiGUIController.enabled = true;
	}

	/// <summary>
	/// Leaves the main GUI and kucykGuiLink visible, sets GUI_miasto_park.zablokujKlikanie instead,
	/// and after the same 0.2 second wait hands control to zamknieteController.
	/// </summary>
	public virtual IEnumerator Show2()
	{
		GUI_miasto_park.zablokujKlikanie = true;
		playerController.StopMoving();
		yield return new WaitForSeconds(0.2f);
		playerController.enabled = false;
		zamknieteController.enabled = true;
	}

	/// <summary>
	/// Disables the panel controller first, then restores the GUI and kucykGuiLink; StartMoving
	/// runs only after playerController has been re-enabled.
	/// </summary>
	public virtual void Hide()
	{
		budynkiGUIController.enabled = false;
		UnityRuntimeServices.Invoke(guiLink.GetComponent("GUI_miasto_park"), "ShowGUI", new object[0], typeof(MonoBehaviour));
		kucykGuiLink.SetActiveRecursively(true);
		playerController.enabled = true;
		playerController.StartMoving();
	}

	/// <summary>
	/// Reverses Show2: disables zamknieteController, clears zablokujKlikanie and gives movement
	/// back to the player.
	/// </summary>
	public virtual void Hide2()
	{
		zamknieteController.enabled = false;
		GUI_miasto_park.zablokujKlikanie = false;
		playerController.enabled = true;
		playerController.StartMoving();
	}
}
