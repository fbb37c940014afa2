using System.Collections;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[AddComponentMenu("2D Platformer/Platformer Controller")]
public class PlatformerController : MonoBehaviour
{
	//funkcje i parametry skakania i biegania

	[System.NonSerialized]
	public static bool canStart = false;
	public float score = 0.0f; //punkty
	public TextMesh scorePlayer; //gracz
	public bool canControl = true; //czy gracz może sterować
	public Transform spawnPoint; //gdzie ma się pojawić postać (na mecie)
	public Transform pony; //model jednorożca
	public float distance = 0.0f; //długość przejechanego dystansu

	//funkcje opisujące najważniejsze dźwięki
	public AudioClip moveSound;
	public AudioClip rockHitSound;
	public AudioClip hedgeHitSound;
	public AudioClip woodHitSound;
	public AudioClip jumpSound;
	public AudioClip landSound;
	public bool playJumpSound = false;

	//funkcje oddzielające dźwięki os ruchu i skoku
	public PlatformerControllerMovement movement;
	public PlatformerControllerJumping jump; // player is in process of performing a jump
	private CharacterController controller;
	// The last platform the player was on if any (Takes command of the controller scrip)
	private Transform activePlatform;
	// Active local platform point and rotation
	private Vector3 activeLocalPlatformPoint;
	private Vector3 activeGlobalPlatformPoint;
	private Vector3 lastPlatformVelocity;
	private bool areEmittersOn; 
	private float startPoint;

	public void Awake () { //załadowanie metody
		// Kept across scene loads only for a single race or when racesToEnd is 0.
		if (RaceTypeGUI.myGameType == "pojedynczyWyscig" || RaceTypeGUI.racesToEnd == 0) DontDestroyOnLoad(transform.gameObject); //nie usuwaj obiektu (jest on tylko raz na scenie, podczas załadowywania nowego poziomu będzie nadal dostępny) w wyścigu pojedynczym lub w wyścigu na zawsze
		// canStart is static and shared, so this holds the player still until code elsewhere sets
		// it true.
		canStart = false; //ustawienie flagi canStart określającym czy wyścig został wystartowany na false
		movement.direction = transform.TransformDirection (Vector3.forward); //ustawienie kierunku kucyka (domyślnie w przód)

		controller = GetComponent<CharacterController>(); //pobieranie komponentu contrller CharacterController z wiązanego obiektu;

		Spawn();
		startPoint = this.transform.position.x;

	}

	public void Start () {
		// Start runs after Awake. The source is left stopped so that sounds play only when a later
		// step assigns and starts a clip.
		this.audio.loop = false; //ustawienie źródła dźwięku do nieciągłego dźwięku
		this.audio.Stop(); //zatrzymanie odgrywania
		// walkSpeed is set here rather than taken from the inspector.
		SetSpeed(); //ustawienie prędkości kucyka
	}

	public void Spawn()
	{
		movement.verticalSpeed = 0; //ustawienie prędkości upadętu na 0
		movement.speed = 0; //ustawienie prędkości marszu swobodnego bohatera (nie z użyciem automatycznego ruchu) na 0
		this.transform.position = spawnPoint.position; //ustawienie pozycji startowej bohatera w miejscu rozróżniającym miejsca

	}

	public void OnDeath() { //w przypadku śmierci bohatera wywołanie funkcji go wskrzeszającej - wywoływana z różnych miejsc
		Spawn ();
	}

