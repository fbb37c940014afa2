using UnityEngine;

public class PlatformerPushBodies : MonoBehaviour {

	public float pushPower = 0.5f; //siła o którą pchnięta zostanie przeszkoda
	public LayerMask pushLayers = -1; //używane przy pchnięciu
	public AudioClip hurdleHitSound; //dźwięk kolizji z przeszkodą
	private PlatformerController controller; //komponent sterowania gracza

	public void Start () {
		controller = GetComponent<PlatformerController>(); //pobranie kontrollera
	}

	public void OnControllerColliderHit (ControllerColliderHit hit) { //kolizja kontrollera
		Rigidbody body = hit.collider.attachedRigidbody;
		if (body == null || body.isKinematic) return;


		// The first contact turns gravity on. The sound, penalty and slowdown run once per hurdle,
		// guarded by its dropped flag.
		if (!body.useGravity) { //jeśli ciało nie ma określonej grawitacji to ustaw ją tak aby ciało mogło spadać
			body.useGravity = true;
			if (hit.gameObject.GetComponent<HurdleScript>().dropped == false) { //jeśli przeszkoda nie była wcześniej pchnięta - wykonaj działania dla niej
				AudioSource.PlayClipAtPoint(hurdleHitSound, hit.transform.position); //odtwórz dźwięk kolizji ze przeszkodą
				controller.TakePoints(10); //odbierz punkty graczowi
				hit.gameObject.GetComponent<HurdleScript>().Drop(); //przeszkoda została wsunięta pod kucyka
				gameObject.SendMessage("SlowKucyk"); //zwolnij kucyk
			}
		}

		// This tests the bit for the body's layer; the default mask -1 passes every layer.
		if ((1 << body.gameObject.layer & pushLayers.value) == 0)
			return;

		// Don't push platforms below us
		if (hit.moveDirection.y < -0.3f)
			return;

		// For example, pushPower 0.5 with speed 4 scales (x, -1, z) by 2, pushing the body down
		// and along the runner's motion.
		body.velocity = new Vector3 (hit.moveDirection.x, -1, hit.moveDirection.z) * pushPower * Mathf.Min(controller.GetSpeed(), controller.movement.walkSpeed); //prędkość "popchniętego ciała" - ustalenie

	}
}
