// The engine's part for the scripts in src/, and no more: builds the scene in code, each object named, tagged and
// composed as the scripts expect, and runs its frames from commands typed one a line.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

/// <summary>
/// Holds the built scene and two lookups by name: oggetti for show, and zone for enter, exit and
/// car.
/// </summary>
public class Scena {

	private readonly Dictionary<string, GameObject> oggetti = new Dictionary<string, GameObject>();
	private readonly Dictionary<string, GameObject> zone = new Dictionary<string, GameObject>();
	/// <summary>
	/// The collider passed as other for enter and exit; car passes macchina instead, and nothing
	/// ever exits with it.
	/// </summary>
	private readonly Collider giocatore;
	private readonly Collider macchina;

	public Scena() {
		// Engine keeps its components and clock in static fields, so without this a second Scena,
		// as each test builds, would also run the frames of the objects left by the one before.
		Engine.Reset();

		GameObject flagPost = Oggetto("Flag Post");
		flagPost.AddComponent<DeviceBehaviour>().customGUIstyle = new GUIStyle();
		new GameObject("Lampada", flagPost).AddComponent<Light>();
		Zona<DeviceActivation>(flagPost);

		GameObject centralino = Oggetto("Centralino");
		centralino.AddComponent<GUIContatti>().customGUIstyle = new GUIStyle();
		centralino.AddComponent<Light>();
		Zona<DeviceActivation>(centralino);

		GameObject barriera = Oggetto("Smart Barrier");
		barriera.AddComponent<DeviceBehaviour>().customGUIstyle = new GUIStyle();
		barriera.AddComponent<GUISmartVeicoli>().customGUIstyle = new GUIStyle();
		barriera.AddComponent<GestoreAnim>();
		barriera.AddComponent<Animation>().AddClip("Take 001");
		barriera.AddComponent<Light>();
		new GameObject("Sbarra", barriera).AddComponent<MeshCollider>();
		new GameObject("Posto pile", barriera).AddComponent<MeshCollider>().enabled = false;
		Zona<DeviceActivation>(barriera);
		GameObject contatore = new GameObject("Contatore", barriera);
		contatore.AddComponent<Collider>();
		contatore.AddComponent<AutotTigger>();
		// Added by hand rather than through Zona, so it keeps its own name and key, since the
		// barrier's name already keys its activation zone.
		zone["Contatore"] = contatore;

		GameObject piattaforma = Oggetto("Piattaforma");
		piattaforma.AddComponent<GameObjectPiattaforma>();
		piattaforma.AddComponent<Animation>().AddClip("Sali");
		Zona<GameObjectTrigger>(piattaforma);

		GameObject telaietto = Oggetto("Telaietto");
		telaietto.AddComponent<GameObjectRilevazione>();
		telaietto.AddComponent<Light>();
		telaietto.AddComponent<Renderer>();
		new GameObject("Cornice", telaietto).AddComponent<Renderer>();
		telaietto.AddComponent<AudioSource>();
		Zona<GameObjectTrigger>(telaietto);

		GameObject oggetto = Oggetto("Telaietto Mobile");
		oggetto.AddComponent<gameObjectUsage>();
		oggetto.AddComponent<Renderer>();
		oggetto.AddComponent<Collider>();
		oggetto.AddComponent<Light>();
		new GameObject("Cornice", oggetto).AddComponent<Renderer>();
		oggetto.AddComponent<AudioSource>();
		Zona<GameObjectTrigger>(oggetto);

		GameObject player = Oggetto("Player");
		player.AddComponent<UnboundMouse>();
		player.AddComponent<MouseLook>();
		giocatore = player.AddComponent<Collider>();
		GameObject camera = new GameObject("Camera", player);
		camera.AddComponent<Camera>();
		camera.AddComponent<MouseLook>();

		GameObject tablet = Oggetto("Tablet");
		tabletScreenChange schermo = tablet.AddComponent<tabletScreenChange>();
		schermo.textures = new[] { "Schermo 1", "Schermo 2", "Schermo 3" }.Select(n => new Texture { name = n }).ToArray();
		schermo.changeInterval = 1;
		tablet.AddComponent<Renderer>();

		macchina = Oggetto("Car").AddComponent<Collider>();
		// One frame now, so every behaviour's Start has run before the first command's frame.
		Engine.Frame();
	}

