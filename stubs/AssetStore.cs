// Stand-ins for the asset-store components the scripts switch on and off (not the real assets):
// each carries only the enabled flag every Behaviour has.
using UnityEngine;

public class Enemy : MonoBehaviour { }
public class vp_DamageHandler : MonoBehaviour { }
public class vp_FPInputMobile : MonoBehaviour { }
public class vp_FPCamera : MonoBehaviour { }
public class ChopperController : MonoBehaviour { }
public class ChopperJoystick : MonoBehaviour { }
public class CameraSwitcerForDemoScene1 : MonoBehaviour { }
public class CameraSwitcerForDemoScene2 : MonoBehaviour { }
public class BikeControl : MonoBehaviour { }
public class BikeGUI : MonoBehaviour { }
public class SpeedometerUI : MonoBehaviour { }
public class SpeedometerUIVehicleConnector : MonoBehaviour { }
public class TankController : MonoBehaviour { }
public class TankGunController : MonoBehaviour { }
public class TankHUD : MonoBehaviour { }
public class GunHanddle : MonoBehaviour { }

// Stand-in for the on-screen message flasher: each message is one line on standard output.
public class ScoreFlash : MonoBehaviour {
	public static void Push (string message) { Debug.Log("ScoreFlash: " + message); }
}
