using UnityEngine;

public class timercounter : MonoBehaviour {

	public GameObject nextobj;
	public GameObject plane;
	public GameObject gametime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnFinished()
	{
		// Each step enables the next; the last hides plane and starts the game clock.
		if(nextobj) nextobj.SetActive(true);
		else
		{
			plane.SetActive(false);
			gametime.GetComponent<gametimer>().timerActive = true;
		}
		gameObject.SetActive(false);
	}
}
