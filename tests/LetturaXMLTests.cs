/*
 * Checks LetturaXML against a temporary XML file holding two device entries. A name that is
 * present yields its description and details and leaves the file closed. A missing name yields
 * false with the same warning text in both fields, and an empty path yields false. Tests run one
 * at a time across the assembly, and the helper passes the file's path through a static field.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LetturaXMLTests {

	static string percorso;

	static LetturaXML Lettura(string nome) {
		percorso = Path.GetTempFileName();
		File.WriteAllText(percorso, "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<devices>\n"
			+ "<elem><nome>Flag Post</nome><descrizione>Primo</descrizione><detProget>RFID</detProget></elem>\n"
			+ "<elem><nome>Centralino</nome><descrizione>Secondo</descrizione><detProget>Radio</detProget></elem>\n</devices>");
		return new LetturaXML(percorso) { NomeDaCercare = nome };
	}

	[Fact]
	public void TrovaDescrizioneEDettagliDelDispositivo() {
		LetturaXML lettura = Lettura("Centralino");
		Assert.True(lettura.Leggi());
		Assert.Equal("Secondo", lettura.Descr);
		Assert.Equal("Radio", lettura.Dett);
		// Il file non resta aperto dopo la lettura.
		new FileStream(percorso, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
	}

	[Fact]
	public void UnNomeAssenteDaFalsoEIlTestoDiAvviso() {
		LetturaXML lettura = Lettura("Smart Barrier");
		Assert.False(lettura.Leggi());
		Assert.Equal("Assicurati di aver letto dal file XML", lettura.Descr);
		Assert.Equal("Assicurati di aver letto dal file XML", lettura.Dett);
	}

	[Fact]
	public void UnPercorsoVuotoDaFalso() {
		Assert.False(new LetturaXML("") { NomeDaCercare = "Flag Post" }.Leggi());
	}
}
