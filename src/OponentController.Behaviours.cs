using System.Collections;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[AddComponentMenu("2D Platformer/Platformer Controller")]
public class OponentController : MonoBehaviour
{
	public float score1 = 0.0f; //punkty pierwszego gracza
	public float score2 = 0.0f; //punkty drugiego gracza
	[System.NonSerialized]
	public static bool canStart = false;
	public TextMesh scorePlayer;
	public bool canControl = true; //czy gracz może sterować
	public Transform spawnPoint; //gdzie ma się pojawić postać (na mecie)
	public bool oponent = true;
	public bool oponentJump = false;
	public Transform pony; //jednorożec
	public float distance = 0.0f; //długość przejechanego dystansu

	public AudioClip moveSound; //dźwięk galopu
	public AudioClip jumpSound; //dźwięk podskoku
	public AudioClip landSound; //dźwięk po upadku
	public bool playJumpSound = false; //czy dźwięk podskoku jest odtwarzany

	public OponentControllerMovement movement; //ruch gracza
	public OponentControllerJumping jump; //skakanie gracza
	private CharacterController controller; //klasa kontrolera
	private Transform activePlatform; //aktywna platforma automatycznego ruchu  
	private Vector3 activeLocalPlatformPoint; //lokalny punkt aktywnej platformy automatycznego ruchu
	private Vector3 activeGlobalPlatformPoint; //globalny punkt aktywnej platformy automatycznego ruchu
	private Vector3 lastPlatformVelocity; //ostatnia prędkość wykorzystania platformy automatycznego ruchu
	private bool areEmittersOn; //flaga informująca o tym, czy emitery są włączone
	private float startPoint; //punkt startu

	public void Awake () {
		// Kept across scene loads only for a single race or when racesToEnd is 0; otherwise it is
		// destroyed with its scene.
		if (RaceTypeGUI.myGameType == "pojedynczyWyscig" || RaceTypeGUI.racesToEnd == 0) DontDestroyOnLoad(transform.gameObject);
		// canStart is static, so this reset holds every OponentController still, not just this
		// one, until code elsewhere sets it true again.
		canStart = false;
		movement.direction = transform.TransformDirection (Vector3.forward); //ustawienie kierunku poruszania się
		controller = GetComponent<CharacterController>(); //pobranie kontrolera 
		Spawn(); //ustawienie domyślnej pozycji gracza
		// Read after Spawn, so distance is measured from the spawn point's x.
		startPoint = this.transform.position.x; //ustawienie punktu startu
	}

	public void Spawn() //przywrócenie domyślnej pozycji kucyka
	{
		// Only the speeds and the position are reset; inAirVelocity and the jump flags keep their
		// values.
		movement.verticalSpeed = 0; //wyzerowanie predkości upadku
		movement.speed = 0; //wyzerowanie predkości
		this.transform.position = spawnPoint.position; //ustawienie domyślnej pozycji
	}

	public void OnDeath() {
		Spawn (); //wywołanie funkcji ustawiającej domyślną pozycję
	}

	public void UpdateSmoothedMovementDirection () { //aktualizacja ruchu

		float h = 0; //aktualny ruch gracza
		if (canStart) h = movement.walkSpeed; //określenie prędkości marsza - umożliwienie marszu da się ruszyć
		else h = 0;
		// A runner with oponent set to false never gets horizontal drive, even after the start.
		if (!oponent) h = 0; //jeśli nie jest oponentem ustaw ruch na 0

		movement.isMoving = Mathf.Abs (h) > 0.1f; //ustawianie ruszania się - flaga ruchu
		if (movement.isMoving) movement.direction = new Vector3(h, 0, 0); //ustawienie kierunku ruchu na podstawie aktualnego ruchu 

		if (controller.isGrounded) //gracz jest na ziemi
		{
			float smoothness = movement.speedSmoothing * Time.deltaTime; //wygładzanie poruszania się
			// The target is the drive clamped to at most 1. For example, walkSpeed 5.8 gives 1 and
			// walkSpeed 0.4 gives 0.4.
			float targetSpeed = Mathf.Min(Mathf.Abs(h), 1.0f);
			// Each frame Lerp closes speedSmoothing*deltaTime of the gap. With smoothing 10 and
			// 0.02 s frames, a stopped runner reaches 20% of the target in one frame.
			movement.speed = Mathf.Lerp(movement.speed, targetSpeed, smoothness);
			movement.hangTime = 0; //czas gracza w powietrzu
		}
		else //gracz jest w powietrzu
		{
			movement.hangTime += Time.deltaTime; //aktualizacja czasu spędzonego w powietrzu
			if (movement.isMoving) movement.inAirVelocity += new Vector3(Mathf.Sign(h), 0, 0) * Time.deltaTime * movement.inAirControlAcceleration; //aktualizacja prędkości lotu
		}
	}

