using UnityEngine;

public class rotateup : MonoBehaviour {

	public SwipeScript sw;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClick()
	{
		// Starts an up turn with swipes off, count reset and timer running.
		sw.ruotaup = true;
		sw.Swipeyes = false;
		sw.conta = 0;
		sw.timerActive = true;
	}
}
