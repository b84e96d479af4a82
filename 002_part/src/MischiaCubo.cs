/*
 * Calls SwipeDetector.mischiacubo a random number of times, one call per timerMax seconds.
 * mischiacubo() here resets the counters, picks the count and starts the timer. Update then drives
 * CallTimer each frame until that count is reached.
 */
using UnityEngine;

public class MischiaCubo : MonoBehaviour {	
	public float timer;
	public float timerMax;
	public bool timerActive=false;
	public bool timerEnd=false;
	public bool finded=false;	
	public int howmuchrotate=0;
	public int index=0;
	public SwipeDetector swe;
	private void Start () {
		
	}
	private void Update () {
		if (timerActive==true && index<howmuchrotate){
			CallTimer();
		} else {
			// Once index reaches howmuchrotate, timerActive is cleared and the sequence stops
			// until mischiacubo() runs again.
			timerActive=false;
		}
	}
	public void mischiacubo() {		
		timer=0;
		timerEnd=false;	
		index=0;	
		// The integer overload of Random.Range excludes its upper bound, so this gives 20 to 29
		// calls.
		howmuchrotate=UnityEngine.Random.Range(20,30);
		timerActive=true;
	}
	public void CallTimer() {		
		if (timerEnd==false) {			
			timer=timer+Time.deltaTime;					
			if(timer>=timerMax){				
				// Setting timer to zero drops any overshoot past timerMax, so each call comes at
				// least timerMax seconds after the previous one.
				timer=0;
				swe.mischiacubo();
				index=index+1;			
			}
		}
	}
}
