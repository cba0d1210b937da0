using System;
using UnityEngine;
using Xunit;

public class VehicleTests : Scene {
	[Fact]
	public void Car_takes_the_player_in_and_leaves_it_where_the_car_stopped () {
		var car = (Enterrgkcar)Vehicle(typeof(Enterrgkcar), "RGKCar", out var player, typeof(SpeedometerUI), typeof(SpeedometerUIVehicleConnector));
		car._GameCamera.AddComponent<Camera>().enabled = false;
		car.Weather.transform.parent = car.Player.transform;
		car.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(car.EnterVehicleButtonCar.activeSelf);
		Assert.Contains("ScoreFlash: PRESS ENTER TO GET IN CAR", Output);

		car.ActiveVehicle();
		Assert.False(car.Player.activeSelf);
		Assert.False(car.RootUI.activeSelf);
		Assert.True(car._GameCamera.GetComponent<Camera>().enabled);
		Assert.True(car.RGKCar.GetComponent<SpeedometerUI>().enabled);
		Assert.True(car.RGKCar.GetComponent<SpeedometerUIVehicleConnector>().enabled);

		car.RGKCar.transform.position = new Vector3(40f, 0f, 25f);
		car.DeactiveVehicle();
		Assert.True(car.Player.activeSelf);
		Assert.True(car.RootUI.activeSelf);
		Assert.Null(car.Player.transform.parent);
		Assert.Equal(new Vector3(40f, 0f, 25f), car.Player.transform.position);
		Assert.Same(car.Player.transform, car.Weather.transform.parent);
		Assert.False(car.TB_Throttle.activeSelf);
		Assert.False(car.RGKCar.GetComponent<SpeedometerUI>().enabled);
	}

	[Fact]
	public void Bike_carries_rider_and_weather_and_goes_quiet_on_exit () {
		var bike = (EnterBike)Vehicle(typeof(EnterBike), "Motorbike1", out var player, typeof(BikeControl), typeof(BikeGUI), typeof(AudioSource));
		bike.Weather.transform.parent = bike.Player.transform;
		bike.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(bike.EnterVehicleButtonBike.activeSelf);
		Assert.Contains("ScoreFlash: PRESS ENTER TO GET ON SPEED BIKE", Output);

		bike.ActiveVehicle();
		Assert.False(bike.Player.activeSelf);
		Assert.Same(bike.Motorbike1.transform, bike.Weather.transform.parent);
		Assert.False(bike.AnchorBottomLeft.activeSelf);
		Assert.True(bike.ExitVehicleButtonBike.activeSelf);
		Assert.True(bike.Motorbike1.GetComponent<BikeGUI>().enabled);
		Assert.True(bike.Motorbike1.GetComponent<AudioSource>().enabled);

		bike.Motorbike1.transform.position = new Vector3(0f, 0f, 80f);
		bike.DeactiveVehicle();
		Assert.True(bike.Player.activeSelf);
		Assert.Equal(new Vector3(0f, 0f, 80f), bike.Player.transform.position);
		Assert.Same(bike.Player.transform, bike.Weather.transform.parent);
		Assert.True(bike.AnchorBottomLeft.activeSelf);
		Assert.False(bike.MainCameraMOTO.activeSelf);
		Assert.False(bike.Motorbike1.GetComponent<BikeControl>().enabled);
		Assert.False(bike.Motorbike1.GetComponent<AudioSource>().enabled);
	}

	[Theory]
	[InlineData(typeof(Entertank))]
	[InlineData(typeof(Entertanknew))]
	public void Tank_takes_the_driver_and_gives_back_the_on_foot_controls (Type type) {
		dynamic tank = Vehicle(type, "Tank", out var player, typeof(CameraSwitcerForDemoScene1), typeof(TankController), typeof(TankHUD), typeof(GunHanddle));
		GameObject body = tank.Tank;
		var gun = new GameObject("MainGun").AddComponent<TankGunController>();
		gun.enabled = false;
		bool hud = type == typeof(Entertanknew);
		tank.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(tank.EnterVehicleButtonTank.activeSelf);
		Assert.Contains("ScoreFlash: PRESS ENTER TO DRIVE TANK", Output);

		tank.ActiveVehicle();
		Assert.False(tank.Player.activeSelf);
		Assert.False(tank.RootUI.activeSelf);
		Assert.True(tank.MainCameratank.activeSelf);
		Assert.True(body.GetComponent<TankController>().enabled);
		Assert.True(gun.enabled);
		Assert.Equal(hud, body.GetComponent<TankHUD>().enabled);
		Assert.Equal(hud, body.GetComponent<GunHanddle>().enabled);

		body.transform.position = new Vector3(-30f, 0f, 12f);
		tank.DeactiveVehicle();
		Assert.True(tank.Player.activeSelf);
		Assert.True(tank.RootUI.activeSelf);
		Assert.Equal(new Vector3(-30f, 0f, 12f), tank.Player.transform.position);
		Assert.False(tank.ExitVehicleButtonTank.activeSelf);
		Assert.False(body.GetComponent<CameraSwitcerForDemoScene1>().enabled);
		Assert.False(gun.enabled);
		Assert.False(body.GetComponent<TankHUD>().enabled);
	}
}
