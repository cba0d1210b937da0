/*
 * Drives each trigger-zone script by sending OnTriggerEnter and OnTriggerExit through SendMessage
 * with colliders made by Tagged. It then checks which wired GameObjects are shown, which
 * components are enabled, and the text recorded in Lines or Output. Each Fact first puts the wired
 * objects in the opposite state to the one the script should produce, so a passing assert proves
 * the script changed them. The Theory runs every zone with an Enemy-tagged collider and expects
 * nothing to change at all.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TriggerTests : Scene {
	/// <summary>
	/// Adds the three components a human needs to act and sets all of them to the given state, so a
	/// test can start it frozen or awake.
	/// </summary>
	static void Human (GameObject human, bool awake) {
		human.AddComponent<CharacterController>().enabled = awake;
		human.AddComponent<Enemy>().enabled = awake;
		human.AddComponent<vp_DamageHandler>().enabled = awake;
	}

	/// <summary>
	/// Checks all three components against the expected state, so a component the script forgets to
	/// switch fails here.
	/// </summary>
	static void Awake (GameObject human, bool awake) {
		Assert.Equal(awake, human.GetComponent<CharacterController>().enabled);
		Assert.Equal(awake, human.GetComponent<Enemy>().enabled);
		Assert.Equal(awake, human.GetComponent<vp_DamageHandler>().enabled);
	}

	[Fact]
	public void Leaving_the_alert_zone_frees_the_human_and_rearms_both_alerts () {
		var alert = Add<Alerttrigger>();
		Human(alert.Human, false);
		// Hidden first so that the exit alone has to show each of them again.
		Set(false, alert.Hero, alert.Reference, alert.AlertTrigger1, alert.AlertTrigger2);
		alert.gameObject.SendMessage("OnTriggerExit", Tagged("Player"));
		Awake(alert.Human, true);
		Shown(true, alert.Hero, alert.Reference, alert.AlertTrigger1, alert.AlertTrigger2);
		Shown(false, alert.Humanfire);
	}

	[Fact]
	public void Second_alert_zone_freezes_the_human_on_entry_and_undoes_it_on_exit () {
		var alert = Add<Alerttrigger2>();
		Human(alert.Human, true);
		// Hidden first so that showing it on entry can only come from the script.
		alert.Humanfire.SetActive(false);
		var player = Tagged("Player");
		alert.gameObject.SendMessage("OnTriggerEnter", player);
		Awake(alert.Human, false);
		Shown(false, alert.Hero, alert.Reference, alert.AlertTrigger1, alert.AlertTrigger2);
		Shown(true, alert.Humanfire);

		// Exit with the same collider must reverse everything entry did: the human is awake again,
		// the four objects are back and the fire is hidden.
		alert.gameObject.SendMessage("OnTriggerExit", player);
		Awake(alert.Human, true);
		Shown(true, alert.Hero, alert.Reference, alert.AlertTrigger1, alert.AlertTrigger2);
		Shown(false, alert.Humanfire);
	}

	[Fact]
	public void Cargo_ramp_opens_on_entry_and_closes_on_exit_with_the_chest_sound () {
		var door = Add<CargoDoorTrigger>();
		// The clip name and the trigger position end up in the recorded line, so the position (3,
		// 0, 4) appears as (3.0, 0.0, 4.0) below.
		door.chestSound = new AudioClip { name = "chest" };
		door.transform.position = new Vector3(3f, 0f, 4f);
		// The ramp gets an Animation holding a clip under the name RampDoorsOpen, which is the
		// name the recorded Play lines expect.
		var ramp = door.RampDoorsOpen.AddComponent<Animation>();
		ramp.clip = new AnimationClip { name = "RampDoorsOpen" };
		ramp.AddClip(ramp.clip, "RampDoorsOpen");
		var player = Tagged("Player");
		door.gameObject.SendMessage("OnTriggerEnter", player);
		door.gameObject.SendMessage("OnTriggerExit", player);
		// Each event plays the sound before the animation; entry plays the clip forward at speed 1
		// and exit plays the same clip backward at speed -1 to close the ramp.
		Assert.Equal(new[] {
			"AudioSource.PlayClipAtPoint chest at (3.0, 0.0, 4.0)", "Animation.Play RampDoorsOpen speed 1",
			"AudioSource.PlayClipAtPoint chest at (3.0, 0.0, 4.0)", "Animation.Play RampDoorsOpen speed -1" }, Lines);
	}

	[Fact]
	public void Finding_the_hostage_flashes_the_mission_messages_and_shows_XP () {
		var pow = Add<POWFOUND>();
		pow.XP.SetActive(false);
		pow.gameObject.SendMessage("OnTriggerEnter", Tagged("Player"));
		// All three flashes must appear, in this order.
		Assert.Equal(new[] { "ScoreFlash: MISSION COMPLETE", "ScoreFlash: GOOD JOB YOU FOUND THE HOSTAGE POW", "ScoreFlash: 5000 XP" }, Lines);
		Shown(true, pow.XP);
	}

	[Fact]
	public void Repair_button_shows_inside_the_zone_only () {
		var repair = Add<ReapairbuttonTrigger>();
		repair.RepairCarButton.SetActive(false);
		var player = Tagged("Player");
		repair.gameObject.SendMessage("OnTriggerEnter", player);
		Shown(true, repair.RepairCarButton);
		Assert.Equal(new[] { "ScoreFlash: REPAIR CAR" }, Lines);
		repair.gameObject.SendMessage("OnTriggerExit", player);
		Shown(false, repair.RepairCarButton);
	}

	[Fact]
	public void Vehicle_menu_replaces_the_on_foot_controls_inside_the_spawn_zone () {
		var spawn = Add<StarCruiserSpawn>();
		spawn.RootUIvehicles.SetActive(false);
		var player = Tagged("Player");
		spawn.gameObject.SendMessage("OnTriggerEnter", player);
		Shown(false, spawn.CanvasEnterExitButtons, spawn.AnchorTopLeft, spawn.AnchorTopRight, spawn.AnchorBottomRight);
		Shown(true, spawn.RootUIvehicles);
		Assert.Equal(new[] { "ScoreFlash: PRESS ENTER FOR VEHICLE MENU" }, Lines);
		spawn.gameObject.SendMessage("OnTriggerExit", player);
		Shown(true, spawn.CanvasEnterExitButtons, spawn.AnchorTopLeft, spawn.AnchorTopRight, spawn.AnchorBottomRight);
		Shown(false, spawn.RootUIvehicles);
	}

	[Fact]
	public void Zombie_trigger_shows_the_explosion_which_outlives_the_trigger () {
		var zombie = Add<ZombieExplodeTrigger>();
		zombie.CubeExplosionBig.SetActive(false);
		zombie.gameObject.SendMessage("OnTriggerEnter", Tagged("Player"));
		// A UnityEngine.Object converts to false once destroyed, so this proves the trigger
		// removed its own object while the explosion it showed stays alive.
		Assert.False(zombie.gameObject);
		Assert.True(zombie.CubeExplosionBig);
		Shown(true, zombie.CubeExplosionBig);
	}

	[Theory]
	[InlineData(typeof(Alerttrigger))]
	[InlineData(typeof(Alerttrigger2))]
	[InlineData(typeof(CargoDoorTrigger))]
	[InlineData(typeof(EnterApacheHelicopter))]
	[InlineData(typeof(EnterBike))]
	[InlineData(typeof(EnterHelicopter))]
	[InlineData(typeof(Enterrgkcar))]
	[InlineData(typeof(Entertank))]
	[InlineData(typeof(Entertanknew))]
	[InlineData(typeof(POWFOUND))]
	[InlineData(typeof(ReapairbuttonTrigger))]
	[InlineData(typeof(StarCruiserSpawn))]
	[InlineData(typeof(ZombieExplodeTrigger))]
	public void Only_a_collider_tagged_Player_sets_off_a_zone (Type type) {
		var zone = Add(type);
		// Collects every public GameObject field of the zone through reflection, so newly wired
		// objects are covered without changing this test.
		var wired = type.GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(zone)).ToArray();
		// Alternating states, so four fields become active, inactive, active, inactive; a wrong
		// show or hide in either direction flips at least one of them.
		for (int i = 0; i < wired.Length; i++) wired[i].SetActive(i % 2 == 0);
		var enemy = Tagged("Enemy");
		zone.gameObject.SendMessage("OnTriggerEnter", enemy);
		zone.gameObject.SendMessage("OnTriggerExit", enemy);
		for (int i = 0; i < wired.Length; i++) Assert.Equal(i % 2 == 0, wired[i].activeSelf);
		// No flash message or sound may be recorded for a collider that is not tagged Player.
		Assert.Empty(Output);
		// The zone must still exist, which matters for ZombieExplodeTrigger because it destroys
		// itself when the Player enters.
		Assert.True(zone);
	}
}
