using UnityEngine;

public class rndimpulse : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void impulso()
	{
		// Each axis gets 100 to 299, always toward positive x, y, z.
		gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(100,300),Random.Range(100,300),Random.Range(100,300));
	}
}
