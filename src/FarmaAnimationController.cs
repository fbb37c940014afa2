/*
 * Drives a character's legacy Animation component and the speech bubble on the object named
 * DymekTarget. StopMove turns the character toward a Transform and enables lookAt. From then on,
 * each Update runs the branch matching relacjeAnimacja, which plays a social clip and broadcasts
 * Set* values to the bubble. SetRelacjeAnimacja picks the branch and resets first, so each
 * interaction draws its random clip and emote once. Each matched branch ends by setting
 * relacjeAnimacja to "koniec", which no branch matches, so the character idles until StartMove
 * clears lookAt. Update then plays default followed by idle.
 */
using UnityEngine;

[System.Serializable]
public class FarmaAnimationController : MonoBehaviour {
	/// <summary>
	/// Name of the clip whose playback speed Start sets from speed.
	/// </summary>
	public string animSpeed="";
	public float speed;
	/// <summary>
	/// Target the character faces; the interaction branches in Update run only while this is
	/// non-null and lookAt is true.
	/// </summary>
	public Transform playerLink;
	
	/// <summary>
	/// Set by StopMove when it gets a non-null target, cleared by StartMove.
	/// </summary>
	public bool lookAt=false;
	/// <summary>
	/// Selects the Update branch; "koniec" or any unmatched value falls to the last else and plays
	/// idle.
	/// </summary>
	public string relacjeAnimacja;
	public Transform dymekTargetLink;
	
	//zmienne do wybierania animacji
	public int liczba =0;
	/// <summary>
	/// Emote index sent with SetEmot; each branch draws from its own range, e.g. 0–3 for the jokes,
	/// 4–7 for obraz_kucyka, 8–11 for plotki.
	/// </summary>
	public int liczbaEmot =0;
	public string anim;
	/// <summary>
	/// True until the current interaction has drawn liczba and liczbaEmot; without this guard they
	/// would be redrawn every frame and the reaction clip would flicker.
	/// </summary>
	public bool first=true;
	
	//referencje
	public Transform myTransform;
	
	
	public void Start()
	{
		// Every clip loops by default; default is switched to play once just below.
		animation.wrapMode=WrapMode.Loop;
		animation[animSpeed].speed=speed;
		
		// Needs an active object named DymekTarget in the scene at Start; every bubble message in
		// Update goes to it.
		dymekTargetLink = GameObject.Find("DymekTarget").transform;
		//animacja obiektu zasadniczego:
		animation["default"].wrapMode=WrapMode.Once;
		
		animation.Play("idle");
	}
	
	/// <summary>
	/// Crossfades to idle and stores p; a null p leaves lookAt and the facing as they were.
	/// </summary>
	public void StopMove(Transform p)
	{
		animation.CrossFade("idle");
		playerLink = p;
		if (playerLink)
		{
			myTransform.LookAt(playerLink.transform);
			lookAt=true;
		}
		
	}
	