	/// <summary>
	/// Registers a top-level object for show, tagged with its own name; a repeated name would
	/// replace the earlier entry.
	/// </summary>
	private GameObject Oggetto(string nome) {
		return oggetti[nome] = new GameObject(nome) { tag = nome };
	}

	// The zone where the player's collider enters and leaves, named after its device.
	private void Zona<T>(GameObject dispositivo) where T : MonoBehaviour, new() {
		GameObject zona = new GameObject("Zona", dispositivo);
		zona.AddComponent<Collider>();
		zona.AddComponent<T>();
		// Keyed by the device's name, so one device keeps one zone, and enter Flag Post reaches
		// this child rather than the device itself.
		zone[dispositivo.name] = zona;
	}

	// Runs the command, then prints what the last frame drew, a line a control; show prints the objects instead.
	public string Esegui(string comando) {
		// At most two parts: enter Telaietto Mobile gives enter and the name with its space kept,
		// while fly alone gives one part and an empty name.
		string[] parti = comando.Split(' ', 2);
		string nome = parti.Length > 1 ? parti[1] : "";
		GameObject oggetto;
		switch (parti[0]) {
			case "enter":
			case "exit":
			case "car":
				if (!zone.TryGetValue(nome, out oggetto)) return "nome sconosciuto: " + nome;
				if (parti[0] == "exit") Engine.TriggerExit(oggetto, giocatore);
				else Engine.TriggerEnter(oggetto, parti[0] == "car" ? macchina : giocatore);
				break;
			case "key":
				KeyCode tasto;
				if (!Enum.TryParse(nome, out tasto)) return "tasto sconosciuto: " + nome;
				Engine.KeyDown(tasto);
				break;
			case "click":
				Engine.Click(nome);
				break;
			case "wait":
				float secondi;
				if (!float.TryParse(nome, out secondi)) return "secondi sconosciuti: " + nome;
				// Runs frames in real time, one about every 20 ms, until the seconds pass; wait 0
				// runs none here, so together with the frame below it advances exactly one frame.
				for (Stopwatch orologio = Stopwatch.StartNew(); orologio.Elapsed.TotalSeconds < secondi; Thread.Sleep(20)) Engine.Frame();
				break;
			case "show":
				if (!oggetti.TryGetValue(nome, out oggetto)) return "nome sconosciuto: " + nome;
				// Returns before the frame below, so show reads the state the last frame left and
				// changes nothing.
				return Mostra(oggetto, "");
			default:
				return "comando sconosciuto: " + comando;
		}
		// Every other command ends with one frame, which sees any key or click it queued; the
		// reply is that frame's controls, empty when none drew.
		Engine.Frame();
		return string.Join("\n", GUI.drawn);
	}

	// What stands in for the 3D view: the object, each component and its state, then its children.
	private static string Mostra(GameObject oggetto, string rientro) {
		string testo = rientro + oggetto.name;
		foreach (Component c in oggetto.components) {
			testo += "\n" + rientro + "  " + c.GetType().Name;
			if (c is Behaviour b) testo += b.enabled ? " on" : " off";
			if (c is Light l) testo += " " + l.color;
			// A renderer with no texture ends in a space, since the null name adds nothing.
			if (c is Renderer r) testo += " " + r.material.color + " " + r.material.mainTexture?.name;
			if (c is Animation a) testo += (a.isPlaying ? " playing" : " stopped")
				+ string.Concat(a.states.Select(s => " " + s.name + " time " + s.time + " speed " + s.speed));
		}
		// Children follow depth first, each level two spaces deeper, so show Smart Barrier lists
		// the name, then the components in the order the constructor added them, then Sbarra and
		// the rest.
		foreach (GameObject figlio in oggetto.children) testo += "\n" + Mostra(figlio, rientro + "  ");
		return testo;
	}

	public static void Main() {
		Scena scena = new Scena();
		string riga;
		while ((riga = Console.ReadLine()) != null) {
			// Lines are trimmed and blank ones skipped; the loop ends when ReadLine returns null
			// at the end of input.
			if (riga.Trim() != "") Console.WriteLine(scena.Esegui(riga.Trim()));
		}
	}
}
