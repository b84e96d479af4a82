using UnityEngine;

public class makerndsound : MonoBehaviour {

	public AudioClip[] clips;
	public int maxaudioclip;
	public bool shootatstart;

	// Use this for initialization
	void Start () {
		if(shootatstart)EmitRndSound();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void EmitRndSound()
	{
		// The integer overload excludes the max, so any index from 0 to Length-1 can be picked.
		int rnd = Random.Range(0,clips.Length);
		GetComponent<AudioSource>().clip = clips[rnd];
		GetComponent<AudioSource>().Play();
	}
}
