/*
 * Walks each vehicle script through a full ride. Vehicle builds the script with its body under the
 * given name and hands back the collider to send. OnTriggerEnter arms entry and shows the enter
 * button with a flash, ActiveVehicle swaps the on-foot player and UI for the vehicle's cameras and
 * controls, and DeactiveVehicle swaps them back. Before each exit the body is moved, so the test
 * can see the player set down where the vehicle stopped and not where it got in. The last Theory
 * checks that getting in needs the trigger while getting out does not.
 */
using System;
using UnityEngine;
using Xunit;

public class VehicleTests : Scene {
	[Fact]
	public void Car_takes_the_player_in_and_leaves_it_where_the_car_stopped () {
		// The cast gives typed access to the car's many wired fields.
		var car = (Enterrgkcar)Vehicle(typeof(Enterrgkcar), "RGKCar", out var player);
		// Weather starts under the player, and after the ride it must be under the player again.
		car.Weather.transform.parent = car.Player.transform;
		car.gameObject.SendMessage("OnTriggerEnter", player);
		Shown(true, car.EnterVehicleButtonCar);
		Assert.Contains("ScoreFlash: PRESS ENTER TO GET IN CAR", Output);

		// Works only because OnTriggerEnter ran above; the last test shows that calling it outside
		// the zone does nothing.
		car.ActiveVehicle();
		Shown(false, car.Player, car.RootUI, car.EnterVehicleButtonCar);
		Shown(true, car.ExitVehicleButtonCar, car.Driver, car._BlobShadow, car.TB_ResetVehicle, car.TB_Camera, car.TB_Throttle,
			car.TB_Brake, car.TW_SteeringWheel, car.TB_Pause, car.TB_Mirror, car.TB_Misc1);
		Assert.True(car._GameCamera.GetComponent<Camera>().enabled);
		Assert.True(car.RGKCar.GetComponent<SpeedometerUI>().enabled);
		Assert.True(car.RGKCar.GetComponent<SpeedometerUIVehicleConnector>().enabled);

		// Moves the car after entry, so the player's final position (40, 0, 25) can only have come
		// from the car.
		car.RGKCar.transform.position = new Vector3(40f, 0f, 25f);
		car.DeactiveVehicle();
		Shown(true, car.Player, car.RootUI);
		Shown(false, car.ExitVehicleButtonCar, car.Driver, car._BlobShadow, car.TB_Throttle, car.TB_Misc1);
		// The player is detached on exit, so it no longer moves with anything it was parented to
		// during the ride.
		Assert.Null(car.Player.transform.parent);
		Assert.Equal(new Vector3(40f, 0f, 25f), car.Player.transform.position);
		Assert.Same(car.Player.transform, car.Weather.transform.parent);
		Assert.False(car._GameCamera.GetComponent<Camera>().enabled);
		Assert.False(car.RGKCar.GetComponent<SpeedometerUI>().enabled);
	}

	[Fact]
	public void Bike_carries_rider_and_weather_and_goes_quiet_on_exit () {
		var bike = (EnterBike)Vehicle(typeof(EnterBike), "Motorbike1", out var player);
		// Weather starts under the player so the test can follow it onto the bike and back.
		bike.Weather.transform.parent = bike.Player.transform;
		bike.gameObject.SendMessage("OnTriggerEnter", player);
		Shown(true, bike.EnterVehicleButtonBike);
		Assert.Contains("ScoreFlash: PRESS ENTER TO GET ON SPEED BIKE", Output);

		bike.ActiveVehicle();
		Shown(false, bike.Player, bike.EnterVehicleButtonBike, bike.AnchorTopRight, bike.AnchorBottomRight, bike.AnchorBottomLeft);
		Shown(true, bike.ExitVehicleButtonBike, bike.BikeControls, bike.PlayerMOTORBIKE, bike.MainCameraMOTO);
		// While riding, the weather follows the bike instead of the hidden player.
		Assert.Same(bike.Motorbike1.transform, bike.Weather.transform.parent);
		Assert.True(bike.Motorbike1.GetComponent<BikeControl>().enabled);
		Assert.True(bike.Motorbike1.GetComponent<BikeGUI>().enabled);
		Assert.True(bike.Motorbike1.GetComponent<AudioSource>().enabled);

		// The bike is moved to (0, 0, 80) so the exit has to copy its position to the player.
		bike.Motorbike1.transform.position = new Vector3(0f, 0f, 80f);
		bike.DeactiveVehicle();
		Shown(true, bike.Player, bike.AnchorBottomLeft);
		Shown(false, bike.ExitVehicleButtonBike, bike.BikeControls, bike.MainCameraMOTO);
		Assert.Equal(new Vector3(0f, 0f, 80f), bike.Player.transform.position);
		Assert.Same(bike.Player.transform, bike.Weather.transform.parent);
		Assert.False(bike.Motorbike1.GetComponent<BikeControl>().enabled);
		Assert.False(bike.Motorbike1.GetComponent<AudioSource>().enabled);
	}

