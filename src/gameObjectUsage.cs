using UnityEngine;
using System.Timers;

/*
 * Script che individua l'elemento corretto per testare la prima versione di pick-and-use
 * Utile per testare la logica del pick-and-use del telaietto, in quanto il prefab sul centralino
 * ha una struttura diversa con componenti più articolate
 */

public class gameObjectUsage : MonoBehaviour {

	private Timer t;
	private bool vicino;
	private bool preso;
	private bool status = true;

	// Use this for initialization
	void Start () {
		// Timer ticks on another thread, only flipping status, which Update applies.
		t = new Timer(1000);
		t.Elapsed+= new ElapsedEventHandler(AccendiSpegni);
		t.Enabled = false;
	}
	
	void Update() {

		if ( vicino && !preso) {
			if (Input.GetKeyDown(KeyCode.Return)) {
				// Hides the object and its collider to look picked up.
				gameObject.renderer.enabled = false;
				gameObject.renderer.collider.enabled = false;
				preso = true;
				t.Enabled = true;
				gameObject.GetComponentInChildren<Light>().color = Color.red;
				// Needs a second child renderer for the frame colour.
				gameObject.GetComponentsInChildren<Renderer>()[1].material.color = Color.red;
				gameObject.audio.enabled = true;
			}
		}
		else if ( vicino && preso && Input.GetKeyDown(KeyCode.Return)) {
			gameObject.renderer.enabled = true;
			gameObject.renderer.collider.enabled = true;
			preso = false;
			gameObject.GetComponentInChildren<Light>().color = Color.green;
			gameObject.GetComponentsInChildren<Renderer>()[1].material.color = Color.green;
			// Resets blinking so the light stays on when put back; under the lock, a late tick
			// cannot undo it.
			lock (t) {
				status = true;
				t.Enabled=false;
			}
			gameObject.audio.enabled = false;
		}

		// Applied every frame, so the timer's flag becomes visible within one frame.
		gameObject.GetComponentInChildren<Light>().enabled = status;

	}

	void OnGUI() {
		if ( vicino ) {
			GUI.TextField(new Rect(Screen.width*0.25f, Screen.height*0.75f, 200, 50), gameObject.tag);
		}
	}


	void AccendiSpegni(System.Object source, ElapsedEventArgs e) {
		lock (t) {
			if (t.Enabled) status = !status;
		}
	}

	void OnDestroy () {
		if (t != null) t.Dispose();
	}
	
	void Azionabile () {
		vicino = true;
	}

	void UscitaTrigger () {
		vicino = false;
	}

}
