using UnityEngine;

public class maskevent : MonoBehaviour {

	public GameObject temp;
	public MischiaCubo swe;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void activemask()
	{
		temp.SetActive(true);
		swe.mischiacubo();
		// Shows temp and shuffles through swe before this object hides itself.
		gameObject.SetActive(false);
	}

}
