/*
 * Checks each game script by building it in a fresh scene with the Scene helpers and stepping
 * Engine.Frame, which runs Start, Update, due coroutines, OnGUI and due destroys. Each test then
 * reads activeSelf and enabled flags, PlayerPrefs, Application.loadedLevel and the lines that the
 * stubs print. Time.time, the pending coroutines and PlayerPrefs are static and are not reset
 * between tests. Only the scene's objects are cleared, by the level load in Scene's constructor.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ScriptTests : Scene {
	[Fact]
	public void Player_keeps_the_Player_tag_after_the_first_frame () {
		// Add wires each public GameObject field to a new object named after that field, so the
		// tag is read from that new object.
		var tagger = Add<ChangePlayerTag>();
		Engine.Frame(0.02f);
		Assert.Equal("Player", tagger.AdvancedPlayerMobilenew.tag);
	}

	[Fact]
	public void Hunger_label_shows_the_current_value () {
		var hunger = Add<HungerSystemExample>();
		// The first frame's OnGUI prints the starting value of 50. The value set before the second
		// frame appears in the next label, and no other output is printed.
		Engine.Frame(0.02f);
		hunger.hunger = 20f;
		Engine.Frame(0.02f);
		Assert.Equal(new[] { "GUILayout.Label \"HUNGER : 50\"", "GUILayout.Label \"HUNGER : 20\"" }, Lines);
	}

	/// <summary>
	/// Each target sits on the z axis, and every expected label lands at the screen centre (640,
	/// 360). The distance shown is z rounded, so 549.6 gives 550m.
	/// </summary>
	static Transform At (string name, float z) {
		var place = new GameObject(name).transform;
		place.position = new Vector3(0f, 0f, z);
		return place;
	}

	[Fact]
	public void Locations_and_children_are_labelled_with_rounded_distance_shadow_first () {
		var eye = Add<LocationsAndDistances>();
		eye.locations = new[] { At("POW", 549.6f) };
		eye.locationsGameObject = At("Places", 0f);
		At("Bridge", 200f).parent = eye.locationsGameObject;
		// Pier is a child of Bridge, which is a grandchild of Places. Neither Pier nor Places
		// itself is expected to be labelled, so only the direct children of Places count.
		At("Pier", 300f).parent = eye.locationsGameObject.Cast<Transform>().First();
		Engine.Frame(0.02f);
		// Each label is drawn twice: first a black shadow offset by one pixel to (641, 361), then
		// the yellow text at (640, 360).
		Assert.Equal(new[] {
			"GUI.Label \"POW (550m)\" at (641, 361) size 20 RGBA(0.000, 0.000, 0.000, 1.000)",
			"GUI.Label \"POW (550m)\" at (640, 360) size 20 RGBA(1.000, 0.922, 0.016, 1.000)",
			"GUI.Label \"Bridge (200m)\" at (641, 361) size 28 RGBA(0.000, 0.000, 0.000, 1.000)",
			"GUI.Label \"Bridge (200m)\" at (640, 360) size 28 RGBA(1.000, 0.922, 0.016, 1.000)" }, Lines);
	}

	[Fact]
	public void Hidden_and_out_of_range_targets_get_no_label_and_the_font_shrinks_with_distance () {
		var eye = Add<LocationsAndDistances>();
		var gone = At("Gone", 300f);
		eye.locations = new[] { At("Near", 20f), At("Behind", -50f), At("TooClose", 5f), At("TooFar", 2500f), gone, At("Far", 1900f) };
		// A zero delay destroys the object at once, but it stays in the locations array, so the
		// script has to skip a destroyed target.
		GameObject.Destroy(gone.gameObject);
		Engine.Frame(0.02f);
		// Four lines are two shadow-and-text pairs: only Near and Far are labelled. Behind, at
		// -50, and TooClose, at 5, get no label; so do TooFar, at 2500, and the destroyed target.
		Assert.Equal(4, Lines.Length);
		Assert.Contains("\"Near (20m)\" at (640, 360) size 30", Lines[1]);
		Assert.Contains("\"Far (1900m)\" at (640, 360) size 10", Lines[3]);
	}

	[Fact]
	public void Level_buttons_load_their_build_index () {
		var select = Add<LorbeToLevelSelect>();
		for (int level = 1; level <= 14; level++) {
			// Each ActiveLoadGameN method is looked up by name and must load build index N, for N
			// from 1 to 14.
			typeof(LorbeToLevelSelect).GetMethod("ActiveLoadGame" + level).Invoke(select, null);
			Assert.Equal(level, Application.loadedLevel);
		}
	}

	[Fact]
	public void Kills_panel_on_then_off_leaves_the_screen_as_it_was_with_a_click_each_time () {
		var select = Add<LorbeToLevelSelect>();
		// The click is played through the object's AudioSource, so one is added, and the clip is
		// named so that the log line shows it.
		select.gameObject.AddComponent<AudioSource>();
		select.ButtonSound = new AudioClip { name = "click" };
		// SHOWKILLSSTATS keeps its default active state, so turning the panel on hides it and
		// turning it off shows it again.
		Set(false, select.ShowKills, select.CloseKillsButton, select.CanvasRanking);
		select.ActiveKillsCheckon();
		Shown(true, select.ShowKills, select.CloseKillsButton, select.CanvasRanking);
		Shown(false, select.SHOWKILLSSTATS);
		select.ActiveKillsCheckoff();
		Shown(false, select.ShowKills, select.CloseKillsButton, select.CanvasRanking);
		Shown(true, select.SHOWKILLSSTATS);
		Assert.Equal(new[] { "AudioSource.PlayOneShot click volume 0.7", "AudioSource.PlayOneShot click volume 0.7" }, Lines);
	}

	[Fact]
	public void Orbiter_circles_the_Cube_at_its_radius_and_eases_back_to_it () {
		var sun = new GameObject("Sun") { tag = "Cube" };
		sun.transform.position = new Vector3(10f, 0f, 0f);
		var orbiter = new GameObject("Moon").AddComponent<OrbittheSun>();
		orbiter.transform.position = new Vector3(15f, 0f, 0f);
		Engine.Frame(0.5f);
		// The expected point lies 2 from the Sun, turned 40 degrees from +x toward -z. That is 80
		// degrees per second about the up axis over the 0.5 s frame.
		Assert.True((orbiter.transform.position - new Vector3(11.532f, 0f, -1.2856f)).magnitude < 1e-3f);

		orbiter.transform.position = new Vector3(13f, 0f, 0f);
		Engine.Frame(1f);
		// Started 3 from the Sun, the orbiter is expected to end one second later at 2.5, turned
		// 80 degrees, so it eases toward the radius rather than jumping.
		Assert.True((orbiter.transform.position - new Vector3(10.4341f, 0f, -2.4620f)).magnitude < 1e-3f);
	}

	// The mission script on the player, in the given level, after its first frame.
	static MonoBehaviour Mission (Type type, string level) {
		// Loading by name wipes the Test scene and records the level name the mission reads. The
		// naming, the input component and the hidden panels copy the player as the scene has it.
		Application.LoadLevel(level);
		var mission = Add(type);
		mission.name = "AdvancedPlayerMobilenew";
		mission.gameObject.AddComponent<vp_FPInputMobile>();
		// The null-conditional covers a script type that has no FPSCamera field; only
		// PlayerMovement is checked for that camera below.
		var fpsCamera = (GameObject)type.GetField("FPSCamera")?.GetValue(mission);
		if (fpsCamera) fpsCamera.AddComponent<vp_FPCamera>();
		Set(false, (GameObject)type.GetField("MissionCompleteXP").GetValue(mission), (GameObject)type.GetField("CanvasRankingMissionComplete").GetValue(mission));
		Engine.Frame(0.02f);
		return mission;
	}

	[Theory]
	[InlineData(typeof(PlayerMovement), "Level1.3", "level1:4")]
	[InlineData(typeof(PlayerMovement2), "Level1.7", "level1:8")]
	public void Reaching_the_goal_completes_the_mission_and_unlocks_the_next_level (Type type, string level, string unlocked) {
		// dynamic lets one test read the same-named public fields of either mission type.
		dynamic mission = Mission(type, level);
		GameObject player = mission.gameObject;
		player.SendMessage("OnTriggerEnter", new GameObject("Goal").AddComponent<Collider>());
		Shown(false, mission.WeaponCamera, mission.RootUI, mission.Canvas);
		Shown(true, mission.MissionCompleteXP);
		Assert.False(player.GetComponent<vp_FPInputMobile>().enabled);
		if (type == typeof(PlayerMovement)) Assert.False(((GameObject)mission.FPSCamera).GetComponent<vp_FPCamera>().enabled);
		// Skip(1) drops the "Application.LoadLevel" line that Mission printed after the output was
		// captured.
		Assert.Equal(new[] { "ScoreFlash: MISSION COMPLETE", "ScoreFlash: 500 XP" }, Lines.Skip(1));
		// Level1.3 stores 1 under "level1:4" and Level1.7 under "level1:8", the key of the next
		// number.
		Assert.Equal(1, PlayerPrefs.GetInt(unlocked));

		Engine.Frame(2.9f);
		Shown(false, mission.CanvasRankingMissionComplete);
		Engine.Frame(0.2f);
		Shown(true, mission.CanvasRankingMissionComplete);
	}

	[Theory]
	[InlineData(typeof(PlayerMovement))]
	[InlineData(typeof(PlayerMovement2))]
	public void Only_the_Goal_ends_the_mission_and_the_last_level_unlocks_nothing (Type type) {
		dynamic mission = Mission(type, "Level1.14");
		GameObject player = mission.gameObject;
		// A collider on an object with any other name leaves the weapon camera, the UI and the
		// input as they were.
		player.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
		Shown(true, mission.WeaponCamera, mission.RootUI);
		Assert.True(player.GetComponent<vp_FPInputMobile>().enabled);
		Assert.DoesNotContain("MISSION COMPLETE", Output);

		player.SendMessage("OnTriggerEnter", new GameObject("Goal").AddComponent<Collider>());
		Assert.Contains("MISSION COMPLETE", Output);
		// Level 14 is the level count in LockLevel, so finishing it stores nothing under
		// "level1:15".
		Assert.Equal(0, PlayerPrefs.GetInt("level1:15"));
	}

	[Fact]
	public void Tile_enums_keep_their_members_in_order () {
		Assert.Equal(0, (int)PackedTexture222.FrancsPeak_x5_y3);
		Assert.Equal(20, (int)PackedTexture222.FrancsPeak_x11_y1);
		Assert.Equal(53, (int)PackedTexture222.FrancsPeak_x15_y0);
		Assert.Equal(0, (int)WORLDMOUNTAINS.FrancsPeak_x11_y1);
		Assert.Equal(6, (int)WORLDMOUNTAINS.FrancsPeak_x5_y3);
		Assert.Equal(53, (int)WORLDMOUNTAINS.FrancsPeak_x10_y2);
		// Sorted ordinally, the two enums have the same member names, but the values above pin
		// down different orders.
		Assert.Equal(Enum.GetNames(typeof(PackedTexture222)).OrderBy(n => n, StringComparer.Ordinal),
			Enum.GetNames(typeof(WORLDMOUNTAINS)).OrderBy(n => n, StringComparer.Ordinal));
	}

	[Fact]
	public void Store_links_quit_and_level_buttons () {
		var links = Add<RateGameLinks>();
		links.ActiveRateGame();
		links.ActiveStarfighter2();
		links.ActiveSniperShootingStrike();
		links.ActiveSpecialKillerSniper();
		links.ActiveQuitGames();
		// Distinct checks that the four store buttons open four different store pages.
		Assert.Equal(4, Lines.Take(4).Distinct().Count(l => l.StartsWith("Application.OpenURL https://play.google.com/store/apps/details?id=")));
		Assert.Equal("Application.Quit", Lines[4]);
		links.ActiveLoadGame1();
		Assert.Equal(1, Application.loadedLevel);
		Application.LoadLevel(7);
		links.ActiveTryAgain();
		// ActiveTryAgain reloads the current build index, so its log line repeats the 7 loaded
		// just before it.
		Assert.Equal(new[] { "Application.LoadLevel 7", "Application.LoadLevel 7" }, Lines.Skip(6));
		links.ActiveFirstLevel();
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Loading_screen_shows_the_player_after_3_s () {
		var loading = Add<WaitForloadindlevel>();
		Set(false, loading.HeroHDWeapons, loading.RootUI);
		Engine.Frame(2.9f);
		Shown(false, loading.HeroHDWeapons, loading.RootUI);
		Engine.Frame(0.2f);
		Shown(true, loading.HeroHDWeapons, loading.RootUI);
		// The panels are still hidden after 2.9 s and shown after 3.1 s, so the wait ends in
		// between. Each message is flashed once.
		Assert.Equal(new[] { "Green", "ScoreFlash: LOADING...", "ScoreFlash: PLEASE WAIT...." }, Lines);
	}

	[Fact]
	public void Loading_screen_flashes_once_and_is_gone_after_its_destroy_time () {
		var loading = Add<WaitForloadindlevel>();
		Engine.Frame(3.1f);
		Engine.Frame(3.8f);
		// After frames of 3.1 s and 3.8 s, Time.time has advanced 6.9 s and the object still
		// exists. It is gone 0.5 s later, so its destroy comes due in that window.
		Assert.True(loading.gameObject);
		Engine.Frame(0.5f);
		Assert.False(loading.gameObject);
		Engine.Frame(5f);
		Assert.Equal(1, Lines.Count(l => l == "ScoreFlash: LOADING..."));
	}

	[Fact]
	public void Miles_add_up_the_distance_travelled_frame_by_frame () {
		var miles = new GameObject("Jeep").AddComponent<travlelmiles>();
		miles.transform.position = new Vector3(100f, 0f, 0f);
		Engine.Frame(0.02f);
		miles.transform.position = new Vector3(103f, 4f, 0f);
		Engine.Frame(0.02f);
		miles.transform.position = new Vector3(103f, 4f, 12f);
		Engine.Frame(0.02f);
		var travelled = typeof(travlelmiles).GetField("distanceTravelled", BindingFlags.NonPublic | BindingFlags.Instance);
		// The first frame records the start without adding anything. The moves then add 5, from
		// (100,0,0) to (103,4,0), and 12 along z, so the total is 17 to three decimals.
		Assert.Equal(17f, (float)travelled.GetValue(miles), 3);
	}
}
