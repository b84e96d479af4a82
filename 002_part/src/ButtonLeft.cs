/*
 * Click handler that sets the SwipeDetector's timerActiveCubo flag and its RuotaCuboLeft flag.
 */
using UnityEngine;

public class ButtonLeft : MonoBehaviour {
	public SwipeDetector Swipe;
	private void Start () {
		
	}
	private void Update () {
		
	}
	public void OnClick() {		
		Swipe.timerActiveCubo = true;
		Swipe.RuotaCuboLeft = true;
	}
}
