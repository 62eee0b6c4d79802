/*
 * Drives a Scena through Esegui as the console does, checking the controls each frame records and
 * the states show prints. xUnit makes a new ScenaTests, and so a new Scena that resets the static
 * Engine, for every test. Because that state is shared, the assembly-wide attribute in
 * LetturaXMLTests keeps tests from running in parallel. Conta counts literal matches, and Tempo
 * reads the first animation time a show prints.
 */
using System.Text.RegularExpressions;
using Xunit;

// Each job driven through the start's own scene and commands.
public class ScenaTests {

	readonly Scena scena = new Scena();

	static int Conta(string testo, string parte) { return Regex.Matches(testo, Regex.Escape(parte)).Count; }

	static float Tempo(string oggetto) { return float.Parse(Regex.Match(oggetto, @"time (\S+)").Groups[1].Value); }

	[Fact]
	public void IlPannelloMostraIlDispositivoLettoDalXMLEAccendeLaLampada() {
		string gui = scena.Esegui("enter Flag Post");
		Assert.Contains("TextField (30, 20, 200, 40) Flag Post", gui);
		Assert.Contains("Il flag post informatico è un oggetto stradale", gui);
		Assert.Contains("assicurato dal sistema RFID e PoE", gui);
		Assert.Contains("Light on", scena.Esegui("show Flag Post"));
		Assert.Equal("", scena.Esegui("exit Flag Post"));
		Assert.Contains("Light off", scena.Esegui("show Flag Post"));
	}

	[Fact]
	public void IlCentralinoMostraSoloNomeEDescrizione() {
		string[] gui = scena.Esegui("enter Centralino").Split('\n');
		// Exactly three controls are drawn: the second shows the name and the third begins the
		// description.
		Assert.Equal(3, gui.Length);
		Assert.EndsWith(" Centralino", gui[1]);
		Assert.StartsWith("TextArea (30, 70, 500, 48) Il centralino raccoglie", gui[2]);
	}

	[Fact]
	public void LaSbarraSiAvviaSiFermaERegolaLaVelocita() {
		string gui = scena.Esegui("enter Smart Barrier");
		foreach (string bottone in new[] { "Reset", "Play /stop", "+", "-" }) Assert.Matches(@"Button \(.*\) " + Regex.Escape(bottone) + "\n", gui);
		Assert.Contains("TextArea (380, 427.5, 100, 50) 0.5", gui);
		Assert.Contains("Macchine passate: ", gui);

		scena.Esegui("click Play /stop");
		string sbarra = scena.Esegui("show Smart Barrier");
		Assert.Contains("Animation on playing Take 001", sbarra);
		// Sbarra and Posto pile, which the scene builds disabled, are both on while the barrier
		// plays; after stop only one is.
		Assert.Equal(2, Conta(sbarra, "MeshCollider on"));
		Assert.Contains(") 0.4\n", scena.Esegui("click -"));
		// wait 0 runs exactly one frame, so the lowered speed has reached the animation state
		// before it is shown.
		scena.Esegui("wait 0");
		// Index 5 of the show output is the Animation, after the name, Transform, DeviceBehaviour,
		// GUISmartVeicoli and GestoreAnim.
		Assert.EndsWith("speed 0.4", scena.Esegui("show Smart Barrier").Split('\n')[5]);

		// These expectations hold only if the speed stays between 0.1 and 0.5: three of these five
		// steps down from 0.4 already reach 0.1, and five steps up from 0.1 would otherwise give
		// 0.6.
		for (int i = 0; i < 5; i++) gui = scena.Esegui("click -");
		Assert.Contains(") 0.1\n", gui);
		scena.Esegui("wait 0");
		Assert.EndsWith("speed 0.1", scena.Esegui("show Smart Barrier").Split('\n')[5]);
		for (int i = 0; i < 5; i++) gui = scena.Esegui("click +");
		Assert.Contains(") 0.5\n", gui);

		scena.Esegui("click Play /stop");
		sbarra = scena.Esegui("show Smart Barrier");
		Assert.Contains("Animation on stopped", sbarra);
		Assert.Equal(1, Conta(sbarra, "MeshCollider on"));
	}

