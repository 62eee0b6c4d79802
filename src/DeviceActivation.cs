using UnityEngine;

/*
 * Semplice script usato nei vari dispositivi per attivarsi al trigger del raggio da parte del player
 * Richiama i relativi metodi innescati
 */

public class DeviceActivation : MonoBehaviour
{
	
	/// <summary>
	/// Fires on the player's trigger zone, and "AttivaELeggi" goes to every script on this object
	/// and its parents that defines it.
	/// </summary>
	private void OnTriggerEnter() {
		SendMessageUpwards("AttivaELeggi");
	}

	/// <summary>
	/// Leaving the zone sends "Disattiva" up the same chain, so the light and panel switch off
	/// together.
	/// </summary>
	private void OnTriggerExit() {
		SendMessageUpwards("Disattiva");
	}
	
}
