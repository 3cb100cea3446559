// The start: does the engine's part on the stand-in (builds each scene from the game's scripts,
// runs frames, delivers the player's taps and the trigger) and prints what the player would see,
// along the game's main line: main menu, level select, level 1.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {

	// An object carrying the script, its serialized fields filled as the scene file would.
	static T Place<T> (string name, int arrayLength) where T : MonoBehaviour {
		T script = new GameObject (name).AddComponent<T> ();
		Host.Fill (script, arrayLength);
		return script;
	}

	static void Main () {
		// Scene 0, the main menu, with the level select on its level holder.
		levelsel menu = Place<levelsel> ("mainmenu", 0);
		menu.playbnis1.AddComponent<Button> ();
		menu.btnsteering.AddComponent<Image> ();
		levelSelectionis select = menu.LevelLockHolder.AddComponent<levelSelectionis> ();
		Host.Fill (select, 11);
		foreach (GameObject level in select.levels)
			level.AddComponent<Button> ();
		Host.Run (4);
		Console.WriteLine ("Main menu: spinner shown " + menu.loadinitems.activeSelf + ", menu shown " + menu.menuitems.activeSelf
			+ " at scale " + menu.menuitems.transform.localScale + ", play button interactable " + menu.playbnis1.GetComponent<Button> ().interactable);
		Console.WriteLine ("Unlocked levels: " + PlayerPrefs.GetInt ("Level"));

		// The level select: the player taps level 1.
		select.OpenLevel (1);
		Console.WriteLine ("Level 1 tapped: levelConditions " + PlayerPrefs.GetInt ("levelConditions"));
		Host.Run (0.5f);
		Console.WriteLine ("After 0.5 s: spinner shown " + select.loadinitems.activeSelf + ", scene " + SceneManager.GetActiveScene ().buildIndex);
		Host.Run (0.6f);
		Console.WriteLine ("After 1.1 s: scene " + SceneManager.GetActiveScene ().buildIndex);

		// Scene 4, level 1: the parking spot first, as in the scene, then the game controller.
		triggringcollision1 spot = Place<triggringcollision1> ("parkingspot", 10);
		GameObject controller = new GameObject ("gamecontroller");
		gamecntroler game = controller.AddComponent<gamecntroler> ();
		game.levelcompltchk = true;
		game.trigringobj = spot.gameObject;
		Host.Fill (game, 10);
		game.levlecompletedialog.SetActive (false);
		Host.Fill (game.timemangerobj.AddComponent<timeManager> (), 0);
		game.rccmaincamera.AddComponent<EVP.VehicleCameraController> ();
		foreach (GameObject car in game.Mainplayer) {
			car.AddComponent<Rigidbody> ();
			car.tag = "Player";
		}
		foreach (GameObject arrow in game.arrowsarray)
			arrow.AddComponent<RadarArrow> ();
		Host.Run (0.1f);
		Console.WriteLine ("Level 1: the dialogue shows " + game.dialogue_box[0].activeSelf + ", time scale " + Time.timeScale
			+ ", player " + game.Main_player.name + " at " + game.Main_player.transform.position);

		game.DeactiveDialogueBox ();
		Host.Run (30);
		Console.WriteLine ("Driven for 30 s: timer " + game.timemangerobj.GetComponent<timeManager> ().timer.text);

		// The player's car reaches the parking spot.
		game.Main_player.transform.position = spot.transform.position;
		spot.gameObject.SendMessage ("OnTriggerEnter", game.Main_player.AddComponent<Collider> ());
		Host.Run (1);
		Console.WriteLine ("Parked: timer " + game.timemangerobj.GetComponent<timeManager> ().timer.text
			+ ", level-complete dialog shown " + game.levlecompletedialog.activeSelf);
		Console.WriteLine ("Level now " + PlayerPrefs.GetInt ("Level") + ", stars saved for level 1: " + PlayerPrefs.GetInt ("star1"));
	}
}