		public void Update(){
		// Interaction mode: the character keeps facing the target, and relacjeAnimacja picks what
		// it plays.
		if (lookAt && playerLink)//wlaczony look at i jest pancia
		{
			myTransform.LookAt(playerLink.transform);
			// Each frame first fades toward idle; a branch below then crossfades to its own clip,
			// and only the final else stays on idle.
			animation.CrossFade("default");
			animation.CrossFade("idle");
			// Plays social_agree with SetRozmowa 1 until that state's time passes 4 s, then a
			// reaction clip with an emote; 1.5 s into the reaction it hides the bubble and ends
			// with "koniec". Most branches below follow this pattern.
			if (relacjeAnimacja=="dowcip_o_policjantach")
			{
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						// Random.Range with ints excludes the top value, so liczba is 0
						// (social_happy) or 1 (social_excied) and liczbaEmot is 0–3.
						liczba=Random.Range(0,2);
						liczbaEmot=Random.Range(0,4);
						first=false;
					}
					if(liczba==0) anim="social_happy";
					else anim="social_excied";
					// These messages are re-sent every frame while the reaction clip plays.
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					// Measured on the reaction clip's own state time, so the 1.5 s starts when
					// that clip's time starts advancing.
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
			
			}
			else if (relacjeAnimacja=="nie_rozmawiaj")
			{
				// When entered through SetRelacjeAnimacja, liczba is set to 0, selecting
				// social_bye; this branch sends no bubble messages and ends after 1 s of the clip.
				if(first) {
					liczba=0;
					first=false;
				}
				if(liczba==0) anim="social_bye";
				else anim="social_farwell";
				animation.CrossFade(anim);
				if (animation[anim].time>1){
					relacjeAnimacja="koniec";
				}
			
				}
			
			else if (relacjeAnimacja=="dowcip_o_blondynkach")
			{
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						liczba=Random.Range(0,2);
						liczbaEmot=Random.Range(0,4);
						first=false;
					}
					if(liczba==0) anim="social_happy";
					else anim="social_excied";
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
			
			}
			else if (relacjeAnimacja=="obraz_kucyka")
			{
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						liczba=Random.Range(0,2);
						// Emote 4–7; liczba 0 gives social_sad and 1 gives social_disagree.
						liczbaEmot=Random.Range(4,8);
						first=false;
					}
					if(liczba==0) anim="social_sad";
					else anim="social_disagree";
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
				
			}
			else if (relacjeAnimacja=="plotki")
			{
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						liczba=Random.Range(0,2);
						// Emote 8–11; liczba 0 gives social_suprise and 1 gives social_excied.
						liczbaEmot=Random.Range(8,12);
						first=false;
					}
					if(liczba==0) anim="social_suprise";
					else anim="social_excied";
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
			
			}
			else if (relacjeAnimacja=="pocieszanie")
			{
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						// Fixed values: social_sad with emote 12.
						liczba=0;
						liczbaEmot=12;
						first=false;
					}
					if(liczba==0) anim="social_sad";
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
			
			}
			else if (relacjeAnimacja=="powiedz_komplement")
			{
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						liczba=0;
						// Emote 13 or 14 with social_happy.
						liczbaEmot=Random.Range(13,15);
						first=false;
					}
					if(liczba==0) anim="social_happy";
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
			
			}
			else if (relacjeAnimacja=="przepros_kucyka")
			{
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						liczba=0;
						// Fixed values: social_sad with emote 15.
						liczbaEmot=15;
						first=false;
					}
					if(liczba==0) anim="social_sad";
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
			
			}
			else if (relacjeAnimacja=="porozmawiaj_o_domu"||
				(relacjeAnimacja=="porozmawiaj_o_dzieciach")||
				(relacjeAnimacja=="porozmawiaj_o_kucykach")||
					(relacjeAnimacja=="porozmawiaj_o_pieniadzach")||
					(relacjeAnimacja=="porozmawiaj_o_pogodzie")||
					(relacjeAnimacja=="porozmawiaj_o_pracy")||
					(relacjeAnimacja=="porozmawiaj_o_rodzinie")||
					(relacjeAnimacja=="porozmawiaj_o_trendach")||
					(relacjeAnimacja=="porozmawiaj_o_urodzie")||
					(relacjeAnimacja=="porozmawiaj_o_zabawie")||
					(relacjeAnimacja=="porozmawiaj_o_zainteresowaniach"))
			{
				// Shared by every porozmawiaj_o_* topic.
				animation.CrossFade("social_agree");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",1);
				if (animation["social_agree"].time>4) {
					if(first) {
						// liczba 0–4 maps to happy, excited, surprise, and sad for both 3 and 4;
						// emote is 16–19, but liczba 4 forces 17. For example, liczba 3 with emote
						// 18 gives social_sad and emote 18.
						liczba=Random.Range(0,5);
						liczbaEmot=Random.Range(16,20);
						if(liczba==4) liczbaEmot=17;
						first=false;
					}
					if(liczba==0) anim="social_happy";
					else if(liczba==1) anim="social_excied";
					else if(liczba==2) anim="social_suprise";
					else anim="social_sad";
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetEmot",liczbaEmot);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetRozmowa",(object)0);
					dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",1);
					animation.CrossFade(anim);
					if (animation[anim].time>1.5f){
						dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetInne",(object)0);
						relacjeAnimacja="koniec";
					}
				}
			}
				else if (relacjeAnimacja=="usmiechnijSie")
			{
				// This branch and the next three play social_happy with their own Set* flag at 1,
				// and after 4 s hide the bubble, reset the flag to 0 and end with "koniec".
				animation.CrossFade("social_happy");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetUsmiech",1);
				if (animation["social_happy"].time>4) {
					dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetUsmiech",(object)0);
						relacjeAnimacja="koniec";
				}
			
			}
			else if (relacjeAnimacja=="glaskanie")
			{
				animation.CrossFade("social_happy");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetGlaskanie",1);
				if (animation["social_happy"].time>4) {
					dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetGlaskanie",(object)0);
						relacjeAnimacja="koniec";
				}
			
				}
			
			else if (relacjeAnimacja=="przytulanie")
			{
				animation.CrossFade("social_happy");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetPrzytulanie",1);
				if (animation["social_happy"].time>4) {
					dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetPrzytulanie",(object)0);
						relacjeAnimacja="koniec";
				}
			
				}
			
			else if (relacjeAnimacja=="dajPrezent")
			{
				animation.CrossFade("social_happy");
				dymekTargetLink.transform.gameObject.BroadcastMessage("SetPrezent",1);
				if (animation["social_happy"].time>4) {
					dymekTargetLink.transform.gameObject.SendMessage("HideDymek");
						dymekTargetLink.transform.gameObject.BroadcastMessage("SetPrezent",(object)0);
						relacjeAnimacja="koniec";
				}
			
				}
			else if (relacjeAnimacja=="zabawaPilka")
			{
				// Plays social_happy only, with no bubble messages.
				animation.CrossFade("social_happy");
				if (animation["social_happy"].time>4) {
						relacjeAnimacja="koniec";
				}
			
				}
			
				else
				animation.CrossFade("idle");
		}else{
			//standardan animacja
			animation.CrossFade("default");
			// Outside interaction mode, fades default and then idle every frame.
			animation.CrossFade("idle");
		}
		// LookAt toward a target at a different height would tilt the character; zeroing the x and
		// z Euler angles keeps only the turn around the vertical axis.
		Vector3 katy = myTransform.eulerAngles;
		katy.x=0;
		myTransform.eulerAngles=katy;
		katy = myTransform.eulerAngles;
		katy.z=0;
		myTransform.eulerAngles=katy;
	}
	
	/// <summary>
	/// Leaves interaction mode; the next Update takes the default/idle path even if relacjeAnimacja
	/// is still mid-branch.
	/// </summary>
	public void StartMove ()
	{
		lookAt=false;
		animation.CrossFade("idle");
	}
	
	/// <summary>
	/// Resetting first makes the chosen branch draw fresh values; without it, the previous
	/// interaction's liczba and liczbaEmot would be reused.
	/// </summary>
	public void SetRelacjeAnimacja(string s)
	{
		relacjeAnimacja=s;
			first=true;
	}
}
