using UnityEngine;

/// <summary>
/// On a placed stable. Tells the build mode whether a pony sleeps in this stable, so that a stable
/// in use is not demolished.
/// </summary>
[System.Serializable]
public class StajniaSpanie : MonoBehaviour
{
	/// <summary>
	/// 1 when no pony has this stable (by its MyObjectID) as its sleeping place, else 0.
	/// </summary>
	public int SprawdzCzyStajniaJestPusta()
	{
		int id = GetComponent<MyObjectID>().id;
		TapControlPC_Mobile tap = (TapControlPC_Mobile)FindObjectOfType(typeof(TapControlPC_Mobile));
		if (tap != null)
			foreach (Transform stajnia in tap.stajniaSpanie)
				if (stajnia != null && stajnia.GetComponent<MyObjectID>().id == id)
					return 0;
		return 1;
	}
}
