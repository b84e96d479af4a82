/*
 * Scrambles the cube's pieces when it starts. It runs 20 to 49 rounds, since the int Range
 * excludes 50. Each round swaps the position and rotation of one random pair of corners and one
 * random pair of centres, with temp holding the values during the swap.
 */
using UnityEngine;

public class scambiacubo : MonoBehaviour {

	public GameObject[] lati;
	public GameObject[] angoli;
	public GameObject[] centri;
	public GameObject temp;
	public int howmuchswap;

	// Use this for initialization
	void Start () {
		
		mischiacubo();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void mischiacubo()
	{
		
		int nVolte = Random.Range(20,50);
		for(int i = 0;i < nVolte; i++)
		{
			// The max is excluded, so indices run from 0 to Length-1; both may match, leaving the
			// pieces in place.
			int indexe = Random.Range(0,angoli.Length);
			int indexn = Random.Range(0,angoli.Length);
			// temp saves the first piece's pose before that piece is overwritten with the second
			// one's. The second piece then takes the saved pose from temp.
			temp.transform.position = angoli[indexe].transform.position;
			temp.transform.rotation = angoli[indexe].transform.localRotation;
			angoli[indexe].transform.position = angoli[indexn].transform.position;
			angoli[indexe].transform.rotation = angoli[indexn].transform.localRotation;
			angoli[indexn].transform.position = temp.transform.position;
			angoli[indexn].transform.rotation = temp.transform.localRotation;
			
			// New independent indices are drawn for the centre swap, so it does not depend on
			// which corners were swapped.
			indexe = Random.Range(0,centri.Length);
			indexn = Random.Range(0,centri.Length);
			temp.transform.position = centri[indexe].transform.position;
			temp.transform.rotation = centri[indexe].transform.localRotation;
			centri[indexe].transform.position = centri[indexn].transform.position;
			centri[indexe].transform.rotation = centri[indexn].transform.localRotation;
			centri[indexn].transform.position = temp.transform.position;
			centri[indexn].transform.rotation = temp.transform.localRotation;
		}
	}
}
