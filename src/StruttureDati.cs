using UnityEngine;

/// <summary>
/// It adds no behaviour.
/// </summary>
public class StruttureDati : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
