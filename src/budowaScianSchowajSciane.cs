using UnityEngine;

[System.Serializable]

public class budowaScianSchowajSciane : MonoBehaviour { // nazwa klasy musi byc taka jak nazwa skryptu

	public  budowaScianSchowajSciane (){
	}

	public virtual void Awake()
	{
		// Removes the object as soon as it awakes, so walls carrying this component exist only in
		// the editor.
		Destroy(gameObject);
	}
	public virtual void Main() {
		
	}
}
