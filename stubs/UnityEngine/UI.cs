// Stand-in for the Unity engine's UI (not the engine itself): the fields the scripts set, drawn
// nowhere.
namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {
		public Color color = Color.white;
		public Sprite overrideSprite;
	}

	public class Slider : MonoBehaviour {
		public float value;
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;

		// The button's own Image.
		public Image image { get { return GetComponent<Image> (); } }
	}
}
