/*
 * Turns the whole cube a quarter turn about x or y, 9 degrees a frame while timerActiveCubo and
 * one direction flag are set, and dresses the sticker objects with one set of six materials.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour {
	public bool timerActiveCubo;
	public bool RuotaCuboUp;
	public bool RuotaCuboDown;
	public bool RuotaCuboLeft;
	public bool RuotaCuboRight;
	public GameObject mask;
	// Six materials a set, one a colour in the order of the arrays below.
	public Material[] materiali;
	public GameObject[] bianco;
	public GameObject[] giallo;
	public GameObject[] arancio;
	public GameObject[] rosso;
	public GameObject[] blu;
	public GameObject[] verde;
	private float ruotato;
	private const float passo = 9f;
	private void Update () {
		// Up brings the face toward the camera to the top, Left to the left; 10 steps of 9 degrees.
		if (timerActiveCubo) {
			if (RuotaCuboUp) ruota(Vector3.right, passo);
			else if (RuotaCuboDown) ruota(Vector3.right, -passo);
			else if (RuotaCuboLeft) ruota(Vector3.up, passo);
			else if (RuotaCuboRight) ruota(Vector3.up, -passo);
		}
	}
	private void ruota(Vector3 asse, float angolo) {
		transform.RotateAround(transform.position, asse, angolo);
		// Adds passo, not the signed angle, so a negative turn also counts up to 90 and stops
		// after 10 frames.
		ruotato += passo;
		if (ruotato >= 90f) libera();
	}
	public void mischiacubo() {
		int mossa = Random.Range(0,4);
		timerActiveCubo = true;
		RuotaCuboUp = mossa == 0;
		RuotaCuboDown = mossa == 1;
		RuotaCuboLeft = mossa == 2;
		RuotaCuboRight = mossa == 3;
	}
	public void setmaterials(int index) {
		GameObject[][] colori = { bianco, giallo, arancio, rosso, blu, verde };
		for (int c = 0; c < colori.Length; c++) {
			foreach (GameObject faccia in colori[c]) {
				// Set index picks a run of six: index 1 and giallo (c = 1) use materiali[7].
				faccia.GetComponent<Renderer>().material = materiali[index * colori.Length + c];
			}
		}
	}
	public void libera() {
		// Also clears a turn in progress, which leaves the cube at the angle it had reached.
		timerActiveCubo = RuotaCuboUp = RuotaCuboDown = RuotaCuboLeft = RuotaCuboRight = false;
		ruotato = 0;
	}
}
