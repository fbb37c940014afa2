/*
 * Shows editorCollider's renderer with the given material while the mouse is over this object and
 * Budowanie.burzenie is set, and hides it when the mouse leaves. Each frame it also hides the
 * renderer whenever neither Budowanie.glue nor Budowanie.burzenie is set.
 */
using UnityEngine;

public class ObjectPodswietlenie : MonoBehaviour
{
	public GameObject editorCollider;
	public Material material;

	public virtual void OnMouseOver()
	{
		if (Budowanie.burzenie)
		{
			editorCollider.renderer.enabled = true;
			editorCollider.renderer.material = material;
		}
	}
	
	public virtual void OnMouseExit()
	{
		if (Budowanie.burzenie)
			editorCollider.renderer.enabled = false;
	}
	
	public virtual void Update()
	{
		if (!Budowanie.glue && !Budowanie.burzenie)
			editorCollider.renderer.enabled = false;
	}
}
