/*
 * On a physical collision with water or the player, freezes the player, pauses audio, and after
 * 0.25 s shows the game-over dialog and sets time scale to zero; unlike the trigger version it
 * checks and resets no controller flags.
 */
using UnityEngine;
using System.Collections;

public class collisononwaterdectn : MonoBehaviour {

	void OnCollisionEnter(Collision c)
	{
		
		if (c.gameObject.tag == "watercolsionis" ||c.gameObject.tag == "Player") {
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().ScaleChangetoZero ();
			AudioListener.pause = true;
			GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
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
