/*
 * Switches between the cameras in Cameras so that only the one at indexcamera is active. Up arrow
 * steps forward and Down arrow steps back, both wrapping at the ends of the array.
 */
using UnityEngine;

public class gestorecamera : MonoBehaviour {

	public GameObject[] Cameras;
	public int indexcamera;

	// Use this for initialization
	void Start () {
	Cameras[0].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			Cameras[indexcamera].SetActive(false);
			// From the last camera, Up wraps to 0. Down mirrors this, going from 0 to Length-1.
			if(indexcamera >= Cameras.Length - 1)
			{
				indexcamera = 0;
			}
			else
			{
				indexcamera++;
			}
			
			Cameras[indexcamera].SetActive(true);
		}
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			Cameras[indexcamera].SetActive(false);
			if(indexcamera == 0)
			{
				indexcamera = Cameras.Length - 1;
			}
			else
			{
				indexcamera --;
			}
			
			Cameras[indexcamera].SetActive(true);
		}
	}
}
