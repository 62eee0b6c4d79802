/*
 * Makes a warning frame flash while the player is inside its trigger. Azionabile and UscitaTrigger
 * set dentro, and each OnGUI pass then turns the light and second renderer red with audio on, or
 * green with audio off. A one-second timer flips status, and the light's enabled state follows it.
 */
using UnityEngine;
using System.Timers;

/*
 * Script che gestisce il telaietto che lampeggia per segnalare la pericolosità
 */

public class GameObjectRilevazione : MonoBehaviour {

	private Timer t;
	private Rect posField;
	private bool dentro;
	private bool status = true;

	// Use this for initialization
	void Start () {
		t = new Timer(1000);
		t.Elapsed+= new ElapsedEventHandler(AccendiSpegni);
		t.Enabled = false;
		posField = new Rect(Screen.width*0.25f, Screen.height*0.75f, 200, 50);
	}
	
	void OnGUI() {

		if ( dentro ) {
			GUI.TextField(posField, gameObject.tag);
			t.Enabled = true;
			gameObject.GetComponentInChildren<Light>().color = Color.red;
			gameObject.GetComponentsInChildren<Renderer>()[1].material.color = Color.red;
			gameObject.audio.enabled = true;
		}
		else {
			gameObject.GetComponentInChildren<Light>().color = Color.green;
			gameObject.GetComponentsInChildren<Renderer>()[1].material.color = Color.green;
			// Resetting status on exit keeps the light lit rather than caught mid-blink.
			status = true;
			t.Enabled = false;
			gameObject.audio.enabled = false;
		}

		gameObject.GetComponentInChildren<Light>().enabled = status;
	}
	
	void AccendiSpegni(System.Object source, ElapsedEventArgs e) {
		status = !status;
	}

	void OnDestroy () {
		// Disposing releases the timer once the object is destroyed.
		if (t != null) t.Dispose();
	}

	void Azionabile () {
		dentro = true;
	}

	void UscitaTrigger () {
		dentro = false;
	}

}
