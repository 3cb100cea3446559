/*
 * Runs a menu scene that opens on a loading view. While loadingrot is true, Update spins two
 * loading graphics and keeps starting nextmovment. nextmovment swaps camer1 for camera2 and hands
 * off to menumovment, which reveals the menu. Button handlers then move between the menu, two
 * level pages and a settings panel by toggling objects and starting short delay coroutines. The
 * gameescape flag decides whether Escape may open the exit dialog, and soundis keeps the mute
 * choice for ResumeGame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LoadingController : MonoBehaviour {
    
    public GameObject playbnis1;

    public GameObject settingbtn1;

    public GameObject btntouch;

    public	GameObject btnsteering;

    public GameObject rateusbtn1;

    public GameObject mainmenutext;

    public GameObject loadingtxt;

    public GameObject nextlvlsare;

    /// <summary>
    /// When true, holding Escape opens the exit dialog. Update clears it at once because
    /// Input.GetKey stays true every frame the key is held, and the level and settings handlers
    /// clear it too.
    /// </summary>
    public bool gameescape;

    public GameObject settingpanalactive;

    public GameObject backbtnis;

    /// <summary>
    /// Set true in Start and false after the first reveal, so only the first of the many
    /// menumovment runs started during loading changes the menu.
    /// </summary>
    public bool thishurdal;

    public GameObject exitdialog;

    public GameObject soundbtnis;

    public Sprite soundopn;

    public Sprite soundclose;

    public GameObject previoulvlare;

    public GameObject rotate1;

    public GameObject rotate2;

    public GameObject loadinitems;
	public	bool loadingrot = true;
	Vector3 postn1;

	public GameObject camer1;

	public GameObject camera2;

	/// <summary>
	/// Mute state flipped by ToggleSound; ResumeGame reads it to restore AudioListener.pause.
	/// </summary>
	bool soundis = true;
    public GameObject firstlvl8;

    public GameObject secondlvl16;

    public GameObject level16camera;

    public GameObject level1camera;

    public GameObject LevelLockHolder;

    public GameObject menuitems;
    Transform target;

    public float smoothTime = 0.3F;
    Vector3 velocity = Vector3.zero;
   
    void Start () {
        thishurdal = true;

        gameescape = true;
		// PlayerPrefs.GetInt gives 0 for a missing key, so a first launch stores 1 and the first
		// level is always unlocked.
		if (PlayerPrefs.GetInt ("Level") == 0) {
			PlayerPrefs.SetInt ("Level", 1);
		}
		// Hides lock images 0 to Level minus 1; a stored Level of 3 unlocks locksimg[0], [1] and
		// [2].
		for (int i = 0; i < PlayerPrefs.GetInt ("Level"); i++) {
			LevelLockHolder.GetComponent<levelSelectionis> ().locksimg [i].SetActive (false);
		}
		camer1.SetActive(true);
		btnsteering.gameObject.GetComponent<Image>().color = Color.blue ;
		camera2.SetActive(false);
    }
	void Update() {
		// ResumeGame sets gameescape back, so Escape can open the exit dialog again.
		if (Input.GetKey (KeyCode.Escape) && gameescape) {
			exitdialog.SetActive (true);
			AudioListener.pause = true;
			gameescape = false;
			// A time scale of 0 also stalls every WaitForSeconds coroutine here until ResumeGame
			// sets it back to 1.
			Time.timeScale = 0;

		}
		// A new nextmovment starts on each frame while this is true; the first to finish clears
		// the flag and the later ones repeat the same switch.
		if (loadingrot) {
			loadinitems.SetActive (true);
			menuitems.SetActive(false);
			secondlvl16.SetActive (false);
			firstlvl8.SetActive (false);
			rotate1.transform.Rotate (0, 0, 50 * Time.deltaTime);
			rotate2.transform.Rotate (0, 0, -50 * Time.deltaTime);
			postn1 = camer1.transform.position ;
			StartCoroutine (nextmovment(3.5f));
		}
	}

	public void QuitGame(){
		Application.Quit ();
	}
	public void ResumeGame(){
		exitdialog.SetActive (false);
		gameescape = true;
		Time.timeScale = 1;
		AudioListener.pause = !soundis;
	}
	/// <summary>
	/// Waits, then hides the loading items, swaps cameras, ends the loading branch in Update and
	/// passes the menu reveal to menumovment.
	/// </summary>
	IEnumerator nextmovment(float waitTime){
		yield return new WaitForSeconds (waitTime);
		loadinitems.SetActive (false);
		camer1.SetActive (false);
		camera2.SetActive (true);
		loadingrot = false;
		StartCoroutine(menumovment(0.005f));


	}

	public void ToggleSound(){
		if (soundis) {
			soundbtnis.GetComponent<Button> ().image.overrideSprite = soundclose;
			AudioListener.pause = true;
			soundis = false;
		} else {
			soundbtnis.GetComponent<Button> ().image.overrideSprite = soundopn;
			AudioListener.pause = false;
			soundis = true;
		}

	}
	/// <summary>
	/// Hides and shrinks the menu, then btnlvl8th shows the first level page after a near-zero wait
	/// and turns gameescape off.
	/// </summary>
	public void btnplay(){
		loadinitems.SetActive (false);
		camera2.SetActive (false);
		playbnis1.GetComponent<Button> ().interactable = false;
        previoulvlare.SetActive(false);
        secondlvl16.SetActive(false);
        level1camera.SetActive (true);
		menuitems.SetActive(false);
		// Scale 0 at x 700 is the hidden menu pose; menu1movment1is and menumovment restore scale
		// 1 at x 0.
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (700,-0.00001525879f, 0);
		playbnis1.transform.localScale = Vector3.zero;
		StartCoroutine (btnlvl8th (0.0001f));
	}
	public void mainone1212(){
	}
	/// <summary>
	/// Swaps from the first level page and camera to the second; btnlvl16th shows the second page
	/// and its previous button after 0.005 seconds.
	/// </summary>
	public void nextbtnis(){
		backbtnis.SetActive (false);
		nextlvlsare.SetActive (false);
        level16camera.SetActive(true);
        level1camera.SetActive(false);
        firstlvl8.SetActive (false);
		StartCoroutine (btnlvl16th(0.005f));
	}
	public void previousbtnis(){
        previoulvlare.SetActive(false);
        gameescape = false;
        camera2.SetActive (false);
		menuitems.SetActive(false);
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (700,-0.00001525879f, 0);
        secondlvl16.SetActive (false);
        level1camera.SetActive(true);
		StartCoroutine (btnlvl8th1 (0.0001f));
	}
	/// <summary>
	/// Re-enables Escape, hides every level element and shows the loading items. After 1.5 seconds
	/// menu1movment1is brings the menu back and hides them.
	/// </summary>
	public void backbtnmainmenu(){
		gameescape = true;
        previoulvlare.SetActive (false);
		nextlvlsare.SetActive (false);
		backbtnis.SetActive (false);
		camera2.SetActive (true);
		firstlvl8.SetActive (false);
		secondlvl16.SetActive (false);
		menuitems.SetActive (false);
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (700,-0.00001525879f, 0);
		loadinitems.SetActive (true);
		StartCoroutine (menu1movment1is(1.5f));
	}
	IEnumerator menu1movment1is(float waitTime){
		yield return new WaitForSeconds (waitTime);
		
		menuitems.SetActive (true);
		menuitems.transform.localScale = new Vector3 (1,1,1);
		loadinitems.SetActive (false);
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
	IEnumerator btnlvl8th1(float waitTime){
		yield return new WaitForSeconds (waitTime);
		nextlvlsare.SetActive (true);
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
	/// Shows the menu at scale 1 but at x 789; menu1movment1is moves it to x 0 after 3.5 seconds.
	/// </summary>
	public void backsettingbtn(){
		settingpanalactive.SetActive (false);
        previoulvlare.SetActive(false);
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
		StartCoroutine(menu1movment1is(3.5f));
	}
	/// <summary>
	/// Shows the menu at x 0 but scale 0, so it stays invisible until menu1movment1is sets scale 1
	/// after 1 second.
	/// </summary>
	public void back1settingbtn1(){
		settingpanalactive.SetActive (false);
        previoulvlare.SetActive(false);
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
		StartCoroutine(menu1movment1is(1));
	}
	IEnumerator btnclosemenu(float waitTime){
		yield return new WaitForSeconds (waitTime);
		menuitems.SetActive (false);
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (789,-0.00001525879f,0);
	}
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
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.towcars");
	}
	public void OpenFacebookPage(){
		Application.OpenURL("https://www.facebook.com/amtechstudios/");
	}
}
