using UnityEngine;
[System.Serializable]
public class FramePerSecond : MonoBehaviour
{

	// Attach this script to the object holding the GUIText that displays the frame rate.
	// (Does not need to be on the camera)

	// The update frequency of the fps display
	public float updateInterval = 0.5f;

	private float  accum   = 0; // FPS accumulated over the interval
	private int    frames  = 0; // Frames drawn over the interval
	private float  timeleft; // Left time for current interval

	void  Start (){
		// Without a GUIText the script switches itself off instead of failing every frame.
		if( !guiText ){
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}

	void  Update (){
		timeleft -= Time.deltaTime;
		// Adds this frame's rate scaled by timeScale, so a paused or slowed game reads lower; the
		// shown value is the mean over the interval.
		accum += Time.timeScale/Time.deltaTime;
		++frames;

		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 ){	
			// display two fractional digits (f2 format)
			guiText.text =""+ (accum/frames).ToString("f2");
			// Resetting all three together starts a fresh interval; a stale frames count would
			// skew the mean.
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
	
}
