/*
 * Drives an NPC's legacy Animation clips and its speech-bubble object (found by the name
 * "DymekTarget") through a small state machine keyed by the string relacjeAnimacja. StartMove and
 * StopMove switch between walking and standing, and StopMove also turns the NPC toward the object
 * named "KUCYK" and enables lookAt. While lookAt is on, Update runs one branch per frame: it plays
 * a reaction clip, sends messages to the bubble, and ends by setting the state to "koniec", which
 * falls through to idle. SetRelacjeAnimacja starts a new reaction and resets first, so the next
 * reaction rolls new random values.
 */
using UnityEngine;

[System.Serializable]


public class AIAnimationController : MonoBehaviour { // nazwa klasy musi byc taka jak nazwa skryptu

	/// <summary>
	/// Name of the clip whose playback speed is set to speed; this is applied once, in Start.
	/// </summary>
	public string animSpeed = string.Empty; // zmienna okreslajaca dla jakiej animacji ma byc wykonane wywolanie zmienej speed
	public float speed;

	/// <summary>
	/// Filled by StopMove, then read by Update every frame while lookAt is true.
	/// </summary>
	public GameObject playerLink;
	
	public bool lookAt;
	
	/// <summary>
	/// Current reaction state; every finished branch sets it to "koniec", which has no branch of
	/// its own and so plays idle.
	/// </summary>
	public string relacjeAnimacja;
	public Transform dymekTargetLink;
	
	/// <summary>
	/// Random picks for the reaction clip (liczba) and the emote index sent to the bubble
	/// (liczbaEmot); they hold their values until first is set again.
	/// </summary>
	public int liczba;
	public int liczbaEmot;
	public string anim;
	
	/// <summary>
	/// Keeps the random roll to one per reaction, so the pick does not change from frame to frame;
	/// SetRelacjeAnimacja sets it back to true.
	/// </summary>
	public bool first = true;
		

	/// <summary>
	/// All clips loop by default, and only "default" is switched to play once; the bubble target is
	/// looked up a single time here.
	/// </summary>
	public virtual void Start() {
		animation.wrapMode = WrapMode.Loop; //innymi slowy, powatzaj kod
		animation[animSpeed].speed = speed; //animator.speed = rychlost
		
		//znalezienie dymka
		dymekTargetLink = GameObject.Find("DymekTarget").transform;
		
		// default-- ma byc odtwarzany tylko raz
		animation["default"].wrapMode = WrapMode.Once;
		
		animation.Play("walk");
	}

	/// <summary>
	/// Switches to idle; lookAt is enabled only if "KUCYK" exists, so Update never reads playerLink
	/// before it has been found this way.
	/// </summary>
	public virtual void StopMove() { // gdy stanie plus ma sie patrzec na hero
		animation.CrossFade("idle");
		
		playerLink = GameObject.Find("KUCYK");
	
		if(playerLink)
		{
			transform.LookAt(playerLink.transform);
			lookAt = true;
		}
	}
	
