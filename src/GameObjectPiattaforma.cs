using UnityEngine;

/*
 * Script che gestice la logica operativa delle piattaforme azionate
 */

public class GameObjectPiattaforma : MonoBehaviour {

	private bool dentro;
	private bool inAlto;
	private Rect posField;

	// Use this for initialization
	void Start () {
		posField = new Rect(Screen.width*0.25f, Screen.height*0.75f, 200, 50);

	}
	
	// Update is called once per frame
	void Update () {
	
		// Return toggles state; the two branches read the same key, so only one runs per press.
		if ( dentro && Input.GetKeyDown(KeyCode.Return) && !inAlto) {
			animation.enabled = true;
			animation.Play();
			inAlto = true;
		}
		else if ( dentro && Input.GetKeyDown(KeyCode.Return) && inAlto) {
			// Going back to the start leaves the platform down without playing the reverse.
			animation.Rewind();
			inAlto = false;
		}
	}

	void OnGUI() {

		if ( dentro ) {
			GUI.TextField(posField, "Premi Invio per attivare la piattaforma");
		}
	}

	void Azionabile () {
		dentro = true;
	}

	void UscitaTrigger () {
		dentro = false;
	}

}
