/*
 * Checks the game's small trigger-driven props, camera and motion scripts, ad start-up, traffic
 * braking and 2D controls, plus the ArrayExt array helpers. Most tests build an object with Place
 * or AddComponent and call Unity message handlers such as OnTriggerEnter directly through
 * SendMessage rather than through physics. They then advance simulated time with Host.Frame or
 * Host.Run and assert on transforms, active flags or logged output. Host.Run takes a duration, not
 * an absolute time: in the platformer test a second one-second run moves the hero from 10 to 6.4.
 * Player supplies the collider the props treat as the player; other colliders act as negative
 * cases.
 */
using System;
using System.IO;
using System.Reflection;
using com.ootii.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets._2D;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class PropTests : EngineTest {

	[Fact]
	public void checkpoints_move_on_and_open_parking_only_after_the_last () {
		checkpoints route = Place<checkpoints> ("route", 3);
		// The later checkpoints, the parking area and the trigger point start hidden so each
		// activation below can only come from the route itself.
		Hide (route.checkpts[1], route.checkpts[2], route.Parkingpts, route.trigerinpnt);
		Host.Frame (0.02f);
		// A collider that is not the player must leave the first checkpoint showing.
		route.gameObject.SendMessage ("OnTriggerEnter", new GameObject ("cone").AddComponent<Collider> ());
		Assert.True (route.checkpts[0].activeSelf);
		Collider player = Player ();
		// Each player entry hides the current checkpoint and shows the next one; the parking area
		// stays hidden until the third entry passes the last checkpoint.
		route.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.False (route.checkpts[0].activeSelf);
		Assert.True (route.checkpts[1].activeSelf);
		route.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.True (route.checkpts[2].activeSelf);
		Assert.False (route.Parkingpts.activeSelf);
		route.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.False (route.checkpts[2].activeSelf);
		Assert.True (route.Parkingpts.activeSelf);
		Assert.True (route.trigerinpnt.activeSelf);
	}

	[Fact]
	public void lift_rises_to_its_target_and_falsecollider_sends_it_back () {
		lift_switch liftSwitch = Place<lift_switch> ("switch");
		lift lifter = Place<lift> ("lift");
		lifter.speed = 1;
		lifter.target.transform.position = new Vector3 (0, 5, 0);
		// The top collider shares the switch's button object, so reaching the top can hide the
		// same button the switch showed.
		falsecollider top = new GameObject ("top").AddComponent<falsecollider> ();
		top.lift_btn = liftSwitch.lift_btn;
		Hide (liftSwitch.lift_btn);
		liftSwitch.gameObject.SendMessage ("OnTriggerEnter", Player ());
		Assert.True (liftSwitch.lift_btn.activeSelf);
		lifter.lift_button ();
		// At speed 1 the lift covers 2 units in 2 seconds, which is checked to 3 decimals.
		Host.Run (2);
		Assert.Equal (2, lifter.lift2.transform.position.y, 3);
		// Four more seconds would carry it 4 further units, but it stops exactly at the target
		// height of 5.
		Host.Run (4);
		Assert.Equal (5, lifter.lift2.transform.position.y);
		top.gameObject.SendMessage ("OnTriggerEnter", Player ());
		Assert.False (liftSwitch.lift_btn.activeSelf);
		// Entering the top collider hides the button and sends the lift back down to 0.
		Host.Run (6);
		Assert.Equal (0, lifter.lift2.transform.position.y);
	}

	[Fact]
	public void landsliding_shows_the_rocks_and_shakes_the_camera () {
		landsliding slide = Place<landsliding> ("slide");
		Hide (slide.landslidingrocks);
		slide.gameObject.SendMessage ("OnTriggerStay", Player ());
		Assert.True (slide.landslidingrocks.activeSelf);
		float moved = slide.rcccam.transform.position.magnitude;
		// The camera starts at the origin, so its distance from the origin is the shake offset,
		// which must be above 0 and at most 1.
		Assert.True (moved > 0 && moved <= 1);
	}

	[Fact]
	public void movetoitween_swings_the_barrier_while_the_player_stays_and_back_after () {
		movetoitween barrier = Place<movetoitween> ("barrier");
		Collider player = Player ();
		barrier.gameObject.SendMessage ("OnTriggerStay", player);
		Host.Run (15);
		// Fifteen seconds into the stay the barrier is mid-swing at between 300 and 330 degrees
		// about z.
		Assert.InRange (barrier.model.transform.eulerAngles.z, 300, 330);
		Host.Run (16);
		// After 16 more seconds it has settled at 272 degrees.
		Assert.Equal (272, barrier.model.transform.eulerAngles.z, 2);
		barrier.gameObject.SendMessage ("OnTriggerExit", player);
		Host.Run (31);
		// DeltaAngle folds 360 onto 0, so a barrier back at rest passes whichever way Unity
		// reports the angle.
		Assert.Equal (0, Mathf.DeltaAngle (0, barrier.model.transform.eulerAngles.z), 2);
	}

	[Fact]
	public void dancecar_drops_two_wheels_then_returns_all_to_rest () {
		dancecar car = Place<dancecar> ("car");
		// Rest heights are 0.49 for the front wheels and 0.507 for the back ones; the final
		// asserts expect these exact values again.
		car.frontLeftWheel.transform.localPosition = new Vector3 (0, 0.49f, 0);
		car.frontRightWheel.transform.localPosition = new Vector3 (0, 0.49f, 0);
		car.backLeftWheel.transform.localPosition = new Vector3 (0, 0.507f, 0);
		car.backRightWheel.transform.localPosition = new Vector3 (0, 0.507f, 0);
		car.danceL ();
		Host.Run (0.1f);
		// Within 0.1 s danceL drops both left wheels below 0.3 while the right side stays at rest.
		Assert.True (car.frontLeftWheel.transform.localPosition.y < 0.3f);
		Assert.True (car.backLeftWheel.transform.localPosition.y < 0.3f);
		Assert.Equal (0.49, car.frontRightWheel.transform.localPosition.y, 3);
		Host.Run (1);
		Assert.Equal (0.49, car.frontLeftWheel.transform.localPosition.y, 3);
		Assert.Equal (0.507, car.backLeftWheel.transform.localPosition.y, 3);
	}

	[Fact]
	public void camposition_follows_at_distance_and_height_and_switches_presets () {
		camposition follow = Place<camposition> ("camera");
		Host.Run (5);
		Vector3 p = follow.transform.position;
		Assert.Equal (0, p.x, 2);
		Assert.Equal (5, p.y, 2);
		Assert.Equal (-10, p.z, 2);
		// The camera sits at (0, 5, -10). The direction (0, -5, 10) to the origin gives forward.y
		// = -5 / 11.18 ≈ -0.447, so it looks at the origin.
		Assert.Equal (-0.447, follow.transform.forward.y, 3);
		// Each campositio message switches the preset: the second is height 3.5 at z -8, the third
		// height 15 at z -3.
		follow.gameObject.SendMessage ("campositio");
		Host.Run (5);
		Assert.Equal (3.5, follow.transform.position.y, 2);
		Assert.Equal (-8, follow.transform.position.z, 2);
		follow.gameObject.SendMessage ("campositio");
		Host.Run (5);
		Assert.Equal (15, follow.transform.position.y, 2);
		Assert.Equal (-3, follow.transform.position.z, 2);
	}

	[Fact]
	public void animatedtexture_scrolls_the_offset_with_time () {
		GameObject water = new GameObject ("water");
		Renderer renderer = water.AddComponent<Renderer> ();
		water.AddComponent<animatedtexture> ();
		Host.Run (4);
		// An offset of 2 after 4 seconds means the texture scrolls 0.5 units per second in x.
		Assert.Equal (2, renderer.material.GetTextureOffset ("_MainTex").x, 3);
	}

	[Fact]
	public void RotateScript_turns_90_degrees_a_second_about_z () {
		RotateScript spinner = new GameObject ("spinner").AddComponent<RotateScript> ();
		Host.Run (0.5f);
		// 45 degrees after half a second is 90 degrees per second.
		Assert.Equal (45, spinner.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void barrelroll_releases_the_barrel_when_the_player_enters () {
		barrelroll roll = Place<barrelroll> ("roll");
		Hide (roll.barrel);
		// A non-player collider must not release the barrel.
		roll.gameObject.SendMessage ("OnTriggerEnter", new GameObject ("cone").AddComponent<Collider> ());
		Assert.False (roll.barrel.activeSelf);
		roll.gameObject.SendMessage ("OnTriggerEnter", Player ());
		Assert.True (roll.barrel.activeSelf);
	}

	[Fact]
	public void adInitialize_starts_every_network_once_and_its_buttons_forward () {
		// Console output is redirected so every AdsManager call can be counted from its log line;
		// the finally block restores the original writer even when an assert fails.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			// With this static flag set, creating a second component must not repeat any
			// initialisation.
			adInitialize.initializeOnce = true;
			// Time.timeScale starts at 0 so the later assert shows the component set it to 1.
			Time.timeScale = 0;
			adInitialize ads = new GameObject ("ads").AddComponent<adInitialize> ();
			new GameObject ("ads").AddComponent<adInitialize> ();
			Assert.Equal (1, Time.timeScale);
			Assert.True (AdsManager.Instance.BannerAtLeft);
			// The "(" after LoadAppLovin makes that prefix match only that call and not longer
			// names that start the same way.
			string[] inits = { "initAdmobBanner", "initAdmobInterstitial", "InitUnityadd", "InitHeyzap", "InitAppLovin", "LoadAppLovin(",
				"initAdcolonyAds", "initSmallNativeAd", "initMediumNativeAd", "initLargeNativeAd", "LoadApLovinRewardedVideo" };
			foreach (string init in inits)
				Assert.Single (log.ToString ().Split ('\n'), line => line.StartsWith ("AdsManager." + init));
			// Every public instance method declared on adInitialize is treated as a button and
			// must add output beginning with "AdsManager.".
			foreach (MethodInfo button in typeof(adInitialize).GetMethods (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				int before = log.ToString ().Length;
				button.Invoke (ads, null);
				Assert.StartsWith ("AdsManager.", log.ToString ().Substring (before));
			}
		} finally {
			Console.SetOut (console);
		}
	}

	[Fact]
	public void TSEventTriggerSuddenBrake_waits_for_a_car_brakes_it_then_gives_the_ai_back () {
		TSEventTriggerSuddenBrake brake = Place<TSEventTriggerSuddenBrake> ("brake");
		// The trigger must not spawn its own car, so the only car is the one built here.
		Assert.False (brake.spawnCarOnStartingPoint);
		TSPoint start = new TSPoint ();
		brake.manager.lanes = new[] { new TSLane { points = new[] { start } } };
		GameObject car = new GameObject ("car");
		TSTrafficAI ai = car.AddComponent<TSTrafficAI> ();
		TSNavigation nav = car.AddComponent<TSNavigation> ();
		TSSimpleCar driving = car.AddComponent<TSSimpleCar> ();
		// The trigger fires on the player, but the AI stays enabled until a car reserves the
		// lane's starting point.
		brake.gameObject.SendMessage ("OnTriggerEnter", Player ());
		Host.Run (1);
		Assert.True (brake.isTriggered);
		Assert.True (ai.enabled);
		start.carwhoReserved = ai;
		// One frame after the reservation, the car's AI and navigation turn off and the brake is
		// fully applied.
		Host.Frame (0.02f);
		Assert.False (ai.enabled);
		Assert.False (nav.enabled);
		Assert.Equal (1, driving.brake);
		// The release comes after about ten seconds: the AI is still off at 9.9 s and back on by
		// 10.1 s.
		Host.Run (9.9f);
		Assert.False (ai.enabled);
		Host.Run (0.2f);
		Assert.True (ai.enabled);
		Assert.True (nav.enabled);
	}

	[Fact]
	public void Platformer2DUserControl_moves_and_jumps_the_character_by_input () {
		Platformer2DUserControl control = new GameObject ("hero").AddComponent<Platformer2DUserControl> ();
		CrossPlatformInputManager.SetAxis ("Horizontal", 1);
		Host.Run (1);
		// A full right input for one second moves the hero 10 units.
		Assert.Equal (10, control.transform.position.x, 2);
		CrossPlatformInputManager.SetAxis ("Horizontal", -1);
		Host.keysHeld.Add (KeyCode.LeftControl);
		Host.Run (1);
		// With LeftControl held, a full left input moves it 3.6 units in one second (10 − 3.6 =
		// 6.4), 0.36 of the unheld rate.
		Assert.Equal (6.4, control.transform.position.x, 2);
		CrossPlatformInputManager.SetAxis ("Horizontal", 0);
		CrossPlatformInputManager.SetButtonDown ("Jump");
		Host.Run (0.1f);
		Assert.Equal (1, control.transform.position.y);
	}

	[Fact]
	public void Restarter_reloads_the_scene_when_the_player_enters () {
		// Scene 3 is made active first so the reload can be checked by its build index.
		SceneManager.LoadScene (3);
		Restarter restarter = new GameObject ("restarter").AddComponent<Restarter> ();
		GameObject rock = new GameObject ("rock");
		restarter.gameObject.SendMessage ("OnTriggerEnter2D", rock.AddComponent<Collider2D> ());
		// A collider without the Player tag leaves the restarter in place.
		Assert.True (restarter.gameObject);
		GameObject player = new GameObject ("player");
		player.tag = "Player";
		restarter.gameObject.SendMessage ("OnTriggerEnter2D", player.AddComponent<Collider2D> ());
		// Unity's bool conversion reads false for a destroyed object, so this shows the reload
		// removed the restarter and scene 3 is active again.
		Assert.False (restarter.gameObject);
		Assert.Equal (3, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void ArrayExt_RemoveAt_at_its_edges () {
		string[] letters = { "a", "b", "c" };
		ArrayExt.RemoveAt (ref letters, 1);
		Assert.Equal (new[] { "a", "c" }, letters);
		ArrayExt.RemoveAt (ref letters, 1);
		Assert.Equal (new[] { "a" }, letters);
		string[] same = letters;
		// Index 1 on a one-element array and index -1 are both out of range and keep the same
		// array instance.
		ArrayExt.RemoveAt (ref letters, 1);
		ArrayExt.RemoveAt (ref letters, -1);
		Assert.Same (same, letters);
		ArrayExt.RemoveAt (ref letters, 0);
		Assert.Empty (letters);
		// Removing from an empty array leaves it empty.
		ArrayExt.RemoveAt (ref letters, 0);
		Assert.Empty (letters);
	}

	[Fact]
	public void ArrayExt_Sort_and_Contains () {
		int[] numbers = { 3, 1, 2 };
		// The comparison is reversed, so the sort is descending.
		numbers.Sort ((a, b) => b.CompareTo (a));
		Assert.Equal (new[] { 3, 2, 1 }, numbers);
		// Sorting an empty array must not throw.
		new int[0].Sort ((a, b) => a.CompareTo (b));
		Assert.True (numbers.Contains (2));
		Assert.False (numbers.Contains (4));
		// Searching for null in an array without nulls returns false.
		Assert.False (new[] { "a" }.Contains (null));
		Assert.False (new string[0].Contains ("a"));
	}
}