	/// <summary>
	/// Each frame, rotation is flattened at the end whether or not lookAt is on; the reaction state
	/// machine runs only while lookAt is true.
	/// </summary>
	public virtual void Update() {
		if(lookAt)
		{
			transform.LookAt(playerLink.transform); // kod patrzenia na Hero
			
			// Within one frame the later CrossFade calls in the chosen branch take over, so these
			// two lines only decide the result when no later call targets another clip.
			animation.CrossFade("default");
			animation.CrossFade("idle");
			
			// Most talk branches share one pattern: social_agree plays with SetRozmowa 1 until its
			// clip time passes 4 s, then the rolled clip plays with an emote, and after a further
			// 1.5 s the bubble is hidden and the state ends.
			if(relacjeAnimacja == "dowcip_o_policjantach")
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								// Random.Range with int arguments leaves out the upper bound, so
								// liczba is 0 or 1 and liczbaEmot is 0–3.
								if(first)
								{
									liczba = Random.Range(0,2);
									liczbaEmot = Random.Range(0,4);
									first = false;
								}
								if(liczba == 0 )
									anim = "social_happy";
								else
									anim = "social_excied";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							// The cast is needed because a literal 0 converts on its own to the
							// SendMessageOptions enum and would select that overload; with the
							// cast, 0 is passed as the message argument. A literal 1 has no such
							// conversion.
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						// anim was set a few lines earlier in this same frame, so this time
						// belongs to the reaction clip that has just been crossfaded.
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				else if(relacjeAnimacja == "nie_rozmawiaj")
				{
					// liczba is always set to 0 here, so this branch plays social_bye, and it ends
					// after 1 s instead of 1.5 s, with no bubble messages.
					if(first)
					{
						liczba = 0;
						first = false;
					}
					if(liczba == 0)
					anim = "social_bye";
					
					else
					anim = "social_farwell";
				
					animation.CrossFade(anim);
					
					if(animation[anim].time >1f)
						relacjeAnimacja = "koniec";
				}
			
			
				else if(relacjeAnimacja == "dowcip_o_blondynkach")
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								if(first)
								{
									liczba = Random.Range(0,2);
									liczbaEmot = Random.Range(0,4);
									first = false;
								}
								if(liczba == 0 )
									anim = "social_happy";
								else
									anim = "social_excied";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				
				
				else if(relacjeAnimacja == "obraz_kucyka")
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								if(first)
								{
									liczba = Random.Range(0,2);
									// Same pattern with a different range: emotes 4–7, and
									// social_sad or social_disagree as the reaction.
									liczbaEmot = Random.Range(4,8);
									first = false;
								}
								if(liczba == 0 )
									anim = "social_sad";
								else
									anim = "social_disagree";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				
				
				else if(relacjeAnimacja == "plotki")
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								if(first)
								{
									liczba = Random.Range(0,2);
									// Emotes 8–11; the reaction is social_suprise or
									// social_excied.
									liczbaEmot = Random.Range(8,12);
									first = false;
								}
								if(liczba == 0 )
									anim = "social_suprise";
								else
									anim = "social_excied";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				
				else if(relacjeAnimacja == "pocieszanie")
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								if(first)
								{
									liczba=0;
									// Fixed emote 12 and liczba 0, so the reaction is always
									// social_sad.
									liczbaEmot = 12;
									first = false;
								}
								if(liczba == 0 )
									anim = "social_sad";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				else if(relacjeAnimacja == "powiedz_komplement")
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								if(first)
								{
									liczba=0;
									// Emote 13 or 14, because the upper bound 15 is left out.
									liczbaEmot = Random.Range(13,15);
									first = false;
								}
								if(liczba == 0 )
									anim = "social_happy";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				else if(relacjeAnimacja == "przepros_kucyka")
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								if(first)
								{
									liczba=0;
									// Fixed emote 15, reaction social_sad.
									liczbaEmot = 15;
									first = false;
								}
								if(liczba == 0 )
									anim = "social_sad";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				
				
				
				//tematy rozmowy
				else if(relacjeAnimacja == "porozmawiaj_o_domu" || relacjeAnimacja == "porozmawiaj_o_dzieciach" ||
						relacjeAnimacja == "porozmawiaj_o_kucykach" || relacjeAnimacja == "porozmawiaj_o_pieniadzach" ||
						relacjeAnimacja == "porozmawiaj_o_pogodzie" || relacjeAnimacja == "porozmawiaj_o_pracy" ||
						relacjeAnimacja == "porozmawiaj_o_rodzinie" || relacjeAnimacja == "porozmawiaj_o_trendach" ||
						relacjeAnimacja == "porozmawiaj_o_urodzie" || relacjeAnimacja == "porozmawiaj_o_zabawie" ||
						relacjeAnimacja == "porozmawiaj_o_zainteresowaniach" )
				{
					animation.CrossFade("social_agree");
					dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", 1);
					if(animation["social_agree"].time>4f)
					{
								if(first)
								{
									// liczba is 0–4 and liczbaEmot 16–19; when liczba is 4 the
									// emote is forced to 17. Example: liczba 4 falls to the final
									// else and plays social_sad with emote 17, and liczba 3 also
									// plays social_sad.
									liczba = Random.Range(0,5);
									liczbaEmot = Random.Range(16,20);
									if(liczba == 4)
									liczbaEmot = 17;
									first = false;
								}
								if(liczba == 0 )
									anim = "social_happy";
								else if(liczba == 1)
									anim = "social_excied";
								else if(liczba == 2)
									anim = "social_suprise";
								else
									anim = "social_sad";
							dymekTargetLink.gameObject.BroadcastMessage("SetEmot", liczbaEmot);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetRozmowa", (object)0);
							
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", 1);
							animation.CrossFade(anim);
							
							
						if(animation[anim].time >1.5f)
						{
							dymekTargetLink.gameObject.SendMessage("HideDymek");
							dymekTargetLink.gameObject.BroadcastMessage("SetInne", (object)0);
							relacjeAnimacja = "koniec";
						}
					}
				}
				
				//inne funkcje
				else if(relacjeAnimacja == "usmiechnijSie")
				{
					// Gesture branches play social_happy for 4 s, then clear their own bubble
					// flag; they do not roll a random value.
					animation.CrossFade("social_happy");
					dymekTargetLink.gameObject.BroadcastMessage("SetUsmiech", 1);
					if(animation["social_happy"].time>4f)
					{
						dymekTargetLink.gameObject.SendMessage("HideDymek");
						dymekTargetLink.gameObject.BroadcastMessage("SetUsmiech", (object)0);
						relacjeAnimacja = "koniec";
					}
				}
				else if(relacjeAnimacja == "glaskanie")
				{
					animation.CrossFade("social_happy");
					dymekTargetLink.gameObject.BroadcastMessage("SetGlaskanie", 1);
					if(animation["social_happy"].time>4f)
					{
						dymekTargetLink.gameObject.SendMessage("HideDymek");
						dymekTargetLink.gameObject.BroadcastMessage("SetGlaskanie", (object)0);
						relacjeAnimacja = "koniec";
					}
				}
				else if(relacjeAnimacja == "przytulanie")
				{
					animation.CrossFade("social_happy");
					dymekTargetLink.gameObject.BroadcastMessage("SetPrzytulanie", 1);
					if(animation["social_happy"].time>4f)
					{
						dymekTargetLink.gameObject.SendMessage("HideDymek");
						dymekTargetLink.gameObject.BroadcastMessage("SetPrzytulanie", (object)0);
						relacjeAnimacja = "koniec";
					}
				}
				else if(relacjeAnimacja == "dajPrezent")
				{
					animation.CrossFade("social_happy");
					dymekTargetLink.gameObject.BroadcastMessage("SetPrezent", 1);
					if(animation["social_happy"].time>4f)
					{
						dymekTargetLink.gameObject.SendMessage("HideDymek");
						dymekTargetLink.gameObject.BroadcastMessage("SetPrezent", (object)0);
						relacjeAnimacja = "koniec";
					}
				}
				else if(relacjeAnimacja == "zabawaPilka")
				{
					// Unlike the other gestures, this one sends no bubble message and does not
					// hide the bubble.
					animation.CrossFade("social_happy");
					if(animation["social_happy"].time>4f)
					{
						relacjeAnimacja = "koniec";
					}
				}
				else
				{
					// Reached for "koniec" and for any string without a branch.
					animation.CrossFade("idle");
				}
		}
			
			//RESET ROTATION
						float x = 0;
						// LookAt can tilt the NPC when the player stands higher or lower, so x and
						// z are set back to 0 each frame, keeping only the yaw. For example, (10,
						// 45, 3) becomes (0, 45, 0).
						Vector3 euler = transform.eulerAngles;
						euler.x = x;
						transform.eulerAngles = euler;
						
						float z = 0;
						euler = transform.eulerAngles;
						euler.z = z;
						transform.eulerAngles = euler;
	} // uruchamia sie caly czas
	
	/// <summary>
	/// Turns 180° about the y axis; lookAt is turned off first, so Update stops turning the NPC
	/// back toward the player.
	/// </summary>
	public virtual void StartMove() { // ma biec tylko gdy ruszy
		lookAt = false;
		transform.Rotate(new Vector3(0,1,0),180);
		animation.CrossFade("walk");
	}
	
	/// <summary>
	/// Only changes the state and resets first; the clips change on the next Update, and only while
	/// lookAt is true.
	/// </summary>
	public virtual void SetRelacjeAnimacja(string s) {
		relacjeAnimacja = s;
		first = true;
	}
	
	public virtual void Main() {
		
	}
	
	
}
