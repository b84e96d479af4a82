using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/* questo script deve essere su un gameobject
 * cubi è l'array dei cubi facenti parte dell'immagine*/
public class Cshake : MonoBehaviour {
    public float accelerometerUpdateInterval = 1.0f / 60.0f;
    public float lowPassKernelWidthInSeconds = 1.0f;
    public float shakeDetectionThreshold = 2.0f;
    public float lowPassFilterFactor;
    private Vector3 lowPassValue = Vector3.zero;
    private Vector3 acceleration ;
    public float sensitivity;
    private Vector3 deltaAcceleration;
	public GameObject[] cubi;
	// Use this for initialization
	void Start () {
        // With the defaults, 1/60 divided by 1 moves the average 1/60 of the way toward each new
        // reading.
        lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        // Squared to compare with sqrMagnitude; 2 becomes 4.
        shakeDetectionThreshold *= shakeDetectionThreshold;
        lowPassValue = Input.acceleration;
	}
	
	// Update is called once per frame
	void Update () {
        acceleration = Input.acceleration;
        lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
        deltaAcceleration = acceleration - lowPassValue;
        // True on every frame the jolt stays large, so one shake can push the cubes repeatedly.
        if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
        {
			for (int i = 0; i < cubi.Length; i++)
			{
				//ogni cubo va mosso
				cubi [i].GetComponent<rndimpulse> ().impulso ();
			}
        }
	}


}