	[Theory]
	[InlineData(typeof(Entertank))]
	[InlineData(typeof(Entertanknew))]
	public void Tank_takes_the_driver_and_gives_back_the_on_foot_controls (Type type) {
		// dynamic binds members by name at runtime, so both tank scripts run through one body of
		// code as long as their field names match.
		dynamic tank = Vehicle(type, "Tank", out var player);
		GameObject body = tank.Tank;
		// The gun controller is found by its object's name in the scene, not through a field of
		// the script.
		var gun = GameObject.Find("MainGun").GetComponent<TankGunController>();
		// Only Entertanknew turns on TankHUD and GunHanddle during the ride, while both scripts
		// leave TankHUD off after exit.
		bool hud = type == typeof(Entertanknew);
		tank.gameObject.SendMessage("OnTriggerEnter", player);
		Shown(true, tank.EnterVehicleButtonTank);
		Assert.Contains("ScoreFlash: PRESS ENTER TO DRIVE TANK", Output);

		tank.ActiveVehicle();
		Shown(false, tank.Player, tank.RootUI, tank.EnterVehicleButtonTank);
		Shown(true, tank.ExitVehicleButtonTank, tank.MainCameratank, tank.otherCamera1);
		Assert.True(body.GetComponent<TankController>().enabled);
		Assert.True(body.GetComponent<CameraSwitcerForDemoScene1>().enabled);
		Assert.True(gun.enabled);
		Assert.Equal(hud, body.GetComponent<TankHUD>().enabled);
		Assert.Equal(hud, body.GetComponent<GunHanddle>().enabled);

		body.transform.position = new Vector3(-30f, 0f, 12f);
		tank.DeactiveVehicle();
		Shown(true, tank.Player, tank.RootUI);
		Shown(false, tank.ExitVehicleButtonTank, tank.MainCameratank, tank.otherCamera1);
		Assert.Equal(new Vector3(-30f, 0f, 12f), tank.Player.transform.position);
		Assert.False(body.GetComponent<TankController>().enabled);
		Assert.False(gun.enabled);
		Assert.False(body.GetComponent<TankHUD>().enabled);
	}

	[Theory]
	[InlineData(typeof(EnterApacheHelicopter), "Apache")]
	[InlineData(typeof(EnterHelicopter), "Maverick")]
	public void Helicopter_flies_the_player_and_frees_it_where_it_lands (Type type, string name) {
		// The helicopter body is looked up by the same name that was handed to Vehicle.
		dynamic heli = Vehicle(type, name, out var player);
		var body = GameObject.Find(name);
		heli.gameObject.SendMessage("OnTriggerEnter", player);
		Shown(true, heli.ENTER);
		Assert.Contains("ScoreFlash: PRESS ENTER TO FlY HELICOPTER", Output);

		heli.ActiveVehicle();
		Shown(false, heli.Player, heli.RootUI, heli.ENTER);
		Shown(true, heli.EXIT, heli.TRDCamera, heli.CockpitCamera, heli.Exhausts, heli.SpinningPropellers);
		Assert.True(body.GetComponent<ChopperController>().enabled);
		Assert.True(body.GetComponent<ChopperJoystick>().enabled);
		// Apache is expected to enable CameraSwitcerForDemoScene2, and Maverick
		// CameraSwitcerForDemoScene1.
		Assert.True(name == "Apache" ? body.GetComponent<CameraSwitcerForDemoScene2>().enabled : body.GetComponent<CameraSwitcerForDemoScene1>().enabled);
		// Only the Maverick case hides HELIGUN and shows Tank during flight, and the exit must
		// reverse both.
		if (name == "Maverick") {
			Shown(false, heli.HELIGUN);
			Shown(true, heli.Tank);
		}

		body.transform.position = new Vector3(10f, 200f, 5f);
		heli.DeactiveVehicle();
		Shown(true, heli.Player, heli.RootUI);
		Shown(false, heli.EXIT, heli.TRDCamera, heli.CockpitCamera, heli.Exhausts, heli.SpinningPropellers);
		Assert.Equal(new Vector3(10f, 200f, 5f), heli.Player.transform.position);
		Assert.False(body.GetComponent<ChopperController>().enabled);
		// Neither camera switcher may stay on after exit, whichever one the helicopter used.
		Assert.False(body.GetComponent<CameraSwitcerForDemoScene1>().enabled || body.GetComponent<CameraSwitcerForDemoScene2>().enabled);
		if (name == "Maverick") {
			Shown(true, heli.HELIGUN);
			Shown(false, heli.Tank);
		}
	}

	[Theory]
	[InlineData(typeof(EnterApacheHelicopter), "Apache")]
	[InlineData(typeof(EnterBike), "Motorbike1")]
	[InlineData(typeof(EnterHelicopter), "Maverick")]
	[InlineData(typeof(Enterrgkcar), "RGKCar")]
	[InlineData(typeof(Entertank), "Tank")]
	[InlineData(typeof(Entertanknew), "Tank")]
	public void Entering_works_only_inside_the_trigger_and_leaving_from_anywhere (Type type, string name) {
		dynamic vehicle = Vehicle(type, name, out var player);
		// Kept in a local so activeSelf and parent can be read directly after each call.
		GameObject rider = vehicle.Player;
		// Called before any trigger event, so nothing may change and the rider stays active.
		vehicle.ActiveVehicle();
		Assert.True(rider.activeSelf);
		vehicle.gameObject.SendMessage("OnTriggerEnter", player);
		// Entering and then leaving the zone disarms it again, so this second call must also be
		// ignored.
		vehicle.gameObject.SendMessage("OnTriggerExit", player);
		vehicle.ActiveVehicle();
		Assert.True(rider.activeSelf);
		Assert.Null(rider.transform.parent);

		vehicle.gameObject.SendMessage("OnTriggerEnter", player);
		vehicle.ActiveVehicle();
		// Leaving the zone while riding does not end the ride, so the rider stays hidden until
		// DeactiveVehicle.
		vehicle.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(rider.activeSelf);
		// Getting out still works after the trigger exit, that is from anywhere, and gives the
		// rider back active and unparented.
		vehicle.DeactiveVehicle();
		Assert.True(rider.activeSelf);
		Assert.Null(rider.transform.parent);
	}
}
