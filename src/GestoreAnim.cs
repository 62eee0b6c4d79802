using UnityEngine;

/*
 * Script che gestice le animazioni nel componente (che è uno sola, corrispondente alla 
 * Take 001 chiamata semplicemente AnimatedBarrier)
 * 
 * Permette il settaggio della velocità di riproduzione dell'animazione tramite i suoi panametri
 * Permette l'accesso all'intero Animation Component tramite la sua variabile statica
 */

public class GestoreAnim : MonoBehaviour {

	public static Animation animazione;
	public static float velocita = 1;

	// Use this for initialization
	void Start () {
		// Only one instance should exist, as the last Start wins the static reference.
		animazione = animation;
		animation.wrapMode = WrapMode.Loop;
	}
	
	// Update is called once per frame
	void Update () {
		// Applied each frame so speed changes from GUISmartVeicoli show at once; needs a clip
		// named "Take 001".
		animation["Take 001"].speed = velocita;
	}
}
