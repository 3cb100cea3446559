/*
 * Runs a level selection screen. Start unlocks level icons from the saved "Level" count and calls
 * levelshow, whose coroutine shows the first level page after 0.001 seconds. nextbtnis and
 * previousbtnis swap between the first and second pages through short delay coroutines, and
 * backbtnmainmenu leaves by loading build scene 1. The settings handlers move or scale menuitems,
 * then let menu1movment1is restore scale 1 at x 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class mainmenuscrpt : MonoBehaviour {


	public GameObject playbnis1;

	public GameObject btntouch;

	public	GameObject btnsteering;

	public GameObject mainmenutext;

	public GameObject loadingtxt;

	public GameObject nextlvlsare;

	public bool gameescape;

	public GameObject settingpanalactive;

	public GameObject backbtnis;

	public bool thishurdal;

	public GameObject exitdialog;

	public GameObject previoulvlare;

	public GameObject rotate1;

	public GameObject rotate2;

	public GameObject loadinitems;
	public	bool loadingrot = true;
	Vector3 postn1;

	public GameObject camer1;

	public GameObject camera2;

	bool soundis = true;
	public GameObject firstlvl8;

	public GameObject secondlvl16;

	public GameObject LevelLockHolder;

	public GameObject menuitems;
	Transform target;

	public float smoothTime = 0.3F;
	Vector3 velocity = Vector3.zero;

    void Start () {
		thishurdal = true;
		gameescape = true;
		// A missing key reads as 0, so the first run stores Level 1 and at least one level is
		// open.
		if (PlayerPrefs.GetInt ("Level") == 0) {
			PlayerPrefs.SetInt ("Level", 1);
		}
		// With Level 2 saved, this hides locksimg[0] and locksimg[1].
		for (int i = 0; i < PlayerPrefs.GetInt ("Level"); i++) {
			LevelLockHolder.GetComponent<levelSelectionis> ().locksimg [i].SetActive (false);
		}
		levelshow ();
	}
	void Update() {
	}

	public void QuitGame(){
		Application.Quit ();
	}
	/// <summary>
	/// Unpauses audio regardless of soundis and leaves gameescape unchanged.
	/// </summary>
	public void ResumeGame(){
		exitdialog.SetActive (false);
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	IEnumerator nextmovment(float waitTime){
		yield return new WaitForSeconds (waitTime);
		loadinitems.SetActive (false);
		camer1.SetActive (false);
		camera2.SetActive (true);
		loadingrot = false;
		StartCoroutine(menumovment(2.5f));
	}

	public void mainone1212(){
	}
	/// <summary>
	/// Hides the first page and its back button; btnlvl16th then shows the second page and its
	/// previous button after 0.001 seconds.
	/// </summary>
	public void nextbtnis(){
		backbtnis.SetActive (false);
		nextlvlsare.SetActive (false);
		firstlvl8.SetActive (false);
		StartCoroutine (btnlvl16th(0.001f));
	}
	/// <summary>
	/// Returns to the first page, where btnlvl8th1 shows only the page and back button, not
	/// nextlvlsare; gameescape stays false.
	/// </summary>
	public void previousbtnis(){
		previoulvlare.SetActive (false);
		gameescape = false;
		camera2.SetActive (false);
		menuitems.SetActive (false);
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (700,-0.00001525879f, 0);
		secondlvl16.SetActive (false);
		
		Debug.Log ("lvvvvl 88");
		StartCoroutine (btnlvl8th1 (0.001f));
	}
	/// <summary>
	/// Loads build index 1 in single mode, which replaces this scene.
	/// </summary>
	public void backbtnmainmenu(){
		UnityEngine.SceneManagement.SceneManager.LoadScene (1);
	}
	IEnumerator menu1movment1is(float waitTime){
		yield return new WaitForSeconds (waitTime);

		menuitems.SetActive (true);
		menuitems.transform.localScale = new Vector3 (1,1,1);
		playbnis1.GetComponent<Button> ().interactable = true;
		menuitems.transform.localPosition = new Vector3 (0, -0.00001525879f, 0);
		playbnis1.transform.localScale = new Vector3 (0.7f,0.7f,0.7f);
	}
	IEnumerator btnlvl8th(float waitTime){
		yield return new WaitForSeconds (waitTime);
		gameescape = false;
		nextlvlsare.SetActive (true);
		firstlvl8.SetActive (true);
		backbtnis.SetActive (true);

	}
	/// <summary>
	/// Starts btnlvl8th1 with a 0.001 second wait; Start calls it so the screen opens on the first
	/// level page.
	/// </summary>
	public void levelshow(){
		StartCoroutine (btnlvl8th1 (0.001f));
	}
	IEnumerator btnlvl8th1(float waitTime){
		yield return new WaitForSeconds (waitTime);
		firstlvl8.SetActive (true);
		backbtnis.SetActive (true);
	}
	IEnumerator btnlvl16th(float waitTime){
		yield return new WaitForSeconds (waitTime);
		secondlvl16.SetActive (true);
		previoulvlare.SetActive (true);
	}
	public void settingactive(){
		gameescape = false;
		settingpanalactive.SetActive (true);
	}
	/// <summary>
	/// Places the menu at x 789 with scale 1; menu1movment1is moves it to x 0 after 0.15 seconds.
	/// </summary>
	public void backsettingbtn(){
		settingpanalactive.SetActive (false);
		previoulvlare.SetActive (false);
		nextlvlsare.SetActive (false);
		backbtnis.SetActive (false);
		camera2.SetActive (true);
		firstlvl8.SetActive (false);
		secondlvl16.SetActive (false);
		menuitems.SetActive (true);
		menuitems.transform.localScale=new Vector3 (1,1,1);
		menuitems.transform.localPosition=new Vector3 (789,-0.00001525879f,0);
		playbnis1.GetComponent<Button> ().interactable = true;
		playbnis1.transform.localScale = new Vector3 (0.7f ,0.7f ,0.7f);
		StartCoroutine(menu1movment1is(0.15f));
	}
	/// <summary>
	/// Shows the menu at scale 0, so it stays invisible until menu1movment1is sets scale 1 after
	/// 0.1 seconds.
	/// </summary>
	public void back1settingbtn1(){
		settingpanalactive.SetActive (false);
		previoulvlare.SetActive (false);
		nextlvlsare.SetActive (false);
		backbtnis.SetActive (false);
		camera2.SetActive (true);
		firstlvl8.SetActive (false);
		secondlvl16.SetActive (false);
		menuitems.SetActive (true);
		menuitems.transform.localScale=new Vector3 (0,0,0);
		menuitems.transform.localPosition=new Vector3 (0,-0.00001525879f,0);
		playbnis1.GetComponent<Button> ().interactable = true;
		playbnis1.transform.localScale = new Vector3 (0.7f,0.7f,0.7f);
		StartCoroutine(menu1movment1is(0.1f));
	}
	IEnumerator btnclosemenu(float waitTime){
		yield return new WaitForSeconds (waitTime);
		menuitems.SetActive (false);
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (789,-0.00001525879f,0);
	}
	/// <summary>
	/// Hides the loading items before waiting, and thishurdal limits the menu reveal to the first
	/// run.
	/// </summary>
	IEnumerator menumovment(float waitTime){
		loadinitems.SetActive (false);
		yield return new WaitForSeconds (waitTime);
		if (thishurdal) {
			menuitems.SetActive (true);
			playbnis1.GetComponent<Button> ().interactable = true;
			playbnis1.transform.localScale = new Vector3 (0.7f ,0.7f ,0.7f);
			menuitems.transform.localPosition = new Vector3 (0, -0.00001525879f, 0);
			menuitems.transform.localScale = new Vector3 (1, 1, 1);
			thishurdal = false;

		}
	}
	public void btnrate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.sportcarparking3d");
	}
}
