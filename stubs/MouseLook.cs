// Stand-in of the mouse look script that the engine's standard first-person player carries: it turns no view here,
// it is only switched on and off.
public class MouseLook : UnityEngine.MonoBehaviour {}