	public void ApplyJumping () { //aktualizacja skoków

		// This runs on every grounded frame the flag is set, with no repeat-time test here. The
		// flag stays up until OponentJump clears it on trigger exit.
		if (oponentJump && controller.isGrounded) //gracz chce skoczyć
		{
			// For example, height 1 and gravity 20 give sqrt(40), about 6.32 upward.
			movement.verticalSpeed = CalculateJumpVerticalSpeed (jump.height); //aktualizacja prędkości skoku w pionie
			// The jump starts with the platform's velocity, so a runner leaving a moving platform
			// keeps that motion.
			movement.inAirVelocity = lastPlatformVelocity; //aktualizacja prędkości w powietrzu
			// DontRequireReceiver means a missing handler is not an error. This object's own
			// DidJump sets the jump flags.
			SendMessage("DidJump", SendMessageOptions.DontRequireReceiver); //wysłanie wiadomości do gracza o skoku
			pony.SendMessage("DidJump", SendMessageOptions.DontRequireReceiver); //wysłanie wiadomości do modelu kucyka o skoku
			if (playJumpSound) AudioSource.PlayClipAtPoint (jumpSound, transform.position); //jeśli dźwięk ma być odtwarzany przy skoku to odtwórz go
		}
	}


	public void ApplyGravity () { //aktualizacja grawitacji

	//aktualizacja wykonywana co frame

		if (jump.jumping && !jump.reachedApex && movement.verticalSpeed <= 0.0f) //jeśli gracz nie chce skoczyć i prędkość pionowa jest zerowa lub mniejsza, a skok nie został dookreślony
		{
			jump.reachedApex = true; //skok został dookreślony
			SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver); //wyślj wiadomość do gracza o skoku
			pony.SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver); //wyślij wiadomość do modelu kucyka o skoku
		}

		if (controller.isGrounded) //gracz jest na ziemi
			movement.verticalSpeed = -movement.gravity * Time.deltaTime; //w związku z siłą ciężkości zniż go o stałą wartość w zależności od przyspieszenia ziemskiego
		else //gracz nie jest na ziemi
			movement.verticalSpeed -= movement.gravity * Time.deltaTime; //w związku z siłą ciężkości zniż go o stałą wartość w zależności od przyspieszenia ziemskiego

		// The fall is capped; with maxFallSpeed 20, vertical speed never goes below -20.
		movement.verticalSpeed = Mathf.Max (movement.verticalSpeed, -movement.maxFallSpeed); //uaktualnij prędkośc pionową na podstawie prędkości maksymalnej spadania
	}

	public float CalculateJumpVerticalSpeed (float targetJumpHeight) { //obliczanie prędkości skoku do pionu

		// from the jump height and gravity we deduce the upwards speed 
		// for the character to reach at the apex.
		// Where gravity = change in velocity/ (a/s)
		// And time to reach apex = apex speed/change in velocity 
		// (shown by gravity variable above)
		// (m/s)/(m/s^2) = (m/s) *(s/m)= s
		// (m/s) * (change in velocity) = m^2/s^2
		return Mathf.Sqrt (2 * targetJumpHeight * movement.gravity); //zwracanie obliczonej prędkości
	}

	public void DidJump () { //gracz wykonał skok
		jump.jumping = true; //flaga informująca o tym, że skok jest aktualnie wykonywany
		jump.reachedApex = false; //flaga informuąca o tym, że skok został wykonany
		jump.lastTime = Time.time;
		jump.lastStartHeight = transform.position.y;
		jump.lastButtonTime = -10;
	}

	public void UpdateEffects () { //aktualizacja efektów wizualizacyjnych
		bool wasEmittingx = areEmittersOn;
		areEmittersOn = jump.jumping && movement.verticalSpeed > 0.0f;
		// Emitters are touched only when the state flips, so GetComponentsInChildren does not run
		// every frame.
		if (wasEmittingx != areEmittersOn) {
			foreach (ParticleEmitter emitter in GetComponentsInChildren (typeof(ParticleEmitter)))
				emitter.emit = areEmittersOn;
		}
	}

	public void Update () { //wykonywane co klatkę
		// Gravity must run before jumping. When grounded, ApplyGravity overwrites verticalSpeed,
		// so the reverse order would erase the jump speed in the frame it starts.
		UpdateSmoothedMovementDirection (); //uaktualnij kierunek poruszania się
		ApplyGravity (); //uaktualnij siłę grawitacji
		ApplyJumping (); //uaktualnij skoki
		UpdateGUI(); //uaktualnij GUI

		// Only x counts, so this equals |x - startPoint|; start 2 and x 12 give 10. The value
		// stays frozen while canStart is false.
		if (canStart) distance = Vector2.Distance(new Vector2(startPoint, 0.0f), new Vector2(this.transform.position.x, 0.0f)); //uaktualnij długość dystansu

		// The runner is carried by the platform's displacement since the previous frame.
		if (activePlatform != null) { //platforma nie jest nullem
			Vector3 newGlobalPlatformPoint = activePlatform.TransformPoint (activeLocalPlatformPoint); //nowy punkt na platformie w lokalnym wymiarze na podstawie platformy aktywnej
			Vector3 moveDistance = (newGlobalPlatformPoint - activeGlobalPlatformPoint); //dystans transportu
			transform.position = transform.position + moveDistance; //ustawienie pozycji
			lastPlatformVelocity = (newGlobalPlatformPoint - activeGlobalPlatformPoint) / Time.deltaTime; //ustawienie ostatniej prędkości platformy
		} else 
			lastPlatformVelocity = Vector3.zero; //ustawienie ostatniej prędkości platformy na 0

		// OnControllerColliderHit sets activePlatform again during controller.Move below, so after
		// the move it holds only a platform touched this frame.
		activePlatform = null; //ustawienie platformy aktywnej na null

		//ruch gracza
		Vector3 oldHVelocity = transform.position; //ustawienie nowej pozycji
		Vector3 moveDirection = movement.direction * movement.speed + new Vector3 (0, movement.verticalSpeed, 0) + movement.inAirVelocity; //obliczanie aktualnego wektora ruchu
		moveDirection *= Time.deltaTime;	//uwzględnienie zmiany czasu
		movement.collisionFlags = controller.Move (moveDirection); //ustawienie flag kolizji
		// This comes from the actual displacement, so it reflects collisions rather than the
		// requested move.
		movement.velocity = (transform.position - oldHVelocity) / Time.deltaTime; //ustawienie predkości
		// The gallop plays only while moving near ground height, with y between -0.15 and 0.20. It
		// starts only if nothing is playing, so it is not restarted every frame.
		if (movement.isMoving && transform.position.y < 0.20f && transform.position.y > -0.15f) {if(!this.audio.isPlaying){this.audio.clip=moveSound;this.audio.Play();}} //jeśli gracz się porusza, zmienił poziom i jego prędkość pionowa jest bliska 0 to odtwórz dźwięk poruszania się
		else this.audio.Stop(); //w przeciwnym wypadku wyłącz dźwięk

		if (activePlatform != null) { //jeśli aktywna platforma nie jest nullem
			activeGlobalPlatformPoint = transform.position; //punkt globalny ustawia na aktualną pozycję gracza
			activeLocalPlatformPoint = activePlatform.InverseTransformPoint (transform.position);	//ustawia punkt lokalny na pozycję gracza w lokalnym wymiarze platformy
		}

		if (movement.direction.sqrMagnitude > 0.01f) //gracz chce skręcić
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(movement.direction), Time.deltaTime * movement.rotationSmoothing); //obrócenie o aktualny kąt


		if (controller.isGrounded) //jesli gracz jest na ziemi
		{
			movement.inAirVelocity = Vector3.zero; //ustaw prędkość lotu na 0
			if (jump.jumping) //jeśli skok jest aktualnie wykonywany
			{
				jump.jumping = false; //ustaw flagę skoku na false
				pony.SendMessage("DidLand", SendMessageOptions.DontRequireReceiver); //wyślij wiadomość do modelu kucyka o tym, że wylądował
				if (transform.position.y < 0.20f && transform.position.y > -0.15f) //bliskość poziomu gracza 
					if (playJumpSound) AudioSource.PlayClipAtPoint (landSound, transform.position); //odtworzenie dźwięku lądowania jeśli może być odtworzony

				Vector3 jumpDir = movement.direction * movement.speed + movement.inAirVelocity; //ustalenie nowego wektora ruchu
				// A squared length of 0.01 means a speed of 0.1; slower landings keep the old
				// direction.
				if (jumpDir.sqrMagnitude > 0.01f) //nowy vektor ruchu jest duży
					movement.direction = jumpDir.normalized; //kierunek ruchu znormalizowany (wektor jednostkowy o wybranym kierunku poruszania się)
			}
		}
		UpdateEffects (); //aktualizacja efektów graficznych
	}

	public void OnControllerColliderHit (ControllerColliderHit hit) { //kolizja kontrolera
		// Hits while moving upward never set a platform.
		if (hit.moveDirection.y > 0.01f) return; //jeśli wektor ruchu jest skierowany w górę - wyjdź z funkcji
		// normal.y above 0.9 means a surface within about 26 degrees of flat, hit while moving
		// almost straight down.
		if (hit.moveDirection.y < -0.9f && hit.normal.y > 0.9f) activePlatform = hit.collider.transform; //jeśli ruch i normalna uderzenia są prawie pionowe - potraktuj kolidującą platformę jako aktywną
	}

	//funkcje informacyjne
	public float GetSpeed () { return movement.speed; }
	public Vector3 GetVelocity () { return movement.velocity; }
	public bool IsMoving () { return movement.isMoving; }
	public bool IsJumping () { return jump.jumping; }
	public bool IsTouchingCeiling () { return (movement.collisionFlags & CollisionFlags.CollidedAbove) != 0; }
	public Vector3 GetDirection () { return movement.direction; }
	public float GetHangTime() { return movement.hangTime; }
	public void Reset() {
		// Unity calls Reset when the component is added or reset in the editor.
		gameObject.tag = "Oponent";
	}
	public void SetControllable(bool controllable) {
		canControl = controllable;
	}
	public void UpdateGUI () { //funkcja aktualizująca GUI
		// The object name picks which score is shown; any other name leaves the text unchanged.
		if (this.gameObject.name == "Oponent1") scorePlayer.text = "" + score1; //aktualizacja pierwszego gracza
		else if (this.gameObject.name == "Oponent2") scorePlayer.text = "" + score2; //aktualizacja drugiego gracza
	}
	public void AddPoints(int points) { //funckja odpowiedzialna za dodanie punktów graczowi
		// Points go both to this runner and to the shared totals in RaceTypeGUI; other object
		// names add nothing.
		if (this.gameObject.name == "Oponent1") {score1 += points; RaceTypeGUI.score1 += points;} //aktualizacja punktów pierwszego gracza
		else if (this.gameObject.name == "Oponent2") {score2 += points; RaceTypeGUI.score2 += points;} //aktualizacja punktów drugiego gracza
	}

	public void TakePoints(int points) { //funkcja odpowiedzialna za odjęcie punktów graczowi
	}
	public float GetScore () { //pobierz punkty
		float s = 0f;
		if (this.gameObject.name == "Oponent1") s = score1; //pobierz punkty pierwszego gracza
		else if (this.gameObject.name == "Oponent2") s = score2; //pobierz punkty drugiego gracza
		return s;
	}
	public float GetDistance () { //pobierz dystans
		return distance; //zwraca dystans
	}

	//funcje sterowania natężeniem kucyka
	public IEnumerator SlowKucyk() { //trochę zwolnij
		// The 3 taken off is put back after 0.5 s, so overlapping slowdowns stack and all of them
		// undo in full.
		movement.walkSpeed -= 3;
		yield return new WaitForSeconds(0.5f);
		movement.walkSpeed += 3;
	}

	public void SlowWoda() { //szybko zwolnij
		// This must be paired with FastWoda, or walkSpeed stays 4.5 lower per unmatched call.
		movement.walkSpeed -= 4.5f;
	}

	public void FastWoda() { //szybko przyspiesz
		movement.walkSpeed += 4.5f;
	}
}

