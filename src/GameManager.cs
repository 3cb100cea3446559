/// <summary>
/// The choices that carry from the menus into a level, kept across scene loads: the chosen car
/// (carsno), the mode (Scene: 0 the race levels, 1 the other mode) and the control layout
/// (setingchose: 0 slider, 1 steering, 2 buttons).
/// </summary>
public class GameManager {

	public static GameManager instance = new GameManager ();

	public int carsno;
	public int Scene;
	public int setingchose;
}
