/*
 * Click handler that hides pout, passes index to the SwipeDetector's setmaterials, then shows the
 * detector's mask and pin.
 */
using UnityEngine;

public class ButtonStartGame : MonoBehaviour {
	public MischiaCubo swe;
	public GameObject pin;
	public GameObject pout;
	public SwipeDetector swd;
	public int index;
	private void Start () {
		
	}
	private void Update () {
		
	}
	public void OnClick() {		
		pout.SetActive(false);
		swd.setmaterials(index);
		swd.mask.SetActive(true);
		pin.SetActive(true);	
	}
}
