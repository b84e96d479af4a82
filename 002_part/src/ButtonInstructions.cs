/*
 * Click handler that swaps two panels: typecall 1 hides panelout and shows panelin, typecall 2
 * does the reverse, and any other value does nothing.
 */
using UnityEngine;

public class ButtonInstructions : MonoBehaviour {
	public int typecall;
	public GameObject panelin;
	public GameObject panelout;
	private void Start () {		
	}
	private void Update () {		
	}
	public void OnClick() {
		if (typecall==1){
			panelout.SetActive(false);
			panelin.SetActive(true);
		}
		if (typecall==2){
			panelin.SetActive(false);
			panelout.SetActive(true);
		}
	}
}
