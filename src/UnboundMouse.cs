using UnityEngine;

/*
 * Permette la libera circolazione del puntatore sullo schermo tramite pressione del tasto "Ctrl"
 * Utilizza i componenti MouseLook già attaccati al Player come Default Prefab di Unity per
 * disattivare il movimento relativo della visuale relativa al movimento/non movimento del mouse
 */

public class UnboundMouse: MonoBehaviour{

	private bool unbound;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		/* 
		 * Premendo il tasto ctrl si può spostare liberamente il mouse oltre lo schermo,
		 * premendolo di nuovo si torna a controllare la visuale
		 */

		if ( Input.GetKeyDown(KeyCode.RightControl) || Input.GetKeyDown(KeyCode.LeftControl)) {
			// The early return stops the second check from undoing the toggle in the same frame.
			if (!unbound) {
				// Both the body and the camera MouseLook must be off, or one axis still follows
				// the mouse.
				GetComponent<MouseLook>().enabled = false;
				GetComponentInChildren<Camera>().GetComponent<MouseLook>().enabled = false;
				unbound = true;
				return;
			}
		}

		if ( Input.GetKeyDown(KeyCode.RightControl) || Input.GetKeyDown(KeyCode.LeftControl)) {
			if ( unbound) {
				GetComponent<MouseLook>().enabled = true;
				GetComponentInChildren<Camera>().GetComponent<MouseLook>().enabled =true;
				unbound = false;
			}
		}
	}
}
