/*
 * Shows a panel with a device's name, description and design details while the player's trigger is
 * active. AttivaELeggi, reached by message, turns on the child light and looks up the object's tag
 * in devices.xml through LetturaXML. On a match it stores a new Device in the static field and
 * sets showGUI; Disattiva clears both the flag and the light. OnGUI then sizes both text areas
 * from the taller text and draws each in its own scroll view.
 */
using UnityEngine;

/*
 * Ogni dispositivo può (o no), includere ogni volta na descrizione e un dettaglio di progettazione
 * reperita dalo script LetturaXML
 */

public class DeviceBehaviour : MonoBehaviour {

	public GUISkin mySkin;
	public GUIStyle customGUIstyle;
	public string percorsoFileXML;
	private string descrizione;
	private string dettagli;
	private string data;
	private bool showGUI;
	/// <summary>
	/// Static, so every instance shares the last device read, and GUISmartVeicoli takes its layout
	/// sizes from here.
	/// </summary>
	public static Device device = new Device();

	public Vector2 scrollPosDescr;
	public Vector2 scrollPosDett; 
	private Rect globalPos;

	// Use this for initialization
	void Start () {
		percorsoFileXML = Application.dataPath+"/resources/devices.xml";
		globalPos = new Rect(0, 0, Screen.width*0.7f, Screen.height*0.8f);
	}
	
	void OnGUI() {
	
		if ( showGUI ) {

			// Both areas get twice the taller of the two measured heights so the boxes match;
			// heights 60 and 90 give 180.
			float descrAltezza = customGUIstyle.CalcHeight( new GUIContent(device.Descrizione), device.TxtAreaW);
			float dettAltezza = customGUIstyle.CalcHeight( new GUIContent(device.Dettagli), device.TxtAreaW);
			float txtAreaHeight = DetAltezzaMax( descrAltezza, dettAltezza);
			device.TxtAreaH = 2*txtAreaHeight;

			Rect posDescrArea = new Rect(30, 20+device.TxtDeviceH+device.LblH, device.TxtAreaW, device.TxtAreaH);
			Rect posDettArea = new Rect(60+device.TxtAreaW, device.TxtDeviceH+device.LblH+20, device.TxtAreaW, device.TxtAreaH);

			GUI.skin = mySkin;
			GUILayout.BeginArea(globalPos);
			
			GUI.Box(globalPos, GUIContent.none );
			GUI.TextField(new Rect(30, 20, device.TxtDeviceW, device.TxtDeviceH), device.Nome);

			GUILayout.BeginArea(posDescrArea);
				scrollPosDescr = GUILayout.BeginScrollView(scrollPosDescr, GUILayout.Width(posDescrArea.width) , GUILayout.Height(posDescrArea.height));
					GUILayout.TextArea(device.Descrizione);
				GUILayout.EndScrollView();
			GUILayout.EndArea();

			GUILayout.BeginArea(posDettArea);
				scrollPosDett = GUILayout.BeginScrollView(scrollPosDett, GUILayout.Width(posDettArea.width) , GUILayout.Height(posDettArea.height));
					GUILayout.TextArea(device.Dettagli);
				GUILayout.EndScrollView();
			GUILayout.EndArea();

			GUI.Label(new Rect(30, device.TxtDeviceH+20+5, device.LblW, device.LblH), "Descrizione" );
			GUI.Label(new Rect( 90+device.TxtAreaW, device.TxtDeviceH+20+5, device.LblW, device.LblH), "Dettagli di Progettazione" );
			GUILayout.EndArea();
		}
		else return;
	}

	/// <summary>
	/// If Leggi finds no entry, the previous device and showGUI stay as they were, while the light
	/// is still turned on.
	/// </summary>
	void AttivaELeggi () {
		gameObject.GetComponentInChildren<Light>().enabled = true;
		string nomeDaCercare = transform.tag;
		LetturaXML letturaXML = new LetturaXML(percorsoFileXML);
		letturaXML.NomeDaCercare = nomeDaCercare;
		if (letturaXML.Leggi()) {
			device = new Device(nomeDaCercare, letturaXML.Descr, letturaXML.Dett);
			showGUI = true;
		}
	}

	void Disattiva () {
		showGUI = false;
		gameObject.GetComponentInChildren<Light>().enabled = false;
	}

	/// <summary>
	/// Returns the largest argument by a linear scan; at least one value must be passed, since
	/// altezze[0] is read first.
	/// </summary>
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
