/*
 * Holds a device's name, description and details together with the sizes used to lay out its
 * on-screen panel. The three texts are set only by a constructor and are read-only afterwards,
 * while the six sizes can still be changed, as DeviceBehaviour does with TxtAreaH on every GUI
 * pass.
 */
using UnityEngine;

/*
 * Struttura dati parametrica utilizzata da vari script client per includere titolo, descrizione e dettagli
 * in un documento XML apposito
 */

public class Device
{
	string _nome;
	string _descrizione;
	string _dettagli;

	/// <summary>
	/// Default layout sizes, kept when the empty or the three-string constructor is used.
	/// </summary>
	float _txtDeviceW = 200;
	float _txtDeviceH = 40;
	float _txtAreaW = 250;
	float _txtAreaH = 150;
	float _lblW = 100;
	float _lblH = 35;

	/// <summary>
	/// Leaves the three strings null; only the sizes keep their defaults.
	/// </summary>
	public Device()
	{
	}

	public Device(string nome, string funz, string caratt) {
		this._nome = nome;
		this._descrizione = funz;
		this._dettagli= caratt;
	}
	
	public Device(string nome, string funz, string caratt, float txtW, float txtH, float
		txtAW, float txtAH, float lblW, float lblH)
	{
		this._nome = nome;
		this._descrizione = funz;
		this._dettagli= caratt;

		this._txtDeviceW =txtW;
		this._txtDeviceH=txtH;
		this._txtAreaW = txtAW;
		this._txtAreaH=txtAH;
		this._lblW=lblW;
		this._lblH=lblH;
	}

	public string Nome
	{
		get {return _nome;}
	}

	public string Descrizione
	{
		get {return _descrizione;}
	}

	public string Dettagli
	{
		get {return _dettagli;}
	}

	public float TxtDeviceW
	{
		get {return _txtDeviceW;}
		set {_txtDeviceW=value;}
	}

	public float TxtDeviceH
	{
		get {return _txtDeviceH;}
		set {_txtDeviceH=value;}
	}

	public float TxtAreaW
	{
		get {return _txtAreaW;}
		set {_txtAreaW=value;}
	}

	public float TxtAreaH
	{
		get {return _txtAreaH;}
		set {_txtAreaH=value;}
	}

	public float LblW
	{
		get {return _lblW;}
		set {_lblW=value;}
	}

	public float LblH
	{
		get {return _lblH;}
		set {_lblH=value;}
	}	
}
