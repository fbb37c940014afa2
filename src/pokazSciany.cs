using UnityEngine;

[System.Serializable]

public class pokazSciany : MonoBehaviour { // nazwa klasy musi byc taka jak nazwa skryptu

	[System.NonSerialized]
	public static bool pokaz_sciany_static;
	
	public bool pokaz_sciany;

	public  pokazSciany (){
	}

	/// <summary>
	/// Copies the inspector flag each frame into a static so other scripts can read it without a
	/// reference.
	/// </summary>
	public virtual void Update() {
		pokaz_sciany_static = pokaz_sciany;
	}

	public virtual void Main() {
		
	}
}
