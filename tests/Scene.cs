using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the host on a fresh scene and reads what the player would see from the output.
public abstract class Scene : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected Scene () {
		Application.LoadLevel("Test");
		Console.SetOut(output);
	}

	public void Dispose () { Console.SetOut(console); }

	protected string Output { get { return output.ToString(); } }
	protected string[] Lines { get { return Output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries); } }

	// The script on its own object, each public GameObject field wired to a new object of that name.
	protected static MonoBehaviour Add (Type type) {
		var script = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
		foreach (var field in type.GetFields())
			if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name));
		return script;
	}

	protected static T Add<T> () where T : MonoBehaviour { return (T)Add(typeof(T)); }

	protected static Collider Tagged (string tag) {
		var o = new GameObject(tag) { tag = tag };
		return o.AddComponent<CharacterController>();
	}

	protected static void Set (bool active, params GameObject[] objects) {
		foreach (var o in objects) o.SetActive(active);
	}

	protected static void Shown (bool active, params GameObject[] objects) {
		foreach (var o in objects) Assert.Equal(active, o.activeSelf);
	}

	// A vehicle trigger as the scene has it: the zone rides on the vehicle, whose controls start off,
	// and the wired Player carries the player's collider.
	protected static MonoBehaviour Vehicle (Type type, string vehicle, out Collider player) {
		var script = Add(type);
		var body = GameObject.Find(vehicle);
		foreach (var control in new[] { typeof(ChopperController), typeof(ChopperJoystick), typeof(CameraSwitcerForDemoScene1),
				typeof(CameraSwitcerForDemoScene2), typeof(BikeControl), typeof(BikeGUI), typeof(AudioSource), typeof(SpeedometerUI),
				typeof(SpeedometerUIVehicleConnector), typeof(TankController), typeof(TankHUD), typeof(GunHanddle) })
			((Behaviour)body.AddComponent(control)).enabled = false;
		new GameObject("MainGun").AddComponent<TankGunController>().enabled = false;
		var camera = GameObject.Find("_GameCamera");
		if (camera) camera.AddComponent<Camera>().enabled = false;
		script.transform.parent = body.transform;
		var playerObject = (GameObject)type.GetField("Player").GetValue(script);
		playerObject.tag = "Player";
		player = playerObject.AddComponent<CharacterController>();
		return script;
	}
}
