// Stand-in for the Unity engine (not the engine itself): scene loading. One scene is loaded at a
// time; the host builds the new scene's objects.
namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex { get; private set; }
		public string name { get; private set; }
		public string path { get { return name; } }

		internal Scene (int buildIndex, string name) : this () {
			this.buildIndex = buildIndex;
			this.name = name;
		}
	}

	public static class SceneManager {
		internal static Scene active = new Scene (0, "0");

		public static Scene GetActiveScene () {
			return active;
		}

		public static Scene GetSceneAt (int index) {
			return active;
		}

		// A scene loaded by its build index is named by that number.
		public static void LoadScene (int sceneBuildIndex) {
			Load (new Scene (sceneBuildIndex, sceneBuildIndex.ToString ()));
		}

		public static void LoadScene (string sceneName) {
			int index;
			Load (new Scene (int.TryParse (sceneName, out index) ? index : -1, sceneName));
		}

		static void Load (Scene scene) {
			Debug.Log ("LoadScene " + scene.name);
			active = scene;
			Host.SceneLoaded ();
		}
	}
}
