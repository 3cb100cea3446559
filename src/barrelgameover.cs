/*
 * Ends the run when this object's trigger meets a hazard tag: it freezes the player, pauses audio
 * and clears the controller's state flags at once, then after a quarter-second coroutine opens the
 * game-over dialog and stops time.
 */
using UnityEngine;
using System.Collections;

public class barrelgameover : MonoBehaviour {


	bool gamveoverchkis;
	void OnTriggerEnter(Collider c)
	{
		Debug.Log("not enter enrer");
		gamveoverchkis=GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().gameoverchk;
		Debug.Log("not enter enrer1");
		// A water hit counts only while gameoverchk is true; since this block sets it false, later
		// water contacts are ignored, though the other three tags still fire.
		if (c.gameObject.tag == "gameover"  || c.gameObject.tag == "barrelcol"||  c.gameObject.tag == "gameendbarier"|| (c.gameObject.tag == "watercolsionis" && gamveoverchkis==true)) {
			Debug.Log("not enter enrer2");
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().ScaleChangetoZero ();
			AudioListener.pause = true;
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().gameoverchk = false;
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().levelcompltchk = false;
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().timeoverchk = false;
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().pausechk = false;
			StartCoroutine ("gameovedely", 0.25f);
		}
	}

	IEnumerator gameovedely(float duration)
	{
		yield return new WaitForSeconds(duration);
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().ScaleChangetoZero ();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().gameoverdialog.SetActive(true);
		Time.timeScale = 0; 
	}
}
