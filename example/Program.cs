// The start: does the host's part for one scene of level 1.1, as the engine would, and prints
// what the player would see and hear.
using UnityEngine;

/// <summary>
/// Builds by hand the objects and wiring that the Level1.1 scene would supply, then drives the car
/// trigger, the POW zone and the goal through SendMessage and Engine.Frame.
/// </summary>
static class Program {
	/// <summary>
	/// Objects start inactive, so each activeSelf printed below reads false until a script shows
	/// that object.
	/// </summary>
	static GameObject Hidden (string name) {
		var o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	static void Main () {
		// Loading first empties the scene, so every object made afterwards is the whole scene.
		// Loading by name records "Level1.1" as the level name and leaves loadedLevel at -1.
		Application.LoadLevel("Level1.1");
		// The Player tag and the CharacterController added next make this the body that is passed
		// as the collider in every trigger message below.
		var player = new GameObject("AdvancedPlayerMobilenew") { tag = "Player" };
		var body = player.AddComponent<CharacterController>();
		player.AddComponent<vp_FPInputMobile>();
		var rootUI = new GameObject("RootUI");

		var car = new GameObject("RGKCar");
		car.AddComponent<SpeedometerUI>().enabled = false;
		car.AddComponent<SpeedometerUIVehicleConnector>().enabled = false;
		var carTrigger = new GameObject("CarTrigger");
		// A child keeps its offset to its parent, so moving the car at the later step carries the
		// trigger with it.
		carTrigger.transform.parent = car.transform;
		var enterCar = carTrigger.AddComponent<Enterrgkcar>();
		enterCar.RGKCar = car;
		enterCar._GameCamera = new GameObject("CarCamera");
		enterCar._GameCamera.AddComponent<Camera>().enabled = false;
		enterCar.TB_ResetVehicle = Hidden("TB_ResetVehicle");
		enterCar.TB_Camera = Hidden("TB_Camera");
		enterCar.TB_Throttle = Hidden("TB_Throttle");
		enterCar.TB_Brake = Hidden("TB_Brake");
		enterCar.TW_SteeringWheel = Hidden("TW_SteeringWheel");
		enterCar.TB_Pause = Hidden("TB_Pause");
		enterCar.TB_Mirror = Hidden("TB_Mirror");
		enterCar.TB_Misc1 = Hidden("TB_Misc1");
		enterCar.Driver = Hidden("Driver");
		enterCar._BlobShadow = Hidden("BlobShadow");
		enterCar.Player = player;
		enterCar.Weather = new GameObject("Weather");
		// The weather object is parented to the player, so it follows the player's position.
		enterCar.Weather.transform.parent = player.transform;
		enterCar.RootUI = rootUI;
		enterCar.EnterVehicleButtonCar = Hidden("EnterVehicleButtonCar");
		enterCar.ExitVehicleButtonCar = Hidden("ExitVehicleButtonCar");

		var powZone = new GameObject("PowZone").AddComponent<POWFOUND>();
		powZone.Player = player;
		powZone.XP = Hidden("XP");

		var mission = player.AddComponent<PlayerMovement>();
		mission.FPSCamera = new GameObject("FPSCamera");
		mission.FPSCamera.AddComponent<vp_FPCamera>();
		mission.WeaponCamera = new GameObject("WeaponCamera");
		mission.MissionCompleteXP = Hidden("MissionCompleteXP");
		mission.RootUI = rootUI;
		mission.Canvas = new GameObject("Canvas");
		mission.CanvasRankingMissionComplete = Hidden("CanvasRankingMissionComplete");
		var goal = new GameObject("Goal").AddComponent<Collider>();

		// Awake already ran when each script was added; this first frame runs each Start before
		// any trigger message arrives.
		Engine.Frame(0.02f);
		// SendMessage calls OnTriggerEnter on every script of the trigger object, public or
		// private, with the player's collider as the argument.
		carTrigger.SendMessage("OnTriggerEnter", body);
		enterCar.ActiveVehicle();
		Debug.Log("In the car: player shown " + player.activeSelf + ", throttle shown " + enterCar.TB_Throttle.activeSelf);
		// The car moves before the player gets out, so the position printed afterwards shows where
		// leaving puts the player.
		car.transform.position = new Vector3(120f, 0f, 45f);
		Engine.Frame(0.02f);
		enterCar.DeactiveVehicle();
		carTrigger.SendMessage("OnTriggerExit", body);
		Debug.Log("Out of the car: player shown " + player.activeSelf + " at " + player.transform.position);

		powZone.gameObject.SendMessage("OnTriggerEnter", body);
		Debug.Log("XP shown " + powZone.XP.activeSelf);
		player.SendMessage("OnTriggerEnter", goal);
		// 2.9 s and then 0.2 s more straddle the 3 s wait that the tests check, so the ranking
		// line prints false and then true.
		Engine.Frame(2.9f);
		Debug.Log("2.9 s later: ranking shown " + mission.CanvasRankingMissionComplete.activeSelf);
		Engine.Frame(0.2f);
		Debug.Log("3.1 s later: ranking shown " + mission.CanvasRankingMissionComplete.activeSelf);
		// The tests expect level n to store 1 under the key of level n+1, so finishing Level1.1
		// sets "level1:2".
		Debug.Log("level1:2 unlocked " + PlayerPrefs.GetInt("level1:2"));
	}
}
