/*
 * Aims a gun and fires raycast shots at targets, keeping a static score that other scripts reset
 * and read. With pc false, each touch start points a temporary gunTarget along the touch ray. The
 * gun then slerps toward it over later frames, while a raycast up to 30 units scores the hit. With
 * pc true, the gun follows the mouse, and a Jump or Fire1 press casts a ray from the cursor. Mouse
 * shooting happens only when canStart is set and the pause menu found as minigraMenuEsc reports no
 * pause.
 */
using UnityEngine;

[System.Serializable]
public class shootTargets : MonoBehaviour 
{
    public RaycastHit hit; 
    public Transform theGun;
    public Transform gunTarget;
    public Quaternion gunOrigin;
    public GUIText scoreDisplay;
    public float turn;
    public float turnSpeed;
    public AudioClip hitSound;
    public AudioClip missSound;
    public GameObject sparks;
    /// <summary>
    /// Static gate for mouse shooting; Transition sets it after the start screen when pc is true
    /// and clears it at the end screen.
    /// </summary>
    public static bool canStart;
    public bool particlesEnabled;
    public GameObject fiftyPoints;
    public GameObject oneHundredPoints;
    public float moveSpeed = 10;
    public float mouseMoveSpeed = 4;
    public Transform celownik;
    public Vector3 startPosition;
    public float zakresX = 7;
    public float zakresY = 2.5f;
    public Vector3 hitPoint; 
    public Vector3 pozycjaCelownika;
    
    /// <summary>
    /// Static and starts true, selecting mouse input; Transition copies it in its Start.
    /// </summary>
    public static bool pc = true;
    public static int score;
    private GameObject particles = null;
    
    public GameObject menuEscLink;
    public bool pause;

	public void Awake()
	{
		// score is static and outlives this object, so resetting it here clears any total carried
		// over from an earlier scene.
		score = 0;
	}

	public void Start()
	{
		Time.timeScale = 1;
		startPosition = celownik.position;
		// Update reads a MenuEsc component from this object every frame, so the scene needs an
		// object named minigraMenuEsc carrying one.
		menuEscLink = GameObject.Find("minigraMenuEsc");
	}
	
	public void Update () 
	{
		pause = menuEscLink.GetComponent<MenuEsc>().GetPause();
		// Enables the mouse pointer only while the menu object is active and paused; while the
		// object is inactive, enableMouse is left as it was.
		if(menuEscLink.active)
			if(pause == true)
				mouseMenu.enableMouse = true;
			else
				mouseMenu.enableMouse = false;

		if (pc == false)
		{
		    if (gunTarget)
		    {
		    	// turn is the slerp fraction; with turnSpeed 2 it reaches 1 after half a second,
		    	// after which the gun rests at the target rotation and the helper object is
		    	// removed.
		    	turn += Time.deltaTime * turnSpeed;
		    	if (turn > 1)
				    turn = 1;
				    
				theGun.rotation = Quaternion.Slerp (gunOrigin, gunTarget.rotation, turn);
				
				if (turn >= 1) 
				    Destroy (gunTarget.gameObject);
		    }
			for (int i = 0; i < Input.touchCount; i ++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					if (gunTarget) 
						Destroy (gunTarget.gameObject);
	
    				Ray ray = Camera.main.ScreenPointToRay (touch.position);
					
					gunTarget = new GameObject ("gunTarget").transform;
					gunTarget.position = theGun.position;
					gunTarget.localScale = theGun.localScale;
					// The helper object faces a point 30 units along the touch ray from this
					// object, which gives the rotation the gun turns to.
					gunTarget.LookAt (this.transform.position + ray.direction * 30);
				
					gunOrigin = celownik.rotation;
					turn = 0;
					
					if (Physics.Raycast (ray, out hit, 30)) 
					{
						Instantiate (sparks, hit.point, Quaternion.identity);
						
						if (hit.collider.gameObject.tag == "Wall")
						{
						    AudioSource.PlayClipAtPoint (missSound, hit.point);
						   if (particlesEnabled == true){
							   particles = Instantiate (sparks, hit.point, Quaternion.identity) as GameObject;
							   particles.transform.forward = hit.normal;
						   }
							AudioSource.PlayClipAtPoint (missSound, hit.point);
						}
						else
						{
						   	AudioSource.PlayClipAtPoint (hitSound, hit.point);
						   	
						   	// Targets on layer 12 score 10 and others 5; targetSpawning puts
						   	// targets launched with a speed index above 0 on layer 12.
						   	if (hit.transform.gameObject.layer == 12) 
						   	{
						   		Instantiate (oneHundredPoints, hit.point - ray.direction * 3, Quaternion.identity);
						   		score = score + 10;
						   	}
						   	else 
						   	{
						   		score = score + 5;
						   		Instantiate (fiftyPoints, hit.point - ray.direction * 3, Quaternion.identity);
						   	}
						
						   	// Destroying the hit object lets each target score only once.
						   	Destroy (hit.transform.gameObject);
						
							scoreDisplay.text = "SCORE: " + score;
						}
					}
				
					Instantiate (sparks, ray.GetPoint(20), Quaternion.identity);
				}
			}
		}
		else if (pc == true && canStart == true && pause == false)
		{
			// Aiming at a point 100 units along the cursor ray keeps the gun pointed at what lies
			// under the mouse.
			theGun.LookAt(Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(100));
			
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("Fire1"))
			{
			    pozycjaCelownika = theGun.position;
			
			    //Tutaj sam strzal
			    gunTarget = new GameObject ("gunTarget").transform;
				gunTarget.position = theGun.position;
				gunTarget.localScale = theGun.localScale;
				gunTarget.LookAt (this.transform.position);
			
				gunOrigin = theGun.rotation;
				turn = 0;

				RaycastHit hit2;
   				Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
					
				if (Physics.Raycast (ray2, out hit2))
				{
				    hitPoint = hit2.point;
					Instantiate (sparks, hitPoint, Quaternion.identity);
				    
				    if (hit2.collider.gameObject.tag == "Wall")
					{
                        // The effects volume setting is scaled by 0.01, so a setting of 80 plays
                        // the clip at volume 0.8.
                        AudioSource.PlayClipAtPoint (missSound, hit2.point, SettingsControllerScript.effectsVolume * 0.01f);
					   if (particlesEnabled == true){
						   particles = Instantiate (sparks, hitPoint, Quaternion.identity) as GameObject;
						   particles.transform.forward = hit2.normal;
					   }
						AudioSource.PlayClipAtPoint (missSound, hitPoint, SettingsControllerScript.effectsVolume * 0.01f);
					}
					else
					{
					   	AudioSource.PlayClipAtPoint (hitSound, hit2.point, SettingsControllerScript.effectsVolume * 0.01f);
					   	
					   	if (hit2.transform.gameObject.layer == 12) 
					   	{
					   		score = score + 10;
					   		Instantiate (oneHundredPoints, hitPoint, Quaternion.identity);
					   	}
					   	else 
					   	{
					   		score = score + 5;
					   		Instantiate (fiftyPoints, hitPoint, Quaternion.identity);
					   	}
					
					   	Destroy (hit2.transform.gameObject);
					
						scoreDisplay.text = "SCORE: " + score;
					}
				}
			
				Instantiate (sparks, hitPoint, Quaternion.identity);
			}
		}
	}
	
	/// <summary>
	/// Refreshes the display from the static score; Transition calls it after resetting score to 0
	/// at the start screen.
	/// </summary>
	public void UpdateGUI()
	{
        scoreDisplay.text = "SCORE: " + score;
	}
}
