using UnityEngine;

public class libera : MonoBehaviour 
{
	public GameObject swipe;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Private; only a by-name message can reach it.
	/// </summary>
	void OnClick()
	{
		// Throws if swipe is unassigned or lacks a SwipeDetector.
		swipe.GetComponent<SwipeDetector>().libera ();
	}
}
