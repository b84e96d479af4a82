using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class gestorechecker : MonoBehaviour {
	
	public List<GameObject> checkedvalues;
	public List<GameObject> targets;
	public SwipeDetector gw;
	public int index;
	public int counter;
	public GameObject[] facceon;
	public GameObject[] facceoff;
	public bool[] setted;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checks run each frame only while the list holds fewer than nine entries.
		if(checkedvalues.Count < 9) checkfacce();


	}
	public void checkfacce()
	{
		// Inactive children are included; a checker holding no piece (OnDisable empties it) adds
		// null, which matches no colour, so the face shows off.
		foreach(Transform figlio in GetComponentsInChildren(typeof(Transform),true))
		{
			if(figlio.gameObject.tag == "checker")
			{
				checkedvalues.Add(figlio.gameObject.GetComponent<CercaFacce>().cubi.FirstOrDefault());
			}
		}
		// Index picks the colour set on gw to subtract, from bianco at 0 to verde at 5; each
		// branch removes at most nine matches and advances counter.
		if(index == 0)
		{
			for(int i = 0; i < 9; i++)
			{
				if(checkedvalues.Contains(gw.bianco[i])) checkedvalues.Remove(gw.bianco[i]);
			}
			counter++;
		}
		else if(index == 1)
		{
			for(int i = 0; i < 9; i++)
			{
				if(checkedvalues.Contains(gw.giallo[i])) checkedvalues.Remove(gw.giallo[i]);
			}
			counter++;
		}
		else if(index == 2)
		{
			for(int i = 0; i < 9; i++)
			{
				if(checkedvalues.Contains(gw.arancio[i])) checkedvalues.Remove(gw.arancio[i]);
			}
			counter++;
		}
		else if(index == 3)
		{
			for(int i = 0; i < 9; i++)
			{
				if(checkedvalues.Contains(gw.rosso[i])) checkedvalues.Remove(gw.rosso[i]);
			}
			counter++;
		}
		else if(index == 4)
		{
			for(int i = 0; i < 9; i++)
			{
				if(checkedvalues.Contains(gw.blu[i])) checkedvalues.Remove(gw.blu[i]);
			}
			counter++;
		}
		else if(index == 5)
		{
			for(int i = 0; i < 9; i++)
			{
				if(checkedvalues.Contains(gw.verde[i])) checkedvalues.Remove(gw.verde[i]);
			}
			counter++;
		}
	
		// An empty list means every collected piece matched this face's colour, so the on
		// indicator shows.
		if(checkedvalues.Count == 0)
		{
			if(!setted[index])
			{
				if(targets[index] != null) targets[index].SetActive(true);
				setted[index] = true;
			}
			
			facceon[index].SetActive(true);
			facceoff[index].SetActive(false);
		}
		else
		{
			facceon[index].SetActive(false);
			facceoff[index].SetActive(true);
		}
		// Emptied for the next check, so pieces that did not match are not counted again.
		checkedvalues.Clear();
	}

}
