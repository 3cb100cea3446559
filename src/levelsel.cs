/*
 * Runs a menu scene that opens on a loading view. Update spins the loading view and starts
 * nextmovment each frame until one run swaps to camera2 and menumovment reveals the menu once,
 * guarded by thishurdal. Calls to AdsManager.Instance happen on Escape, on each loading frame and
 * on play. The play button loads build scene 1. Other handlers move among the menu, two level
 * pages and settings by toggling objects and starting delay coroutines. gameescape gates the exit
 * dialog, and soundis keeps the mute choice for ResumeGame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class levelsel : MonoBehaviour {

	public GameObject playbnis1;

	public GameObject settingbtn1;

	public GameObject btntouch;

	public	GameObject btnsteering;

	public GameObject rateusbtn1;

	public GameObject mainmenutext;

	public GameObject loadingtxt;

	public GameObject nextlvlsare;

	/// <summary>
	/// Gates the Escape exit dialog. Update clears it on opening because Input.GetKey stays true
	/// every frame the key is held, and the level and settings handlers clear it so Escape does
	/// nothing there.
	/// </summary>
	public bool gameescape;

	public GameObject settingpanalactive;

	public GameObject backbtnis;

	/// <summary>
	/// Set true in Start and false after the first reveal, so menumovment applies the menu reveal
	/// once.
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
	/// Mute state from ToggleSound, read by ResumeGame.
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
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install saves Level 1.
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            PlayerPrefs.SetInt("Level", 1);
        }
        // With Level 4 saved this hides locksimg[0] to locksimg[3], so locksimg needs at least
        // Level entries.
        for (int i = 0; i < PlayerPrefs.GetInt("Level"); i++)
        {
            LevelLockHolder.GetComponent<levelSelectionis>().locksimg[i].SetActive(false);
        }
        camer1.SetActive(true);
		btnsteering.gameObject.GetComponent<Image>().color = Color.blue ;
		camera2.SetActive(false);
    }
	void Update() {
		if (Input.GetKey (KeyCode.Escape) && gameescape) {
            AdsManager.Instance.showUnityHeyzap();
            AdsManager.Instance.showBanner();
            exitdialog.SetActive (true);
            // The menu is hidden behind the exit dialog, and ResumeGame shows it again.
            menuitems.SetActive(false);
			AudioListener.pause = true;
			// A time scale of 0 also stalls WaitForSeconds, so pending menu coroutines wait until
			// ResumeGame.
			Time.timeScale = 0;
			gameescape = false;
		}
		if (loadingrot) {
            // Runs each frame while loading, as does starting nextmovment below; the first
            // nextmovment to finish sets loadingrot false and ends both.
            AdsManager.Instance.showBanner();
			loadinitems.SetActive (true);
			menuitems.SetActive(false);
            secondlvl16.SetActive(false);
            firstlvl8.SetActive(false);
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
        menuitems.SetActive(true);
        gameescape = true;
		Time.timeScale = 1;
		// Audio stays paused on resume if the player had muted it with ToggleSound.
		AudioListener.pause = !soundis;
	}
	IEnumerator nextmovment(float waitTime){
		yield return new WaitForSeconds (waitTime);
		loadinitems.SetActive (false);
		camer1.SetActive (false);
		camera2.SetActive (true);
		loadingrot = false;
		StartCoroutine(menumovment(0.001f));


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
	/// After the AdsManager call it disables the play button and hides level elements. LoadScene(1)
	/// then replaces this scene with build index 1.
	/// </summary>
	public void btnplay(){
        AdsManager.Instance.ShowInterstitail();
        loadinitems.SetActive (false);
		playbnis1.GetComponent<Button> ().interactable = false;
        previoulvlare.SetActive(false);
        secondlvl16.SetActive(false);
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
	public void mainone1212(){
	}
	public void nextbtnis(){
		backbtnis.SetActive (false);
		nextlvlsare.SetActive (false);
        level16camera.SetActive(true);
        level1camera.SetActive(false);
        firstlvl8.SetActive (false);
		StartCoroutine (btnlvl16th(0.01f));
	}
	/// <summary>
	/// Goes back from the second level page to the first; btnlvl8th1 shows it after 0.01 seconds
	/// and leaves gameescape false.
	/// </summary>
	public void previousbtnis(){
        previoulvlare.SetActive(false);
        gameescape = false;
        camera2.SetActive (false);
		menuitems.SetActive(false);
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (700,-0.00001525879f, 0);
        secondlvl16.SetActive (false);
        level1camera.SetActive(true);
		StartCoroutine (btnlvl8th1 (0.01f));
	}
	/// <summary>
	/// Re-enables Escape and hides all level elements. After 1.5 seconds menu1movment1is returns
	/// the menu to scale 1 at x 0.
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
		// Scale 0 at x 700 is the hidden menu pose that the reveal coroutines undo.
		menuitems.transform.localScale = new Vector3 (0, 0, 0);
		menuitems.transform.localPosition = new Vector3 (700,-0.00001525879f, 0);
		
		StartCoroutine (menu1movment1is(1.5f));
	}
	IEnumerator menu1movment1is(float waitTime){
		yield return new WaitForSeconds (waitTime);
		
		menuitems.SetActive (true);
		menuitems.transform.localScale = new Vector3 (1,1,1);
		playbnis1.GetComponent<Button> ().interactable = true;
		menuitems.transform.localPosition = new Vector3 (0, -0.00001525879f, 0);
		// The play button's rest scale is non-uniform; menumovment and the settings handlers use
		// the same three values.
		playbnis1.transform.localScale = new Vector3 (0.6816509f, 0.6589706f, 0.6589706f);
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
	/// Shows the menu at x 789 and scale 1, then after 0.15 seconds menu1movment1is moves it to x
	/// 0.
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
		playbnis1.transform.localScale = new Vector3 (0.6816509f, 0.6589706f, 0.6589706f);
		StartCoroutine(menu1movment1is(0.15f));
	}
	/// <summary>
	/// Shows the menu at x 0 but scale 0, so it stays invisible until menu1movment1is sets scale 1
	/// after 0.01 seconds.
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
		playbnis1.transform.localScale = new Vector3 (0.6816509f, 0.6589706f, 0.6589706f);
		StartCoroutine(menu1movment1is(0.01f));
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
			playbnis1.transform.localScale = new Vector3 (0.6816509f, 0.6589706f, 0.6589706f);
			menuitems.transform.localPosition = new Vector3 (0, -0.00001525879f, 0);
			menuitems.transform.localScale = new Vector3 (1, 1, 1);
			thishurdal = false;

		}
	}
	/// <summary>
	/// Each link handler hands a fixed store address to Application.OpenURL.
	/// </summary>
	public void btnrate(){
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.towcars");
	}
	public void moregame(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio+Apps");
	}
	public void drdriving(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.drdrivingjeepparkingmania");
	}
	public void vanparking(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.realminibusdrive");
	}
	public void speedbraker(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.speedbreakercardrive");
	}
}
