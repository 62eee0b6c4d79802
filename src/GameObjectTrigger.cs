using UnityEngine;

/*
 * Azioni eseguite nel momento in cui il player entra/esce dalla area di trigger
 * Tali azioni sono solo i richiami di altri metodi implementati negli script che lo riguardano
 */

public class GameObjectTrigger : MonoBehaviour {
	
	/// <summary>
	/// Used by platform, frame and usage scripts, which each define these two handlers.
	/// </summary>
	private void OnTriggerEnter() {
		SendMessageUpwards("Azionabile"); }

	private void OnTriggerExit() {
		SendMessageUpwards("UscitaTrigger"); }

}