//klasa odpowiedzialna za skok komputera
public class OponentJump : MonoBehaviour 
{
	public float jumpProbability = 0.0f;

	public void OnTriggerEnter(Collider myCollider) //funkcja wywoływana gdy przekroczysz trigger
	{
		// Only objects named Oponent1 or Oponent2 react; all other colliders are ignored.
		if (myCollider.gameObject.name == "Oponent1" || myCollider.gameObject.name == "Oponent2") //przekroczenie triggeru przez tego kucyka, który ma skoczyć
		{
			if (this.gameObject.tag == "MustJump") //jeśli to wymuszenie skoku, wymuś go
				myCollider.GetComponent<OponentController>().oponentJump = true;
			jumpProbability = Random.value;
			// Random.value lies in [0,1], so about 70% of entries jump. A flag already set by
			// MustJump is never cleared here, because this only ever sets it.
			if (jumpProbability > 0.3f) myCollider.GetComponent<OponentController>().oponentJump = true; //dodanie -30% do prawdopodobieństwa skoku
		}
	}

	public void OnTriggerExit(Collider myCollider) //funkcja wywoływana gdy opuścisz trigger
	{
		if (myCollider.gameObject.name == "Oponent1" || myCollider.gameObject.name == "Oponent2") //przykroczenie triggeru przez tego kucyka, który ma skoczyć
		{
			// Leaving the trigger ends the jump request, so a rival can only jump while inside
			// one.
			myCollider.GetComponent<OponentController>().oponentJump = false;
		}
	}
}

