using UnityEngine;

public class tabletScreenChange : MonoBehaviour {

	public Texture[] textures;
	public float changeInterval;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (textures.Length == 0 || changeInterval <= 0) {
			return;
		}
		// Picks a texture by elapsed time; 7.5 s with interval 2 shows texture 3 of 4; an
		// interval of zero or less changes nothing.
		int index = (int)( Time.time/changeInterval);
		index= index % textures.Length;
		renderer.material.mainTexture = textures[index];
	}
}
