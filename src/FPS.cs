using UnityEngine;

public class FPS : MonoBehaviour {
    public float updateInterval = 0.5F;
    private float accum = 0; // FPS acculated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
	
	// Use this for initialization
	void Start () {
		if (!guiText)
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}
	
	// Update is called once per frame
	void Update () {
		timeleft -= Time.deltaTime;
		// Each frame adds its own instantaneous rate, scaled by timeScale. The readout is the mean
		// of these rates, for example 30 + 60 over 2 frames shows 45.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
	
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			guiText.text = "" + (accum/frames).ToString("f2");
			// The interval is reset rather than carried over, so any overshoot is dropped.
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