	[Fact]
	public void IlContatoreContaSoloLeMacchine() {
		scena.Esegui("enter Smart Barrier");
		Assert.EndsWith("Macchine passate: 0", scena.Esegui("click Reset"));
		// Only the car's collider counts; the player entering the same zone leaves the count at 1.
		Assert.EndsWith("Macchine passate: 1", scena.Esegui("car Contatore"));
		Assert.EndsWith("Macchine passate: 1", scena.Esegui("enter Contatore"));
		Assert.EndsWith("Macchine passate: 0", scena.Esegui("click Reset"));
	}

	[Fact]
	public void LaPiattaformaSiAzionaConInvioSoloDentro() {
		Assert.Equal("", scena.Esegui("key Return"));
		Assert.Contains("Animation on stopped", scena.Esegui("show Piattaforma"));
		Assert.EndsWith("Premi Invio per attivare la piattaforma", scena.Esegui("enter Piattaforma"));
		scena.Esegui("key Return");
		// The wait covers at least 0.2 s of frames at the default speed of 1, which the test
		// expects to carry the time to 0.2 or more.
		scena.Esegui("wait 0.2");
		float salita = Tempo(scena.Esegui("show Piattaforma"));
		Assert.True(salita >= 0.2f);
		scena.Esegui("key Return");
		Assert.True(Tempo(scena.Esegui("show Piattaforma")) < salita);
	}

	[Fact]
	public void IlTelaiettoLampeggiaRossoSoloDentro() {
		Assert.EndsWith(" Telaietto", scena.Esegui("enter Telaietto"));
		string telaietto = scena.Esegui("show Telaietto");
		Assert.Contains("Light on RGBA(1, 0, 0, 1)", telaietto);
		Assert.Contains("Renderer on RGBA(1, 0, 0, 1)", telaietto);
		Assert.Contains("AudioSource on", telaietto);
		scena.Esegui("wait 1.5");
		Assert.Contains("Light off", scena.Esegui("show Telaietto"));

		scena.Esegui("exit Telaietto");
		scena.Esegui("wait 1.5");
		telaietto = scena.Esegui("show Telaietto");
		Assert.Contains("Light on RGBA(0, 1, 0, 1)", telaietto);
		Assert.Contains("Renderer on RGBA(0, 1, 0, 1)", telaietto);
		Assert.Contains("AudioSource off", telaietto);
	}

	[Fact]
	public void LOggettoSiPrendeESiRimette() {
		scena.Esegui("enter Telaietto Mobile");
		scena.Esegui("key Return");
		string oggetto = scena.Esegui("show Telaietto Mobile");
		Assert.Contains("Renderer off", oggetto);
		Assert.Contains("Collider off", oggetto);
		Assert.Contains("Light on RGBA(1, 0, 0, 1)", oggetto);
		Assert.Contains("Renderer on RGBA(1, 0, 0, 1)", oggetto);
		Assert.Contains("AudioSource on", oggetto);

		scena.Esegui("key Return");
		oggetto = scena.Esegui("show Telaietto Mobile");
		// After the object is put back, only the AudioSource may remain off.
		Assert.DoesNotContain(" off", oggetto.Replace("AudioSource off", ""));
		Assert.Contains("Light on RGBA(0, 1, 0, 1)", oggetto);
		Assert.Contains("Renderer on RGBA(0, 1, 0, 1)", oggetto);
	}

	[Fact]
	public void CtrlLiberaIlPuntatoreEPoiLoRiprende() {
		scena.Esegui("key LeftControl");
		// The player and its camera each carry a MouseLook, hence two.
		Assert.Equal(2, Conta(scena.Esegui("show Player"), "MouseLook off"));
		scena.Esegui("key RightControl");
		Assert.Equal(2, Conta(scena.Esegui("show Player"), "MouseLook on"));
	}

	[Fact]
	public void IlTabletCambiaSchermoColTempo() {
		scena.Esegui("wait 1.1");
		// Time.time is the last frame's, which show does not move; at 1.13 s the test expects
		// index 1 and so Schermo 2, with the interval of 1 s the scene sets.
		int indice = (int)UnityEngine.Time.time % 3;
		Assert.EndsWith(" Schermo " + (indice + 1), scena.Esegui("show Tablet"));
	}

	[Fact]
	public void UnComandoOUnNomeSconosciutoLoDiceEIlProgrammaContinua() {
		// Errors come back as text without running a frame, and the next command still works.
		Assert.Equal("comando sconosciuto: fly", scena.Esegui("fly"));
		Assert.Equal("nome sconosciuto: Ponte", scena.Esegui("enter Ponte"));
		Assert.Contains("Flag Post", scena.Esegui("enter Flag Post"));
	}
}
