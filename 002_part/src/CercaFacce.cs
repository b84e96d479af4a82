using System.Collections.Generic;
using UnityEngine;

public class CercaFacce : MonoBehaviour {
	public List<GameObject> cubi;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnTriggerEnter(Collider coll)
	{
		// Keeps only the first object tagged "face"; OnDisable empties the list so re-enabling
		// records again.
		if (cubi.Count < 1 && coll.gameObject.tag == "face" && !cubi.Contains (coll.gameObject)) 
		{
			cubi.Add (coll.gameObject);
		} 
	}

	public void OnDisable()
	{
		cubi.Clear ();
	}

	public void restart()
	{
		cubi = new List<GameObject> ();
	}
}
