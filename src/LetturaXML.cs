using System;
using System.Xml;

/*
 * Classe utilizzata dagli script esterni Soft per la lettura di un documento XML
 * strutturato cosi come segue:
 * 
 * <?xml version="1.0" encoding="utf-8" ?>
 * <devices>
 *	 <elem>
 *		<nome>Flag Post</nome>
 *		<descrizione>Il flag post informatico è un oggetto stradaleper il trasporto asincrono di consultazione/notifiche</descrizione>
 *		<detProget>Il collegamento con la centrale operativa è assicurato dal sistema RFID e PoE</detProget>
 *	 </elem>
 * </devices>
 */

class LetturaXML {

	private string _descr;
	private string _dett;
	private bool letto;
	private string _path = String.Empty;

	public LetturaXML(string path)
	{
		this._path= path;
	}

	string _nomeDaCercare;

	/// <summary>
	/// Before a successful read this returns a warning text, not null.
	/// </summary>
	public string Descr
	{
		get { 
			if (letto) return _descr;
			return "Assicurati di aver letto dal file XML";
		}
	}

	public string Dett
	{
		get { 
			if (letto) return _dett;
			return "Assicurati di aver letto dal file XML";
		}
	}

	public string NomeDaCercare
	{
		get {return _nomeDaCercare;}
		set {_nomeDaCercare=value;}
	}

	public bool Leggi () {

		// testa che il path sia stato correttamente inizializzato
		letto = false;

		// An empty path skips reading and returns false.
		if ( _path != String.Empty) {

			// A missing file throws here; the reader is closed when this block ends, even on a throw.
			using XmlTextReader csr = new XmlTextReader(_path);
			csr.XmlResolver = null;
			/*
			 * Passando questo metodo si final all'interno del documento XML una volta letto
			 * il primo nodo
			 */
			csr.Read();

			while (csr.Read()) {
				if (csr.NodeType == XmlNodeType.Element && csr.Name=="nome") {
					// entrato nel campo giusto
					csr.Read();
					// Matching is exact and case sensitive against the object's tag.
					if (csr.Value == _nomeDaCercare) {
						/*
						 * In questo modo si cerca solo nel nodo associato
						 * al dispositivo con identico tag/nome
						 */

						while (!letto) {
							if (!csr.Read()) break;
							if (csr.NodeType == XmlNodeType.Element) {
								
								if (csr.Name== "descrizione") {
									// Moves to the text child; an empty element yields the next
									// node's value instead.
									csr.Read();
									_descr = csr.Value;							
								}
								
								if (csr.Name == "detProget") {
			
									//passa ad un livello
									csr.Read();
									_dett = csr.Value;
									letto = true;
								}
							}
						}
					}
				}
			}
		}
		// Only true once "detProget" was found for the matching name; later duplicates are
		// ignored.
		return letto;
	}
}
