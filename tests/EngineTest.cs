using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine's statics are process-wide: one test at a time, each from a fresh start.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class EngineTest {

	public EngineTest () {
		Host.Reset ();
		GameManager.instance = new GameManager ();
	}

	// An object carrying the script, its fields filled as the scene file would.
	protected static T Place<T> (string name, int arrayLength = 10) where T : MonoBehaviour {
		T script = new GameObject (name).AddComponent<T> ();
		Host.Fill (script, arrayLength);
		return script;
	}

	protected static void Hide (params GameObject[] objects) {
		foreach (GameObject o in objects)
			o.SetActive (false);
	}

	protected static Collider Player () {
		GameObject player = new GameObject ("player");
		player.tag = "Player";
		return player.AddComponent<Collider> ();
	}

	// The level select on a main menu's level holder.
	protected static levelSelectionis Holder (GameObject holder) {
		levelSelectionis select = holder.AddComponent<levelSelectionis> ();
		Host.Fill (select, 11);
		foreach (GameObject level in select.levels)
			level.AddComponent<Button> ();
		return select;
	}

	// Scene 4 for that level, its dialogs and level objects hidden as in the scene; Start not run.
	protected static gamecntroler Level (int level) {
		PlayerPrefs.SetInt ("levelConditions", level);
		gamecntroler game = new GameObject ("gamecontroller").AddComponent<gamecntroler> ();
		game.levelcompltchk = true;
		Host.Fill (game, 10);
		Host.Fill (game.timemangerobj.AddComponent<timeManager> (), 0);
		game.rccmaincamera.AddComponent<EVP.VehicleCameraController> ();
		foreach (GameObject car in game.Mainplayer) {
			car.AddComponent<Rigidbody> ();
			car.tag = "Player";
		}
		foreach (GameObject arrow in game.arrowsarray)
			arrow.AddComponent<RadarArrow> ();
		Hide (game.dialogue_box);
		Hide (game.Cubes);
		Hide (game.levelsdata);
		Hide (game.pausedialog, game.gameoverdialog, game.levlecompletedialog, game.timeoverdialog);
		return game;
	}

	// A level that has started and is being played.
	protected static gamecntroler Playing (int level) {
		gamecntroler game = Level (level);
		Host.Frame (0.02f);
		game.DeactiveDialogueBox ();
		return game;
	}
}
