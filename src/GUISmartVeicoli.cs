using UnityEngine;

/*
 * Gestisce le parti grafiche specifiche per lo smartbarrier, in quanto ha necessità di interfacce per gestire i parametri che controllano
 * una animation component tramite script
 */

public class GUISmartVeicoli : MonoBehaviour {

	private Rect posCounter;
	public GUISkin mySkin;
	public GUIStyle customGUIstyle;
	private Device device;
	private bool showGUI;
	public static int carCounter;
	/// <summary>
	/// Starts at the upper limit, so "+" does nothing until "-" has been pressed.
	/// </summary>
	private float speedness = 0.5f;

	// Use this for initialization
	void Start () {
		device = new Device();
		posCounter = new Rect(Screen.width - 150, Screen.height - 50, 150, 20);
	}
	
	public void OnGUI() {
	
		if ( showGUI ) {
			// Layout comes from the last device read by DeviceBehaviour, not from this object.
			device = DeviceBehaviour.device;

			if (device != null) {
				// Placed below the text panel: with default sizes, 2.5 times 225 gives y 562.5.
				Rect resetButtonRect = new Rect(30, 2.5f*(device.TxtAreaH+device.LblH+device.TxtDeviceH), 100, 50);

				if (GUI.Button(resetButtonRect, "Reset")) {
					carCounter = 0;
				}

				if (GUI.Button(new Rect(30+resetButtonRect.width*1.25f, resetButtonRect.yMin, 100, 50), "Play /stop")) {
				
					/* 
					 * ogni Mesh ha due MeshCollider, uno per lo Stick, uno per il posto delle pile, che sono cambiati una volta premuto play
					 * infatti, durante il movimento della sbarra, solo il player deve stare nella trigger zone, e non le pile...
					 */

					Animation applicativo = GestoreAnim.animazione;
					// A stopped or disabled animation is started again, anything else is stopped.
					if (!(applicativo.enabled && applicativo.isPlaying)) {
						applicativo.enabled = true;
						GestoreAnim.velocita = speedness;
						applicativo.Play(); 
						// Index 1 means this object must have at least two MeshColliders in its
						// children, in a fixed order.
						gameObject.GetComponentsInChildren<MeshCollider>()[1].enabled = true; }
					else {
						applicativo.Stop();
						gameObject.GetComponentsInChildren<MeshCollider>()[1].enabled = false; }
				}

				if ( GUI.Button(new Rect(30+resetButtonRect.width*2.5f, resetButtonRect.yMin, 50, 50), "+")) {
					// Caps the speed at 0.5.
					if (speedness < 0.5) {
						speedness+=0.1f;
						GestoreAnim.velocita = (float)System.Math.Round(speedness, 2);
					}
				}

				if (GUI.Button(new Rect(30+resetButtonRect.width*2.5f+50, resetButtonRect.yMin, 50, 50),"-")) {
					if (speedness > 0) {
						speedness-=0.1f;
						// Clamped to 0.1 so the barrier never stops through the speed buttons.
						if (speedness < 0.1) speedness = 0.1f;
						GestoreAnim.velocita = (float)System.Math.Round(speedness, 2);
					}
				}

				// ogni range massimo di valori per il fattore velocità è un multiplo di 0.1f, per inserirlo
				// occorre arrotondare a due cifre decimali

				GUI.TextArea(new Rect(30 + resetButtonRect.width*3.5f, resetButtonRect.yMin, 100, 50), speedness.ToString() );
				GUI.TextField(posCounter, "Macchine passate: " + carCounter);
			}
		}
	}

	void Disattiva () {
		showGUI = false; }

	void AttivaELeggi () {
		showGUI = true; }
}
