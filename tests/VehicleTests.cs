using UnityEngine;
using Xunit;

public class VehicleTests : Scene {
	[Fact]
	public void Car_takes_the_player_in_and_leaves_it_where_the_car_stopped () {
		var car = Vehicle<Enterrgkcar>("RGKCar", out var player, typeof(SpeedometerUI), typeof(SpeedometerUIVehicleConnector));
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
}
