/*
 * Shows a single scrollable description panel for the device whose tag matches an entry in
 * devices.xml. AttivaELeggi and Disattiva, reached by message, switch a child light and the
 * showGUI flag, and on a match a new Device is built from the text LetturaXML returns. OnGUI then
 * draws the name and one description area twice the default width and as tall as the measured
 * text.
 */
using UnityEngine;

/*
 * Versione di DeviceBehaviour modificata appositamente per il dispositivo del centralino
 * Evita di utilizzare due flussi di dati per descrizione e dettagli, e pone la box con uno 
 * scrollview soltanto di descrizione
 */

public class GUIContatti : MonoBehaviour {

	private string percorsoFileXML;
	private Rect globalPos;
	public GUISkin mySkin;
	public GUIStyle customGUIstyle;
	/// <summary>
	/// Stays null until a lookup succeeds; OnGUI reads it only while showGUI is true, and both are
	/// set together.
	/// </summary>
	private Device device;
	private string descrizione;
	private bool showGUI;

	public Vector2 scrollPosDescr;

	// Use this for initialization
	void Start () {
		percorsoFileXML = Application.dataPath+"/resources/devices.xml";
		globalPos = new Rect(0, 0, Screen.width*0.7f, Screen.height*0.8f);
	}
	
	void OnGUI() {
	
		if ( showGUI ) {

			float descrAltezza = customGUIstyle.CalcHeight( new GUIContent(device.Descrizione), device.TxtAreaW);
			// The height follows the text measured at the single-area width, so the scroll view is
			// sized to that measure, while the area itself is drawn twice as wide.
			device.TxtAreaH = descrAltezza;
			Rect posDescrArea = new Rect(30, 30+device.TxtDeviceH, 2*device.TxtAreaW, device.TxtAreaH);

			GUI.skin = mySkin;
			GUILayout.BeginArea(globalPos);
			
			GUI.Box(globalPos, GUIContent.none );
			GUI.TextField(new Rect(30, 20, device.TxtDeviceW, device.TxtDeviceH), device.Nome);

			GUILayout.BeginArea(posDescrArea);
				scrollPosDescr = GUILayout.BeginScrollView(scrollPosDescr, GUILayout.Width(posDescrArea.width) , GUILayout.Height(posDescrArea.height));
					GUILayout.TextArea(device.Descrizione);
				GUILayout.EndScrollView();
			GUILayout.EndArea();

			GUILayout.EndArea();
		}
		else return;
	}

	void AttivaELeggi () {
		gameObject.GetComponentInChildren<Light>().enabled = true;
		string nomeDaCercare = transform.tag;
		LetturaXML letturaXML = new LetturaXML(percorsoFileXML);
		letturaXML.NomeDaCercare = nomeDaCercare;
		if (letturaXML.Leggi()) {
			device = new Device(nomeDaCercare, letturaXML.Descr, letturaXML.Dett);
			showGUI = true;
			Debug.Log("trovato");
		}
	}

	void Disattiva () {
		showGUI = false;
		gameObject.GetComponentInChildren<Light>().enabled = false;
	}

	float DetAltezzaMax(params float[] altezze) {
		float maxAlt = altezze[0];
		for (int i=1; i<=altezze.Length-1; i++) {
			if (altezze[i] > maxAlt) {
				maxAlt = altezze[i];
			}
		}
		return maxAlt;
	}

}
