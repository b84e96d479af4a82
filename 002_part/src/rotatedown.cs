using UnityEngine;

public class rotatedown : MonoBehaviour {

	public SwipeScript sw;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClick()
	{
		// Starts a down turn with swipes off, count reset and timer running.
		sw.ruotadown = true;
		sw.Swipeyes = false;
		sw.conta = 0;
		sw.timerActive = true;
	}
}
