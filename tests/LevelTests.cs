/*
 * Checks the level scene's controller and the trigger scripts that end or advance a round. Each
 * test builds scene 4 through EngineTest's Level or Playing, which reset the shared engine state
 * first. It then drives the scene with Host frames and direct calls to the controller's button
 * methods. The checks read PlayerPrefs, object activity, Time.timeScale and AudioListener.pause.
 * Several cases hinge on timing, so they check just before and just after a delay expires.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : EngineTest {

	/// <summary>
	/// The camera controller that Level adds to the controller's camera object.
	/// </summary>
	static EVP.VehicleCameraController Camera (gamecntroler game) {
		return game.rccmaincamera.GetComponent<EVP.VehicleCameraController> ();
	}

	[Fact]
	public void gamecntroler_start_tints_places_the_chosen_car_and_shows_the_dialogue () {
		// Saved before the first frame, because Start reads them on that frame; the coin total
		// reappears as the coins text.
		PlayerPrefs.SetInt ("color[0]", 2);
		PlayerPrefs.SetInt ("coin", 300);
		// With carsno 1, the test expects Mainplayer[1] to become Main_player and to be the
		// camera's target.
		GameManager.instance.carsno = 1;
		gamecntroler game = Level (1);
		// Car[0] is moved off to x = 10, so the arrow pointed at it is expected to have a forward
		// x of 1.
		game.Car[0].transform.position = new Vector3 (10, 0, 0);
		Host.Frame (0.02f);
		Assert.Equal ((Color)new Color32 (212, 0, 0, 255), game.CarRend[0].material.color);
		Assert.Equal ("300", game.coins.text);
		Assert.Same (game.Mainplayer[1], game.Main_player);
		Assert.Equal (567.62, game.Main_player.transform.position.x, 2);
		Assert.True (game.Cubes[0].activeSelf);
		Assert.True (game.levelsdata[0].activeSelf);
		Assert.Equal (100, game.timemangerobj.GetComponent<timeManager> ().SecondStarTime);
		// Level 1 opens with its dialogue box, so time scale stays 0 until DeactiveDialogueBox is
		// called.
		Assert.True (game.dialogue_box[0].activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Same (game.Car[0].transform, game.arrowsarray[1].GetComponent<RadarArrow> ().target);
		Assert.Equal (1, game.arrowsarray[1].transform.forward.x, 3);
		Assert.Same (game.Main_player.transform, Camera (game).target);
	}

	[Fact]
	public void gamecntroler_level_2_starts_at_once () {
		gamecntroler game = Level (2);
		Host.Frame (0.02f);
		// Level 2 skips the dialogue: after one frame, play has started and the timer runs.
		Assert.False (game.dialogue_box[1].activeSelf);
		Assert.True (game.Cubes[1].activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.True (game.pausechk);
		// 3.5 s of play reads as 00:03, because the timer text drops the fraction of a second.
		Host.Run (3.5f);
		Assert.Equal (3.5, game.timemangerobj.GetComponent<timeManager> ().LevelTime, 1);
		Assert.Equal ("00:03", game.timemangerobj.GetComponent<timeManager> ().timer.text);
	}

	[Fact]
	public void DeactiveDialogueBox_starts_play_and_the_timer () {
		gamecntroler game = Level (1);
		Host.Frame (0.02f);
		game.DeactiveDialogueBox ();
		Assert.False (game.dialogue_box[0].activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.True (game.steerslider.activeSelf);
		Assert.True (game.pausebtn.activeSelf);
		// Only after the dialogue closes does LevelTime advance, here by about 2 s, checked to one
		// decimal.
		Host.Run (2);
		Assert.Equal (2, game.timemangerobj.GetComponent<timeManager> ().LevelTime, 1);
	}

	[Fact]
	public void btnpause_freezes_until_resume_and_only_while_playing () {
		gamecntroler game = Playing (1);
		game.btnpause ();
		Assert.True (game.pausedialog.activeSelf);
		Assert.False (game.pausebtn.activeSelf);
		Assert.True (game.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (0, Time.timeScale);
		game.resume_game ();
		Assert.False (game.pausedialog.activeSelf);
		Assert.False (game.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (1, Time.timeScale);
		Assert.True (game.pausebtn.activeSelf);
		// A fresh level 3 is left with its dialogue up after its first frame, and there btnpause
		// is expected to open nothing.
		gamecntroler dialogueUp = Level (3);
		Host.Frame (0.02f);
		dialogueUp.btnpause ();
		Assert.False (dialogueUp.pausedialog.activeSelf);
	}

	[Fact]
	public void control_layouts_and_the_gear_swap () {
		gamecntroler game = Playing (1);
		Host.Frame (0.02f);
		// setingchose records the chosen layout on the shared GameManager: 1 for steering, 0 for
		// the slider, 2 for buttons.
		game.steering ();
		Assert.Equal (1, GameManager.instance.setingchose);
		Assert.True (game.steeringoptn.activeSelf);
		Assert.False (game.gasslider.activeSelf);
		game.slider ();
		Assert.Equal (0, GameManager.instance.setingchose);
		Assert.True (game.gasslider.activeSelf);
		Assert.False (game.racebtn.activeSelf);
		game.butons ();
		Assert.Equal (2, GameManager.instance.setingchose);
		Assert.True (game.leftbtn.activeSelf);
		game.slider ();
		// The panels are set against the slider layout before btnchoseoptn, which is expected to
		// restore them from setingchose 0.
		game.gasslider.SetActive (false);
		game.leftbtn.SetActive (true);
		game.btnchoseoptn ();
		Assert.True (game.gasslider.activeSelf);
		Assert.False (game.leftbtn.activeSelf);
		game.butons ();
		// In the buttons layout, a slidervalget value of 1 swaps the race button for brake and
		// shows the reverse image. A value of 0 swaps them back, each on the next frame.
		game.slidervalget.value = 1;
		Host.Frame (0.02f);
		Assert.True (game.brakebtn.activeSelf);
		Assert.False (game.racebtn.activeSelf);
		Assert.True (game.imgreverse.activeSelf);
		game.slidervalget.value = 0;
		Host.Frame (0.02f);
		Assert.True (game.racebtn.activeSelf);
		Assert.False (game.brakebtn.activeSelf);
	}

	[Fact]
	public void camera_height_toggle_retarget_and_recentring () {
		gamecntroler game = Playing (1);
		// A height slider at 0.5 is expected to give a follow height of 6.5 and a distance of 3.5.
		game.heightcamera.value = 0.5f;
		game.heightcam ();
		Assert.Equal (6.5, Camera (game).smoothFollowSettings.height, 3);
		Assert.Equal (3.5, Camera (game).smoothFollowSettings.distance, 3);
		// Each call to camera toggles between camslider and camobjis.
		game.camera ();
		Assert.True (game.camslider.activeSelf);
		Assert.False (game.camobjis.activeSelf);
		game.camera ();
		Assert.False (game.camslider.activeSelf);
		// Clearing the target shows that camposition sets it back to Main_player.
		Camera (game).target = null;
		game.camposition ();
		Assert.Same (game.Main_player.transform, Camera (game).target);
		game.steer.value = 0.7f;
		game.gascontrols.value = 0.4f;
		game.steerpointerup ();
		game.gaspointerup ();
		Assert.Equal (0, game.steer.value);
		Assert.Equal (0, game.gascontrols.value);
	}

	[Fact]
	public void level_flow_buttons_load_the_next_the_same_or_the_main_menu () {
		// With Level 1 saved, skip_level raises both Level and levelConditions to 2 and reloads
		// build index 4.
		PlayerPrefs.SetInt ("Level", 1);
		gamecntroler game = Playing (1);
		game.skip_level ();
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (2, PlayerPrefs.GetInt ("levelConditions"));
		Assert.Equal (4, SceneManager.GetActiveScene ().buildIndex);
		// next_level from level 2 moves levelConditions to 3 but leaves Level at 2.
		game = Playing (2);
		game.next_level ();
		Assert.Equal (3, PlayerPrefs.GetInt ("levelConditions"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		game = Playing (3);
		game.replay_game ();
		Assert.Equal (3, PlayerPrefs.GetInt ("levelConditions"));
		game = Playing (3);
		game.btnpause ();
		game.btnmainmenu ();
		// The main menu loads after a delay of between 0.9 and 1.1 s. Until then the scene is the
		// one loaded by index 4, and so is named "4".
		Host.Run (0.9f);
		Assert.Equal ("4", SceneManager.GetActiveScene ().name);
		Host.Run (0.2f);
		Assert.Equal ("Main_Menu", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void Endfuntion_unlocks_only_from_the_highest_level_once_within_1_to_76 () {
		// Level is expected to rise by one only when levelConditions equals it, levelscompletlist
		// has been set before the call, and it is no higher than 76. So 5 becomes 6 once, a repeat
		// call without the flag or a mismatched 3 changes nothing, 76 becomes 77, and 77 stays 77.
		gamecntroler game = Level (5);
		PlayerPrefs.SetInt ("Level", 5);
		game.levelscompletlist = true;
		game.Endfuntion ();
		Assert.Equal (6, PlayerPrefs.GetInt ("Level"));
		game.Endfuntion ();
		Assert.Equal (6, PlayerPrefs.GetInt ("Level"));
		PlayerPrefs.SetInt ("levelConditions", 3);
		game.levelscompletlist = true;
		game.Endfuntion ();
		Assert.Equal (6, PlayerPrefs.GetInt ("Level"));
		PlayerPrefs.SetInt ("Level", 76);
		PlayerPrefs.SetInt ("levelConditions", 76);
		game.Endfuntion ();
		Assert.Equal (76, PlayerPrefs.GetInt ("Level"));
		game.levelscompletlist = true;
		game.Endfuntion ();
		Assert.Equal (77, PlayerPrefs.GetInt ("Level"));
		PlayerPrefs.SetInt ("levelConditions", 77);
		game.levelscompletlist = true;
		game.Endfuntion ();
		Assert.Equal (77, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void timeManager_counts_while_playing_and_shows_minutes_and_seconds () {
		gamecntroler game = Level (1);
		timeManager timer = game.timemangerobj.GetComponent<timeManager> ();
		// Before DeactiveDialogueBox, time scale is 0, so a second of frames adds nothing to
		// LevelTime.
		Host.Run (1);
		Assert.Equal (0, timer.LevelTime);
		game.DeactiveDialogueBox ();
		// 65.5 s of play shows as 01:05: two-digit minutes, then two-digit whole seconds.
		Host.Run (65.5f);
		Assert.Equal ("01:05", timer.timer.text);
	}

	[Fact]
	public void timeManager_star_bands_and_time_over_past_200_seconds () {
		gamecntroler game = Playing (1);
		timeManager timer = game.timemangerobj.GetComponent<timeManager> ();
		// Times of 79, 90, 110 and 130 s are expected to give 3, 2, 1 and 0 stars; times[3 -
		// stars] pairs each loop count with its time.
		float[] times = { 79, 90, 110, 130 };
		for (int stars = 3; stars >= 0; stars--) {
			timer.LevelTime = times[3 - stars];
			Host.Frame (0.02f);
			Assert.Equal (stars, timer.star);
		}
		Assert.False (game.timeoverdialog.activeSelf);
		// 200.5 s plus the one 0.02 s frame gives 200.52. Once the time-over dialog sets the time
		// scale to 0, the following second adds nothing.
		timer.LevelTime = 200.5f;
		Host.Frame (0.02f);
		Assert.True (game.timeoverdialog.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Host.Run (1);
		Assert.Equal (200.52, timer.LevelTime, 2);
		Assert.Equal (0, timer.star);
	}

	[Fact]
	public void triggringcollision1_level_1_completes_and_saves_the_star_rating () {
		PlayerPrefs.SetInt ("Level", 1);
		triggringcollision1 spot = Place<triggringcollision1> ("spot");
		gamecntroler game = Playing (1);
		// A LevelTime of 90 falls in the 2-star band, which is expected to be saved under star1.
		game.timemangerobj.GetComponent<timeManager> ().LevelTime = 90;
		Host.Frame (0.02f);
		// The collider sits on Main_player, which Level tagged Player, so the trigger counts it.
		spot.gameObject.SendMessage ("OnTriggerEnter", game.Main_player.AddComponent<Collider> ());
		Assert.True (game.Main_player.GetComponent<Rigidbody> ().isKinematic);
		// The complete dialog appears between 0.6 and 0.8 s after entry, and Level advances from 1
		// to 2.
		Host.Run (0.6f);
		Assert.False (game.levlecompletedialog.activeSelf);
		Host.Run (0.2f);
		Assert.True (game.levlecompletedialog.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (2, PlayerPrefs.GetInt ("star1"));
	}

	[Fact]
	public void triggringcollision1_level_2_plays_the_passenger_scene_then_completes () {
		PlayerPrefs.SetInt ("Level", 2);
		triggringcollision1 spot = Place<triggringcollision1> ("spot");
		// The passenger objects start hidden, so the trigger is seen to show them.
		Hide (spot.dummyvanis);
		gamecntroler game = Playing (2);
		Host.Frame (0.02f);
		spot.gameObject.SendMessage ("OnTriggerEnter", game.Main_player.AddComponent<Collider> ());
		Assert.True (spot.animatnobject.activeSelf);
		Assert.True (spot.dummyvanis[0].activeSelf);
		// During the scene, the main camera is off and audio is paused; by 2.7 s both are back and
		// the level is complete.
		Assert.False (game.rccmaincamera.activeSelf);
		Assert.True (AudioListener.pause);
		Host.Run (2.7f);
		Assert.True (game.levlecompletedialog.activeSelf);
		Assert.True (game.rccmaincamera.activeSelf);
		Assert.False (AudioListener.pause);
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void triggringcollision1_level_3_asks_to_rate_then_completes () {
		triggringcollision1 spot = Place<triggringcollision1> ("spot");
		Hide (spot.rateusdilogis);
		gamecntroler game = Playing (3);
		spot.gameObject.SendMessage ("OnTriggerEnter", game.Main_player.AddComponent<Collider> ());
		Host.Run (3);
		Assert.True (spot.rateusdilogis.activeSelf);
		Assert.False (game.levlecompletedialog.activeSelf);
		// rateusbtn records one opened URL, and within 0.8 s the rate dialog gives way to the
		// complete dialog.
		spot.rateusbtn ();
		Assert.Single (Host.openedURLs);
		Host.Run (0.8f);
		Assert.False (spot.rateusdilogis.activeSelf);
		Assert.True (game.levlecompletedialog.activeSelf);
	}

	[Fact]
	public void triggringcollision1_level_4_plays_the_scene_then_places_the_next_stop () {
		triggringcollision1 spot = Place<triggringcollision1> ("spot");
		Hide (spot.trigringobj2postn);
		gamecntroler game = Playing (4);
		spot.gameObject.SendMessage ("OnTriggerEnter", game.Main_player.AddComponent<Collider> ());
		Assert.True (game.Main_player.GetComponent<Rigidbody> ().isKinematic);
		// Level 4 does not complete here. After 2.3 s, the next stop shows at x 505.82 and the car
		// is free to move again.
		Host.Run (2.3f);
		Assert.True (spot.trigringobj2postn.activeSelf);
		Assert.Equal (505.82, spot.trigringobj2postn.transform.position.x, 2);
		Assert.False (game.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (spot.animatnobject.activeSelf);
		Assert.False (game.levlecompletedialog.activeSelf);
	}

	[Fact]
	public void triggringcollision1_ignores_others_and_leaving_resets_the_slider () {
		triggringcollision1 spot = Place<triggringcollision1> ("spot");
		gamecntroler game = Playing (1);
		Collider other = new GameObject ("cone").AddComponent<Collider> ();
		// An untagged collider is not taken as the player, so no completion follows. Leaving still
		// resets the slider and hides its control and fill area.
		spot.gameObject.SendMessage ("OnTriggerEnter", other);
		Host.Run (1);
		Assert.False (game.levlecompletedialog.activeSelf);
		spot.sliderBarcntrl.value = 0.5f;
		spot.Slidercontrol.SetActive (true);
		spot.gameObject.SendMessage ("OnTriggerExit", other);
		Assert.Equal (0, spot.sliderBarcntrl.value);
		Assert.False (spot.Slidercontrol.activeSelf);
		Assert.False (spot.fillarea.activeSelf);
	}

	[Fact]
	public void barrelgameover_ends_the_round_on_a_barrel_and_on_water_only_while_playing () {
		gamecntroler game = Playing (1);
		barrelgameover barrier = new GameObject ("barrier").AddComponent<barrelgameover> ();
		GameObject water = new GameObject ("water");
		water.tag = "watercolsionis";
		// With gameoverchk false, water does not end the round. A barrel does: it freezes the car
		// and hides the pause button at once, while the time scale stays 1 until the dialog opens
		// within 0.3 s.
		game.gameoverchk = false;
		barrier.gameObject.SendMessage ("OnTriggerEnter", water.AddComponent<Collider> ());
		Host.Run (0.5f);
		Assert.False (game.gameoverdialog.activeSelf);
		GameObject barrel = new GameObject ("barrel");
		barrel.tag = "barrelcol";
		barrier.gameObject.SendMessage ("OnTriggerEnter", barrel.AddComponent<Collider> ());
		Assert.True (game.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (game.pausebtn.activeSelf);
		Assert.False (game.levelcompltchk);
		Assert.Equal (1, Time.timeScale);
		Host.Run (0.3f);
		Assert.True (game.gameoverdialog.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void collisononwaterdectn_ends_the_round_when_the_player_hits_it () {
		gamecntroler game = Playing (1);
		collisononwaterdectn water = new GameObject ("water").AddComponent<collisononwaterdectn> ();
		// The collision carries Main_player itself. Audio pauses at once, and within 0.3 s the
		// game-over dialog is up with time frozen.
		water.gameObject.SendMessage ("OnCollisionEnter", new Collision (game.Main_player));
		Assert.True (game.Main_player.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (AudioListener.pause);
		Host.Run (0.3f);
		Assert.True (game.gameoverdialog.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}
}
