using UnityEngine;

public class pointsAnimation : MonoBehaviour {

	void Update (){
		//Destroy the point effect once the animation is finished
		//by destroying the whole root point group
		if(!animation.isPlaying)
			Destroy(transform.root.gameObject);
	}
}
