/*
 * Collects into cubi, once each, up to nine objects whose colliders enter this trigger and whose
 * names contain "Group".
 */
using System.Collections.Generic;
using UnityEngine;

public class CercaCubi : MonoBehaviour {
	public List<GameObject> cubi;
	public SwipeScript sw;
	public bool ok;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnTriggerEnter(Collider coll)
	{
		// Adding stops once nine are held; an object entering again is not added twice.
		if (cubi.Count < 9 && coll.name.Contains ("Group") && !cubi.Contains (coll.gameObject)) 
		{
			cubi.Add (coll.gameObject);
		} 
	}
}
