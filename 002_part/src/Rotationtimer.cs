using UnityEngine;

public class Rotationtimer : MonoBehaviour {
	public float timer;
	public float timerMax;
	public bool timerActive;
	public bool timerEnd;
	public bool finded;
	// Use this for initialization
	void Start () {
		timer = 0;

		//comincio a contare

		timerActive = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		//se il timer è attivo lo aggiorno
		if (timerActive)
		{
			CallTimer();
		}
	
	}

	/// <summary>
	/// Nothing advances while timerEnd is true.
	/// </summary>
	public void CallTimer()
	{
		//finchè non ho finito la missione
		if (!timerEnd) {
			//mi aumenta "timer" di secondi
			timer += Time.deltaTime;
			//se timer è maggiore dei secondi che definiscono il timeover allora lo azzero
			if (timer >= timerMax) {
				// Zeroed before hiding, since Start does not run again when the object is
				// re-enabled.
				timer = 0;
				//mi disattiva l'oggetto
				this.gameObject.SetActive (false);	
			}
		}
	}


}
