/*
 * Level-select screen: reads saved stars and coins from PlayerPrefs, lights each level's star
 * icons, and opens a level only if it is within the saved "Level" progress. Opening one clears
 * loadingrot223, which makes Update show the loading view each frame and start nextmovment1. That
 * coroutine loads scene 4 after the wait, and LoadingController later hides the loading items and
 * sets the flag back. Coins grow by 500 through adButton1 or a successful connection check, and
 * are saved straight away.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class levelSelectionis : MonoBehaviour {

	public int sceneindex = 4;

	/// <summary>
	/// Stars earned for levels one to ten, each expected in 0..3; any other value shows no stars.
	/// </summary>
	private int star1;
	private int star2;
	private int star3;
	private int star4;
	private int star5;
	private int star6;
	private int star7;
	private int star8;
	private int star9;
	private int star10;
	public int coin;

	int i;

	public GameObject adimage;

	public Text coins;
	public GameObject stars;
	public GameObject[] levelstar1;
	public GameObject[] levelstar2;
	public GameObject[] levelstar3;
	public GameObject[] levelstar4;
	public GameObject[] levelstar5;
	public GameObject[] levelstar6;
	public GameObject[] levelstar7;
	public GameObject[] levelstar8;
	public GameObject[] levelstar9;
	public GameObject[] levelstar10;
	public int totalLevels;
	int unlockedLevels;



	public GameObject rotate1;
	public GameObject rotate2;


	public GameObject loadinitems;
	public GameObject camer1;
	public GameObject firstlevelpage;
	Vector3 postn1;

	/// <summary>
	/// While true the screen is idle; OpenLevel sets it false to start the loading sequence, and
	/// LoadingController restores it.
	/// </summary>
	bool loadingrot223=true;
	int lvlno;
	public GameObject[] levels;
	public GameObject[] locksimg;
	public int selectedlevels;


	// Use this for initialization
	void Start () {
	
		AdsManager.Instance.showBanner();

		// Each read value is written back, so a key missing on first run is stored as 0.
		star1 = PlayerPrefs.GetInt ("star1");
		PlayerPrefs.SetInt ("star1", star1);
		star2 = PlayerPrefs.GetInt ("star2");
		PlayerPrefs.SetInt ("star2", star2);
		star3 = PlayerPrefs.GetInt ("star3");
		PlayerPrefs.SetInt ("star3", star3);
		star4 = PlayerPrefs.GetInt ("star4");
		PlayerPrefs.SetInt ("star4", star4);
		star5 = PlayerPrefs.GetInt ("star5");
		PlayerPrefs.SetInt ("star5", star5);
		star6 = PlayerPrefs.GetInt ("star6");
		PlayerPrefs.SetInt ("star6", star6);
		star7 = PlayerPrefs.GetInt ("star7");
		PlayerPrefs.SetInt ("star7", star7);
		star8 = PlayerPrefs.GetInt ("star8");
		PlayerPrefs.SetInt ("star8", star8);
		star9 = PlayerPrefs.GetInt ("star9");
		PlayerPrefs.SetInt ("star9", star9);
		star10 = PlayerPrefs.GetInt ("star10");
		PlayerPrefs.SetInt ("star10", star10);

		coin = PlayerPrefs.GetInt ("coin");
		
		// For a value n in 1..3 the first n icons are switched on; for example star1 == 2
		// activates levelstar1[0] and [1], leaving [2] as it is.
		if (star1 == 1) {
			levelstar1[0].SetActive(true);
		} else if (star1 == 2) {
			levelstar1[0].SetActive(true);
			levelstar1[1].SetActive(true);
		} else if (star1 == 3) {
			levelstar1[2].SetActive(true);
			levelstar1[1].SetActive(true);
			levelstar1[0].SetActive(true);
		}
			if (star2 == 1) {
			levelstar2[0].SetActive(true);
		} else if (star2 == 2) {
			levelstar2[0].SetActive(true);
			levelstar2[1].SetActive(true);
		} else if (star2 == 3) {
			levelstar2[2].SetActive(true);
			levelstar2[1].SetActive(true);
			levelstar2[0].SetActive(true);
		}
		if (star3 == 1) {
			levelstar3[0].SetActive(true);
		} else if (star3 == 2) {
			levelstar3[0].SetActive(true);
			levelstar3[1].SetActive(true);
		} else if (star3 == 3) {
			levelstar3[2].SetActive(true);
			levelstar3[1].SetActive(true);
			levelstar3[0].SetActive(true);
		}

		if (star4 == 1) {
			levelstar4[0].SetActive(true);
		} else if (star4 == 2) {
			levelstar4[0].SetActive(true);
			levelstar4[1].SetActive(true);
		} else if (star4 == 3) {
			levelstar4[2].SetActive(true);
			levelstar4[1].SetActive(true);
			levelstar4[0].SetActive(true);
		}

		if (star5 == 1) {
			levelstar5[0].SetActive(true);
		} else if (star5 == 2) {
			levelstar5[0].SetActive(true);
			levelstar5[1].SetActive(true);
		} else if (star5 == 3) {
			levelstar5[2].SetActive(true);
			levelstar5[1].SetActive(true);
			levelstar5[0].SetActive(true);
		}
		
		if (star6 == 1) {
			levelstar6[0].SetActive(true);
		} else if (star6 == 2) {
			levelstar6[0].SetActive(true);
			levelstar6[1].SetActive(true);
		} else if (star6 == 3) {
			levelstar6[2].SetActive(true);
			levelstar6[1].SetActive(true);
			levelstar6[0].SetActive(true);
		}
		

		if (star7 == 1) {
			levelstar7[0].SetActive(true);
		} else if (star7 == 2) {
			levelstar7[0].SetActive(true);
			levelstar7[1].SetActive(true);
		} else if (star7 == 3) {
			levelstar7[2].SetActive(true);
			levelstar7[1].SetActive(true);
			levelstar7[0].SetActive(true);
		}
		
		if (star8 == 1) {
			levelstar8[0].SetActive(true);
		} else if (star8 == 2) {
			levelstar8[0].SetActive(true);
			levelstar8[1].SetActive(true);
		} else if (star8 == 3) {
			levelstar8[2].SetActive(true);
			levelstar8[1].SetActive(true);
			levelstar8[0].SetActive(true);
		}

		if (star9 == 1) {
			levelstar9[0].SetActive(true);
		} else if (star9 == 2) {
			levelstar9[0].SetActive(true);
			levelstar9[1].SetActive(true);
		} else if (star9 == 3) {
			levelstar9[2].SetActive(true);
			levelstar9[1].SetActive(true);
			levelstar9[0].SetActive(true);
		}

		if (star10 == 1) {
			levelstar10[0].SetActive(true);
		} else if (star10 == 2) {
			levelstar10[0].SetActive(true);
			levelstar10[1].SetActive(true);
		} else if (star10 == 3) {
			levelstar10[2].SetActive(true);
			levelstar10[1].SetActive(true);
			levelstar10[0].SetActive(true);
		}

		loadingrot223 = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	// Refreshed every frame so changes from adButton1 or HasConnection appear without extra calls.
	coins.text = "" +coin;

		if (loadingrot223 == false) {
			
			stars.SetActive(false);
			// Scaling to zero hides the first page while keeping it active.
			firstlevelpage.transform.localScale = new Vector3(0,0,0);
			camer1.SetActive(true);
			loadinitems.SetActive(true);
			rotate1.transform.Rotate(0,0,50 * Time.deltaTime);
			rotate2.transform.Rotate(0,0,-50 * Time.deltaTime);
			postn1 = camer1.transform.position;
			// Runs on every frame while loadingrot223 stays false; the coroutine is started by
			// name, so renaming nextmovment1 needs this string changed too.
			StartCoroutine ("nextmovment1", 1.0f);
		}
	}

	public void OpenLevel(int level)
	{
		
		lvlno = level;

		// GetInt returns 0 when "Level" is unset, so then only level 0 passes; with "Level" = 3,
		// OpenLevel(4) does nothing.
		if (lvlno <= PlayerPrefs.GetInt("Level"))
		{
			AdsManager.Instance.ShowInterstitail();

			PlayerPrefs.SetInt("levelConditions",lvlno);
			
			// lvlno also indexes levels, so it must be below levels.Length.
			levels[lvlno].GetComponent<Button>().enabled=true;
			loadingrot223=false;
		}
		
	}

	IEnumerator nextmovment1(float waitTime) {
		
		yield return new WaitForSeconds (waitTime);
		

		loadinitems.SetActive(true);
		
		// Loads the scene at build index 4, then starts LoadingController by name to clear the
		// loading view after 10 seconds.
		Application.LoadLevel (4);
		loadinitems.SetActive(true);
		
		StartCoroutine ("LoadingController", 10f);
	}


	IEnumerator LoadingController(float waitTime) {
		
		yield return new WaitForSeconds (waitTime);

		loadinitems.SetActive(false);


		// Resetting the flag stops Update from repeating the loading steps.
		loadingrot223 = true;
	}





	/// <summary>
	/// Adds 500 coins and saves at once so the total survives a restart.
	/// </summary>
	public void adButton1()
	{

			coin += 500;	
			PlayerPrefs.SetInt ("coin",coin);

	}
	
		/// <summary>
		/// Counts as online when the request finishes with any bytes; then 500 coins are granted,
		/// otherwise the ad-not-ready image is shown.
		/// </summary>
		IEnumerator HasConnection() {
		
			WWW www = new WWW("http://www.google.com");
			yield return www;
			if (www.isDone && www.bytesDownloaded>0) 
			{
				
				coin += 500;	
				PlayerPrefs.SetInt ("coin",coin);
			}
			else if (www.isDone && www.bytesDownloaded==0)
			{
				adNotReady();
			}
			else
			{
				adNotReady();
			}
		}

		/// <summary>
		/// Shows the notice and hides it 5 seconds later through Invoke, which finds wait by its
		/// name.
		/// </summary>
		void adNotReady()
		{
			adimage.SetActive(true);
			Invoke("wait",5);
		}
		public void wait()
		{
			
			adimage.SetActive(false);
		}
	
}
