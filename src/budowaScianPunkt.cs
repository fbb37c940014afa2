using UnityEngine;

[System.Serializable]

public class budowaScianPunkt : MonoBehaviour{ // nazwa klasy musi byc taka jak nazwa skryptu

	public bool build; // jeœli true to tworzony jest budynek na podstawie punktów


	public  budowaScianPunkt (){
	}

	public virtual void Awake()

	{
	}
	
	public virtual void OnDrawGizmosSelected() // helper w edytorze, wywolywany gdy zaznaczony jest obiekt punkty

		{
		// Selecting any point rebuilds the whole wall through the parent.
		transform.parent.SendMessage("Sortuj");
		transform.parent.SendMessage("zbuduj");
		}
	/// <summary>
	/// Setting build on a point in the inspector asks the parent to rebuild once.
	/// </summary>
	public virtual void OnGUI() { // wywolywane w grze

		if ( build ) { // tworz 
			build = false;
			transform.parent.SendMessage("zbuduj");
		}
	}
	public virtual void Main() {
		
	}
}