	public void UpdateSmoothedMovementDirection () { //aktualizacja płynnego ruchu bohatera

		// With keys, the raw axis gives only -1, 0 or 1, with no smoothing.
		float h = Input.GetAxisRaw ("Horizontal"); //poruszaj się we wszystkie za pomocą strzałek

		jump.enabled = true; //ustawienie flagi umożliwiającej skakanie na true
		// Before the start, or with control off, there is no drive and jumping is disabled for
		// this frame.
		if (!canControl || !canStart) { //jeśli bohater nie może sterować lub wyścig nie został rozpoczęty wyłącz flagę umożliwiającą sterowanie i skakanie
		h = 0;
		jump.enabled = false;
		}
		// Full reverse is zeroed, so the runner only ever moves forward.
		if (h == -1) h = 0; //it's for backwards movement that we don't have yet so we must do this
		movement.isMoving = Mathf.Abs (h) > 0.1f; //ustawienie flagi poruszania się
		if (movement.isMoving) movement.direction = new Vector3(h, 0, 0); //ustawienie kierunku ruchu

		if (controller.isGrounded) //bohater jest na ziemi
		{
			float smoothness = movement.speedSmoothing * Time.deltaTime; //wygładzanie ruchu
			float targetSpeed = Mathf.Min(Mathf.Abs(h), 1.0f); 
			// For example, full input with walkSpeed 5.8 gives a target of 5.8.
			targetSpeed *= movement.walkSpeed; //prędkośc docelowa jest równa określonej na początku
			movement.speed = Mathf.Lerp(movement.speed, targetSpeed, smoothness); 
			movement.hangTime = 0; //ustawia czas ruchu na ziemi na 0
		}
		else
		{ //jeśli bohater nie jest w powietrzu i nie stoi na ziemi przyspiesz o określony czas będący wymnożonym hangTime i czasem klatki
			movement.hangTime += Time.deltaTime; //dodaj czas klatki do całkowitego czasu bohatera w powietrzu
			if (movement.isMoving) movement.inAirVelocity += new Vector3(Mathf.Sign(h), 0, 0) * Time.deltaTime * movement.inAirControlAcceleration; //aktualizacja prędkości poruszania się podczas lotu
		}

	}

	public void ApplyJumping () { //wykonywane w celu sprawdzenia części odpowiedzialnej za skakanie

		// For example, a last jump at 3.0 with repeatTime 0.5 blocks jumping until 3.5.
		if (jump.lastTime + jump.repeatTime > Time.time)//czas od ostatniego skoku nie jest dłuższy niż wyznaczony czas pomiędzy skokami postaci
			return;

		// Prevent jumping too fast after each other
		if (controller.isGrounded && jump.enabled) { //jeśli postać stoi na ziemi i umie skakać
			// A press counts for timeout seconds. A press at 2.00 with a timeout of 0.15 still
			// jumps on a landing before 2.15.
			if (Time.time < jump.lastButtonTime + jump.timeout) { //jeśli można skakać
				movement.verticalSpeed = CalculateJumpVerticalSpeed (jump.height); //ustawienie prędkości pionowej
				movement.inAirVelocity = lastPlatformVelocity; //ustalenie prędkości podczas lotu
				SendMessage("DidJump", SendMessageOptions.DontRequireReceiver); //wysłanie wiadomości do kontrollera o wykonaniu skoku
				pony.SendMessage("DidJump", SendMessageOptions.DontRequireReceiver); //wysłanaie wiadomości do kontrollera modelu kucyka
				if (playJumpSound) AudioSource.PlayClipAtPoint (jumpSound, transform.position); //jeśli dźwięk ma być odtwarzany, odtwórz go
			}
		}
	}


