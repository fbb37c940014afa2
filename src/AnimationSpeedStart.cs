/*
 * Starts a walk animation, then switches each frame to idle, sad or farewell animations by the
 * band animacja falls in.
 */
using UnityEngine;

[System.Serializable]
public class AnimationSpeedStart : MonoBehaviour
{
	public string statename = "C4D Animation Take";

	public float speed = 0.5f;

	public bool cutscena = false;

	public float animacja = 0;

	public virtual void Start()
	{
		// In a cutscene the named state keeps its own speed.
		if (!cutscena)
			animation[statename].speed = speed;
		animation.Play("walk");
	}

	public virtual void StopAnim()
	{
		animation.Stop("walk");
	}

	public virtual void Update()
	{
		// Bands are half-open: 1 up to 2 gives idle, 2 up to 3 sad, 3 and above bye; below 1
		// nothing changes.
		if (!(animacja < 1) && !(animacja >= 2))
		{
			animation.Stop("walk");
			animation.CrossFade("default");
			animation.Stop("default");
			animation.Play("idle");
		}
		if (!(animacja < 2) && !(animacja >= 3))
		{
			animation.Stop("idle");
			animation.Play("social_sad");
		}
		if (!(animacja < 3))
		{
			animation.Stop("social_sad");
			animation.CrossFade("default");
			animation.Play("social_bye");
		}
	}

	public virtual void Main()
	{
	}
}