//klasa odpowiedzialna za ruch przeszkod przez komputer
public class OponentPushBodies : MonoBehaviour {

	public float pushPower = 0.5f; //siła o jaką przeszkoda zostanie przytłoczona
	public LayerMask pushLayers = -1; //warstwy, na które wywierany jest efekt przytłoczenia

	public AudioClip hurdleHitSound; //dźwięk zderzenia się ze przeszkodą
	private OponentController controller; //kontroler oponenta

	public void Start () {
		controller = GetComponent<OponentController>(); //pobranie kontrolera
	}

	public void OnControllerColliderHit (ControllerColliderHit hit) {//kolizja ze przeszkodą
		Rigidbody body = hit.collider.attachedRigidbody;
		// Only non-kinematic rigidbodies are affected.
		if (body == null || body.isKinematic) return; //jeśli nie jest to żadna przeszkoda lub jest kinematyczna - wyjdź z funckji

		// The first contact turns gravity on. The sound, penalty and slowdown run once per hurdle,
		// guarded by its dropped flag. Every such body is expected to carry a HurdleScript.
		if (!body.useGravity) { //jeśli przytłaczane ciało nie ma ustawionej grawitacji
			body.useGravity = true; //to ustaw tak aby spadało
			if (hit.gameObject.GetComponent<HurdleScript>().dropped == false) { //ciało nie zostało przytłoczone wcześniej
				AudioSource.PlayClipAtPoint(hurdleHitSound, hit.transform.position); //odtworzenie dźwięku
				controller.TakePoints(10); //odjęcie punktów graczowi
				hit.gameObject.GetComponent<HurdleScript>().Drop(); //ustawienie obiektu na spadający
				gameObject.SendMessage("SlowKucyk"); //zwolnienie tempa kucyka
			}
		}

		// This tests the bit for the body's layer. The default mask -1 has every bit set, so all
		// layers pass.
		if ((1 << body.gameObject.layer & pushLayers.value) == 0) //nie uderzył w graniczne warstwy obiektu - nie ruszaj ciała
			return; 

		// Don't push platforms below us
		if (hit.moveDirection.y < -0.3f) //hit.moveDirection w rzeczywistości powinno być hit.direction
			return;


		// For example, pushPower 0.5, speed 4 and walkSpeed 5.8 scale (x, -1, z) by 2. The fixed
		// -1 always drives the body downward.
		body.velocity = new Vector3(hit.moveDirection.x, -1, hit.moveDirection.z) * pushPower * Mathf.Min(controller.GetSpeed(), controller.movement.walkSpeed); //prędkość "popchniętego ciała" - ustalenie

	}

}
