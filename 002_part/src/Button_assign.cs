using UnityEngine;

public class Button_assign : MonoBehaviour {
	public CercaCubi hor;
	public CercaCubi vert;
	public SwipeScript sw;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnHover(bool state)
	{
		// Only entering the hover acts; leaving does not clear Swipeyes or disable the colliders.
		if (state == true) {
			sw.Swipeyes = true;
			sw.hor = hor.gameObject;
			sw.ver = vert.gameObject;
			hor.gameObject.GetComponent<BoxCollider> ().enabled = true;
			vert.gameObject.GetComponent<BoxCollider> ().enabled = true;
		}
	}

}
