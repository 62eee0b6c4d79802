using UnityEngine;

public class AutotTigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Counts every trigger entry by an object tagged "Car" into the shared static counter shown by
	/// GUISmartVeicoli.
	/// </summary>
	private void OnTriggerEnter(Collider collisore) {
		if ( collisore.gameObject.tag == "Car" ) {
			GUISmartVeicoli.carCounter++;
		}
	}

}
