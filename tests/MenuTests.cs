/*
 * Checks the menu scripts: the main menu's intro and its dialogs, the level pages, sound and store
 * buttons, and the level holder's stars, coins and level opening. MainMenu builds a levelsel whose
 * play button starts non-interactable, adds a level holder and hides the dialogs as the scene
 * would. The tests then advance Host time or hold keys in Host.keysHeld, call the button methods,
 * and read object activity, PlayerPrefs, the active scene and the URLs Host records.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest {

	static levelsel MainMenu () {
		levelsel menu = Place<levelsel> ("mainmenu");
		// The play button starts locked, and the intro is expected to enable it once the menu
		// shows.
		menu.playbnis1.AddComponent<Button> ().interactable = false;
		menu.btnsteering.AddComponent<Image> ();
		Holder (menu.LevelLockHolder);
		Hide (menu.exitdialog, menu.settingpanalactive);
		return menu;
	}

	[Fact]
	public void levelsel_sets_level_hides_locks_spins_then_reveals_the_menu () {
		levelsel menu = MainMenu ();
		levelSelectionis select = menu.LevelLockHolder.GetComponent<levelSelectionis> ();
		// One second in, Level is expected to default to 1 with only the first lock hidden, the
		// loading items still up and rotate1 turned to 50 degrees on z.
		Host.Run (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
		Assert.False (select.locksimg[0].activeSelf);
		Assert.True (select.locksimg[1].activeSelf);
		Assert.True (menu.loadinitems.activeSelf);
		Assert.False (menu.menuitems.activeSelf);
		Assert.Equal (50, menu.rotate1.transform.eulerAngles.z, 0);
		// By 4 s, the menu replaces the loading items at full scale.
		Host.Run (3);
		Assert.False (menu.loadinitems.activeSelf);
		Assert.True (menu.menuitems.activeSelf);
		Assert.Equal (1, menu.menuitems.transform.localScale.x);
		Assert.True (menu.playbnis1.GetComponent<Button> ().interactable);
	}

	[Fact]
	public void levelsel_escape_opens_the_exit_dialog_until_resume () {
		levelsel menu = MainMenu ();
		Host.Run (4);
		// Escape is held for one frame, and ResumeGame is called before the key is released.
		Host.keysHeld.Add (KeyCode.Escape);
		Host.Frame (0.02f);
		Assert.True (menu.exitdialog.activeSelf);
		Assert.True (AudioListener.pause);
		Assert.Equal (0, Time.timeScale);
		menu.ResumeGame ();
		Host.keysHeld.Clear ();
		Assert.False (menu.exitdialog.activeSelf);
		Assert.False (AudioListener.pause);
		Assert.Equal (1, Time.timeScale);
		Assert.True (menu.menuitems.activeSelf);
	}

	[Fact]
	public void levelsel_play_loads_scene_1 () {
		levelsel menu = MainMenu ();
		Host.Run (4);
		menu.btnplay ();
		Assert.Equal (1, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void levelsel_level_pages_and_settings () {
		levelsel menu = MainMenu ();
		Host.Run (4);
		// Page changes take a short delay: the first page hides at once and the second shows
		// within 0.1 s.
		menu.nextbtnis ();
		Assert.False (menu.firstlvl8.activeSelf);
		Host.Run (0.1f);
		Assert.True (menu.secondlvl16.activeSelf);
		Assert.True (menu.previoulvlare.activeSelf);
		menu.previousbtnis ();
		Host.Run (0.1f);
		Assert.False (menu.secondlvl16.activeSelf);
		Assert.True (menu.firstlvl8.activeSelf);
		// Going back hides the level page, and the menu returns within 1.6 s.
		menu.backbtnmainmenu ();
		Assert.False (menu.firstlvl8.activeSelf);
		Host.Run (1.6f);
		Assert.True (menu.menuitems.activeSelf);
		menu.settingactive ();
		Assert.True (menu.settingpanalactive.activeSelf);
		menu.backsettingbtn ();
		Assert.False (menu.settingpanalactive.activeSelf);
		// The settings back button puts menuitems at x 789, and it slides back to 0 within 0.2 s.
		Assert.Equal (789, menu.menuitems.transform.localPosition.x);
		Host.Run (0.2f);
		Assert.Equal (0, menu.menuitems.transform.localPosition.x);
	}

	[Fact]
	public void levelsel_sound_toggle_and_store_links () {
		levelsel menu = MainMenu ();
		menu.soundbtnis.AddComponent<Image> ();
		menu.soundbtnis.AddComponent<Button> ();
		menu.soundopn = new Sprite ();
		menu.soundclose = new Sprite ();
		// ToggleSound alternates: the first call shows the close sprite and pauses audio, and the
		// second shows the open sprite and resumes it.
		menu.ToggleSound ();
		Assert.Same (menu.soundclose, menu.soundbtnis.GetComponent<Button> ().image.overrideSprite);
		Assert.True (AudioListener.pause);
		menu.ToggleSound ();
		Assert.Same (menu.soundopn, menu.soundbtnis.GetComponent<Button> ().image.overrideSprite);
		Assert.False (AudioListener.pause);
		menu.btnrate ();
		menu.moregame ();
		menu.drdriving ();
		menu.vanparking ();
		menu.speedbraker ();
		// The five store buttons must each open a different URL.
		Assert.Equal (5, Host.openedURLs.Distinct ().Count ());
	}

	[Fact]
	public void LoadingController_play_opens_page_1_and_escape_opens_the_exit_dialog_again_after_resume () {
		// Has the same fields as levelsel, but its play button opens the first level page in this
		// scene, so the build index stays 0.
		LoadingController menu = Place<LoadingController> ("mainmenu");
		menu.playbnis1.AddComponent<Button> ();
		menu.btnsteering.AddComponent<Image> ();
		Holder (menu.LevelLockHolder);
		Hide (menu.exitdialog);
		Host.Run (4);
		Assert.True (menu.menuitems.activeSelf);
		Host.keysHeld.Add (KeyCode.Escape);
		Host.Frame (0.02f);
		Assert.True (menu.exitdialog.activeSelf);
		menu.ResumeGame ();
		Host.keysHeld.Clear ();
		// A frame with the key released is what lets Escape open the dialog again.
		Host.Frame (0.02f);
		Assert.False (menu.exitdialog.activeSelf);
		Host.keysHeld.Add (KeyCode.Escape);
		Host.Frame (0.02f);
		Assert.True (menu.exitdialog.activeSelf);
		menu.ResumeGame ();
		Host.keysHeld.Clear ();
		menu.btnplay ();
		Host.Run (0.1f);
		Assert.True (menu.firstlvl8.activeSelf);
		Assert.True (menu.nextlvlsare.activeSelf);
		Assert.False (menu.menuitems.activeSelf);
		Assert.False (menu.playbnis1.GetComponent<Button> ().interactable);
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		menu.OpenFacebookPage ();
		Assert.Single (Host.openedURLs);
	}

	[Fact]
	public void mainmenuscrpt_opens_page_1_switches_pages_and_goes_back () {
		mainmenuscrpt pages = Place<mainmenuscrpt> ("levelpages");
		pages.playbnis1.AddComponent<Button> ();
		Holder (pages.LevelLockHolder);
		Hide (pages.firstlvl8, pages.backbtnis, pages.secondlvl16, pages.settingpanalactive);
		// The first frame leaves page 1 hidden; the second shows it along with the back button.
		Host.Frame (0.02f);
		Assert.False (pages.firstlvl8.activeSelf);
		Host.Frame (0.02f);
		Assert.True (pages.firstlvl8.activeSelf);
		Assert.True (pages.backbtnis.activeSelf);
		pages.nextbtnis ();
		Host.Frame (0.02f);
		Assert.False (pages.firstlvl8.activeSelf);
		Assert.True (pages.secondlvl16.activeSelf);
		pages.previousbtnis ();
		Host.Frame (0.02f);
		Assert.False (pages.secondlvl16.activeSelf);
		Assert.True (pages.firstlvl8.activeSelf);
		pages.settingactive ();
		Assert.True (pages.settingpanalactive.activeSelf);
		pages.back1settingbtn1 ();
		Assert.False (pages.settingpanalactive.activeSelf);
		pages.backbtnmainmenu ();
		// Going back from the level pages loads build index 1.
		Assert.Equal (1, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void levelSelectionis_shows_saved_stars_and_coins () {
		// A star1 of 3 is expected to light level 1's first three stars, and a star2 of 1 only
		// level 2's first star.
		PlayerPrefs.SetInt ("star1", 3);
		PlayerPrefs.SetInt ("star2", 1);
		PlayerPrefs.SetInt ("coin", 700);
		levelSelectionis select = Holder (new GameObject ("holder"));
		Hide (select.levelstar1);
		Hide (select.levelstar2);
		Host.Frame (0.02f);
		Assert.All (select.levelstar1.Take (3), star => Assert.True (star.activeSelf));
		Assert.True (select.levelstar2[0].activeSelf);
		Assert.False (select.levelstar2[1].activeSelf);
		Assert.Equal ("700", select.coins.text);
		// Here adButton1 adds 500 coins directly: 700 becomes 1200.
		select.adButton1 ();
		Assert.Equal (1200, PlayerPrefs.GetInt ("coin"));
	}

	[Fact]
	public void levelSelectionis_opens_an_unlocked_level_in_scene_4_a_second_later () {
		PlayerPrefs.SetInt ("Level", 2);
		levelSelectionis select = Holder (new GameObject ("holder"));
		Hide (select.loadinitems);
		// Level 2's button is disabled first, so the test can see OpenLevel enable it again.
		select.levels[2].GetComponent<Button> ().enabled = false;
		Host.Frame (0.02f);
		// Opening a level saves levelConditions at once, shows the loading items by 0.5 s, and
		// loads build index 4 between 0.5 and 1.1 s.
		select.OpenLevel (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelConditions"));
		Assert.True (select.levels[2].GetComponent<Button> ().enabled);
		Host.Run (0.5f);
		Assert.True (select.loadinitems.activeSelf);
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		Host.Run (0.6f);
		Assert.Equal (4, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void levelSelectionis_refuses_a_level_above_the_unlocked_one () {
		PlayerPrefs.SetInt ("Level", 2);
		levelSelectionis select = Holder (new GameObject ("holder"));
		Hide (select.loadinitems);
		Host.Frame (0.02f);
		// Level 3 is above the unlocked 2, so nothing changes: levelConditions stays at
		// PlayerPrefs' default of 0 and no scene loads.
		select.OpenLevel (3);
		Host.Run (2);
		Assert.Equal (0, PlayerPrefs.GetInt ("levelConditions"));
		Assert.False (select.loadinitems.activeSelf);
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
	}
}