	public void ApplyGravity () { //wykonywanie w celu sprawdzenia części odpowiedzialnej za spadanie postaci
		// Apply gravity
		// When we reach the apex of the jump we send out a message

		if (jump.jumping && !jump.reachedApex && movement.verticalSpeed <= 0.0f) { //jeśli skok jest wykonywany, i nie ma flagi reachedApex, i prędkość pionowa jest mniejsza lub równa 0
			jump.reachedApex = true; //flaga reachedApex zostaje włączona (wysłana wiadomość do kontrollera i maszyny stanów o tym, ze postać osiągnęła apex skoku)
			SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver);
			pony.SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver);
		}

		if (controller.isGrounded) //jesli postać jest na ziemi
			movement.verticalSpeed = -movement.gravity * Time.deltaTime; //ustawienie prędkości pionowej spadania zgodnie z siłą grawitacji
		else
			movement.verticalSpeed -= movement.gravity * Time.deltaTime; //zminiejszenie wysokości o wartość uzyskaną na podstawie siły grawitacji podzielonej przez czas trwania klatki obrazu

		// The fall is capped at -maxFallSpeed.
		movement.verticalSpeed = Mathf.Max (movement.verticalSpeed, -movement.maxFallSpeed); //wybór minimalnej wartości występujących po obu stronach wyrażeń - prędkości pionowej i wartości maksymalnej szybkości upadku
	}

	public float CalculateJumpVerticalSpeed (float targetJumpHeight) {
		// from the jump height and gravity we deduce the upwards speed 
		// for the character to reach at the apex.
		// Where gravity = change in velocity/ (a/s)
		//velocity^2 = (2*g)*height
		//velocity = sqrt ((2*g)*height)
		// And time to reach apex = apex speed/change in velocity 
		// (shown by gravity variable above)
		// (m/s)/(m/s^2) = (m/s) *(s/m)= s
		//(m/s) * (change in velocity) = m^2/s^2
		return Mathf.Sqrt (2 * targetJumpHeight * movement.gravity); //obliczenie szybkości skoku do pionu, tzn. prędkości do nagłej zmiany gravitacji* wysokość skoku * 2 (ruch w górę i na dół)
	}

	public void DidJump () { //wykonane gdy postać wykonała skok
		jump.jumping = true; //włączenie flagi informującej o tym, że została wykonana nowa instancja skoku (lub kilkukrotny w powietrzu) 
		jump.reachedApex = false; //dookreślenie skoku na false
		jump.lastTime = Time.time; //czas ostatniego skoku
		jump.lastStartHeight = transform.position.y; //pozycja y=0 ostatniego skoku
		jump.lastButtonTime = -10; //ostatni czas wciśnięcia przycisku skoku
	}

	public void UpdateEffects () { //SKRYPT ZWIĄZANY Z DYMEM I FLASHEM
		bool wasEmittingx = areEmittersOn; 
		areEmittersOn = jump.jumping && movement.verticalSpeed > 0.0f;
		if (wasEmittingx != areEmittersOn) { //tworzenie obiektow: flash i dym
			foreach (ParticleEmitter emitter in GetComponentsInChildren (typeof(ParticleEmitter))) //wykonuj dla każdego obiektu zawierającego skrypt ParticleEmitter podlegającego skryptowi PlatformerController
				emitter.emit = areEmittersOn; //ustaw wartość odpowiedzialną za ustawienie obecności elementu w klatce na flagę areEmittersOn
		}
	}

	public void Update () { //skrypty wykonywane co klatkę

		// The press is recorded before ApplyJumping, so it can act in the same frame. canStart is
		// enforced later through jump.enabled.
		if (Input.GetButtonDown ("Jump") && canControl) jump.lastButtonTime = Time.time; //jeśli został wcisnięty przycisk skoku i gracz ma prawo sterować, wtedy ostatni czas wciśnięcia przycisku skoku ustaw na aktualny czas

		UpdateSmoothedMovementDirection (); //aktualizacja płynnego ruchu bohatera
		// Gravity must run before jumping, or the grounded reset would erase the jump speed in the
		// frame it starts.
		ApplyGravity (); //aktualizacja grawitacji
		ApplyJumping (); //aktualizacja skoków
		UpdateGUI();
		//dystans
		if (canStart) distance = Vector2.Distance(new Vector2(startPoint, 0.0f), new Vector2(this.transform.position.x, 0.0f)); //aktualizacja dystansu

		// Move the controller
		if (activePlatform != null) { //jeśli istnieje aktualna platforma

			Vector3 newGlobalPlatformPoint = activePlatform.TransformPoint (activeLocalPlatformPoint); //przekształć lokalny wymiar aktywnej platformy do globalnego
			Vector3 moveDistance = (newGlobalPlatformPoint - activeGlobalPlatformPoint);//aktualizacja dystansu o różnicę pomiędzy globalnym i lokalnym wymiarem platformy
			transform.position = transform.position + moveDistance; //aktualizacja pozycji postaci
			lastPlatformVelocity = (newGlobalPlatformPoint - activeGlobalPlatformPoint) / Time.deltaTime;
		} else 
			lastPlatformVelocity = Vector3.zero;

		// OnControllerColliderHit sets this again during controller.Move, so after the move it
		// holds only a platform touched this frame.
		activePlatform = null;

		Vector3 oldHVelocity = transform.position; //pobranie aktualnej pozycji transformßacji
		Vector3 moveDirection = movement.direction * movement.speed; //obliczenie aktualnego kierunku poruszania się
		moveDirection += new Vector3 (0, movement.verticalSpeed, 0) + movement.inAirVelocity; //wykonanie obliczeń wpływających na prędkośc ruchu
		moveDirection *= Time.deltaTime;	//wykonanie obliczen aby kierunek był uzależniony od czasu klatki
		movement.collisionFlags = controller.Move (moveDirection); //określenie flagi kolizji
		// This comes from the actual displacement, so it reflects collisions.
		movement.velocity = (transform.position - oldHVelocity) / Time.deltaTime; //określenie prędkości podczas poruszania się
		// The gallop plays only near ground height, y between -0.15 and 0.20, and starts only if
		// nothing is playing.
		if (movement.isMoving && transform.position.y < 0.20f && transform.position.y > -0.15f) {if(!this.audio.isPlaying){this.audio.clip=moveSound;this.audio.Play();}} //jeżeli postać porusza się i jej wysokość nie jest za duża ani za mała i nie jest odtwarzany dźwięk skoku - włącz go!
		else this.audio.Stop(); //w przeciwnym wypadku pomiń - zostaw dźwięk podstawowy - biegania


		//ustawienie platformy - tak aby platformy mogły się poruszać
		if (activePlatform != null) {
			activeGlobalPlatformPoint = transform.position;
			activeLocalPlatformPoint = activePlatform.InverseTransformPoint (transform.position);
		}


		// Moving forward and to the side. Rotate so we face the direction we are moving to	
		//lepiej nie zmieniac
		if (movement.direction.sqrMagnitude > 0.01f) //wykonywane przy zmianie kierunku ruchu
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(movement.direction), Time.deltaTime * movement.rotationSmoothing); //slerp = interpolacja z 0,1
			//interpolacja pomiędzy obrotem, obrotem skierowanym do aktualnego wektoru pozycji i czasu klatki pomnożonym przez wartość wygładzania
			//orientacja itp.

		if (controller.isGrounded) { //jeśli postać jest na ziemi (wymagane do tego aby można było skakać w wersji controlled descent)	
			movement.inAirVelocity = Vector3.zero; //wyzerowanie prędkości podczas skoku
			if (jump.jumping) { //jeśli skok jest wykonywany
				jump.jumping = false; //wyłącz flagę skoku
				pony.SendMessage("DidLand", SendMessageOptions.DontRequireReceiver); //wyslij wiadomość do modelu jednorożca i do full controller
				// Unlike the rivals, the player's landing sound does not depend on playJumpSound.
				if (transform.position.y < 0.20f && transform.position.y > -0.15f) //hack xD - nie ruszać - działa
					AudioSource.PlayClipAtPoint (landSound, transform.position); //odtwórz dźwięk lądowania bohatera
				Vector3 jumpDir = movement.direction * movement.speed + movement.inAirVelocity; //prędkość skoku bohatera
				if (jumpDir.sqrMagnitude > 0.01f) //obliczenie wektora ruchu podczas skoku bohatera
					movement.direction = jumpDir.normalized;
			}
		}

		UpdateEffects (); //zaktualizuj efekty w grze

	}

	public void OnControllerColliderHit (ControllerColliderHit hit) { //wywoływane jeżeli nastąpiła kolizja kontrollera

		if (hit.moveDirection.y > 0.01f) 
			return; //wyjdź z funkcji jeżeli ruch jest skierowany w górę

		if (hit.moveDirection.y < -0.9f && hit.normal.y > 0.9f) //wykonaj poniższe gdy ruch i normalna kolizji są prawie pionowe
			activePlatform = hit.collider.transform; //ustaw aktualną platformę na platformę w kolizji

		// The clip switches only when it differs, so repeated contacts do not restart the sound
		// every frame. The same clip does not replay until another clip, such as the gallop, has
		// been assigned.
		if (hit.gameObject.tag == "Rock")//dźwięki kolizji kontrollera 
			if (this.audio.clip != rockHitSound) {this.audio.Stop();this.audio.clip=rockHitSound;this.audio.Play();}
		if (hit.gameObject.tag == "Hedge")
			if (this.audio.clip != hedgeHitSound) {this.audio.Stop();this.audio.clip=hedgeHitSound;this.audio.Play();}
		if (hit.gameObject.tag == "Wood")
			if (this.audio.clip != woodHitSound) {this.audio.Stop();this.audio.clip=woodHitSound;this.audio.Play();}
	}

	public float GetSpeed () { //pobranie prędkości 
		return movement.speed;
	}

	public Vector3 GetVelocity () { //pobierz aktualną prędkość 
		return movement.velocity;
	}

	public bool IsMoving () { //funkcja mówiąca czy kontroler się porusza
		return movement.isMoving;
	}

	public bool IsJumping () { //funkcja mówiąca czy postać skacze
		return jump.jumping;
	}

	public bool IsTouchingCeiling () {
		return (movement.collisionFlags & CollisionFlags.CollidedAbove) != 0;
	}

	public Vector3 GetDirection () { //pobierz kierunek 
		return movement.direction;
	}

	public float GetHangTime() { //pobierz czas spędzony w powietrzu 
		return movement.hangTime;
	}

	public void Reset() { //ustaw tag na "Player"
		// Unity calls Reset when the component is added or reset in the editor.
		gameObject.tag = "Player";
	}

	public void SetControllable(bool controllable) { //ustaw funkcję umożliwiającą poruszanie się pasową
		canControl = controllable;
	}

	public void UpdateGUI () { //uaktualnienie GUI
		scorePlayer.text = "" + score; //uaktualnienie pozycji
	}

	public void AddPoints(int points) { //dodanie punktów kucykowi
		score += points; //dodaj punkty kucykowi
		// Points go to this runner and to the shared race total.
		RaceTypeGUI.score += points; //dodaj punkty punktom wyścigu
	}

	public void TakePoints(int points) { //odjęcie punktów kucykowi
	}

	public float GetScore () { //pobranie punktów kucyka
		return score;
	}

	public float GetDistance () { //pobierz długość dystansu wyścigu
		return distance;
	}

	public void SetSpeed() {//ustawienie prędkości 5.8+c/1000 m/s
		// For example, kondycja 500 gives 5.8 + 0.5 = 6.3.
		movement.walkSpeed = 5.8f + CzasController.kondycja / 1000f; //w metrach sekund
	}

	//funckje do kontroli nad zwolnieniami i przyspieszeniami
	public IEnumerator SlowKucyk() {
		// The 4 is taken off for 0.5 s and then put back, so overlapping calls all undo in full.
		movement.walkSpeed -= 4;
		yield return new WaitForSeconds(0.5f);
		movement.walkSpeed += 4;
	}

	public void SlowWoda() {
		// This must be paired with FastWoda, or walkSpeed stays 5 lower per unmatched call.
		movement.walkSpeed -= 5;
	}

	public void FastWoda() {
		movement.walkSpeed += 5;
	}
}
