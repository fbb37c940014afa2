/// <summary>
/// Serializable makes this show in the inspector. The NonSerialized fields are runtime state that
/// start from their initializers.
/// </summary>
[System.Serializable]
public class PlatformerControllerJumping {
	public bool enabled;
	public float height = 1.0f; //określanie wysokości skoku na podstawie prędkości i grawitacji w formule wysokość = (v1^2-v2^2)/(2*g) gdzie v1 - prędkość na pocżątku skoku,v2 - prędkość przy osiągnaiiu apex,g - przyspieszenie ziemskie
	// How many seconds the character is stunned after a vertical collision 
	[System.NonSerialized]
	public float repeatTime = 0.5f; //zmniejszenie natężenia skoku
	[System.NonSerialized]
	public float timeout = 0.15f; //zwolnienie skoku
	// Is the user pressing the jump button?
	[System.NonSerialized]
	public bool jumping = false; //flaga wykonywania skoku
	// Is Controller jump only once per button press 
	[System.NonSerialized]
	public bool reachedApex = false; //flaga osiągnięcia "płaskości" w fazie skoków,
	// Last time the jump button was clicked down
	[System.NonSerialized]
	public float lastButtonTime = -10.0f; //czas od ostatniego kliknięcia skoku
	// Last time we performed a jump
	[System.NonSerialized]
	public float lastTime = -1.0f; //czas od ostatniego skoku
	// the height we jumped from (Used to determine for how long to apply extra jump power after jumping.)
	[System.NonSerialized]
	public float lastStartHeight = 0.0f; //ostatnia wysokosc - jesli postac ma spasc na nizsza platforme - stosuje sie jej
}
