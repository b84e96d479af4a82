/*
 * Counts elapsed play time upward from zero and shows it as hh:mm:ss on a UILabel, stopping once
 * it reaches timerMax (3600 seconds). InitTimer clears the state and starts counting. After that,
 * Update calls CallTimer every frame for as long as timerActive is set. The label is looked up by
 * the name "Label-timer" on the first CallTimer and kept from then on.
 */
using UnityEngine;

public class gametimer : MonoBehaviour {

	public float timer;
	public float timerMax;
	public bool timerActive;
	public bool timerEnd;
	public bool finded;
	public UILabel timerlabel;
	public string timerz;
	public string ore;
	public string minuti;
	public string secondi;
	// Use this for initialization
	void Start () {
		
		timer = 0;
		timerMax = 3600f;
		timerActive = false;
		timerEnd = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(timerActive)CallTimer();
	}
	public void resettimer()
	{
		timerActive = false;
		timerEnd = false;
		timerlabel.text = "00:00:00";
		timer = 0;
		timerMax = 3600f;
	}
	public void InitTimer()
	{
		resettimer();
		timerActive = true;
		CallTimer();
	}
	public void CallTimer()
	{
		if(!finded)
		{
			timerlabel = GameObject.Find("Label-timer").GetComponent<UILabel>();
			finded = true;
		}
		if(!timerEnd)
		{
			timer += Time.deltaTime;
			timerz = string.Empty;
			// Worked example with timer = 3725.4: ore = 1, minuti = floor(125.4/60) = 2, and
			// secondi = floor(3725.4 - 3600 - 120) = 5, so the label reads "01:02:05".
			ore = Mathf.FloorToInt(timer/3600f).ToString();
			minuti = Mathf.FloorToInt((timer%3600)/60).ToString();
			secondi = Mathf.FloorToInt((timer-int.Parse(ore)*3600-int.Parse(minuti)*60)).ToString();
			
			// Each part is padded to two digits. Since timer is capped at timerMax, ore never goes
			// above 1.
			if(int.Parse(ore)< 10) ore = "0" + ore;
			if(int.Parse(minuti)<10) minuti = "0" + minuti;
			if(int.Parse(secondi)<10) secondi = "0" + secondi;
			
			timerlabel.text = ore + ":" + minuti + ":" + secondi;
			if(timer >= timerMax)
			{
				// The clock stays at the limit, so GetTimermillisec agrees with the label.
				timer = timerMax;
				timerEnd = true;
				timerActive = false;
			}
		}
	}
	public string GetTimer()
	{
		return timerlabel.text;
	}
	public long GetTimermillisec()
	{
		return ((long)(timer*1000));
	}
}
