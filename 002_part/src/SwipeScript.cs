using UnityEngine;

public class SwipeScript : MonoBehaviour {
	public bool Swipeyes;
	public GameObject hor;
	public GameObject ver;
	public bool ruotaup;
	public bool ruotadown;
	public bool ruotasx;
	public bool ruotadx;
	public int conta;
	public bool timerActive;
	private Vector3 inizio;
	private const float passo = 9f;
	private void Update () {
		// A swipe after a hover starts the turn that a rotate button would.
		if (Swipeyes) {
			if (Input.GetMouseButtonDown(0)) inizio = Input.mousePosition;
			if (Input.GetMouseButtonUp(0) && Vector3.Distance(inizio, Input.mousePosition) > 9) {
				Vector3 direzione = Input.mousePosition - inizio;
				direzione.Normalize();
				float upDot = Vector3.Dot(direzione, Vector3.up);
				ruotaup = upDot >= 0.5f;
				ruotadown = upDot <= -0.5f;
				ruotadx = !ruotaup && !ruotadown && Vector3.Dot(direzione, Vector3.right) >= 0.5f;
				ruotasx = !ruotaup && !ruotadown && !ruotadx;
				Swipeyes = false;
				conta = 0;
				timerActive = true;
			}
		}
		// The row turns about y, the column about x, as the whole cube does: 10 steps of 9 degrees.
		if (timerActive) {
			if (ruotasx) gira(hor, Vector3.up, passo);
			else if (ruotadx) gira(hor, Vector3.up, -passo);
			else if (ruotaup) gira(ver, Vector3.right, passo);
			else if (ruotadown) gira(ver, Vector3.right, -passo);
			conta++;
			if (conta * passo >= 90f) {
				ruotaup = ruotadown = ruotasx = ruotadx = false;
				timerActive = false;
				svuota(hor);
				svuota(ver);
			}
		}
	}
	private void gira(GameObject gruppo, Vector3 asse, float angolo) {
		if (gruppo) {
			foreach (GameObject cubo in gruppo.GetComponent<CercaCubi>().cubi) {
				cubo.transform.RotateAround(gruppo.transform.position, asse, angolo);
			}
		}
	}
	// Empties the list and switches the collider off, so that the next hover gathers anew.
	private void svuota(GameObject gruppo) {
		if (gruppo) {
			gruppo.GetComponent<CercaCubi>().cubi.Clear();
			gruppo.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
