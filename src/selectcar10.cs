/*
 * Runs a car-selection screen: it loads the coin balance from PlayerPrefs, seeds every unlock flag
 * to 0 on first run, and lets the player step between car models with next, back and backxxx while
 * the stat sliders and lock panel follow the current carIndex. adbutton buys the current car with
 * coins, writing its unlock flag and GameManager.instance.carsno, and adButton1 grants 500 coins
 * after a network probe. The coin field and the "coin" PlayerPrefs key hold the same balance and
 * are written together, and Update redraws the balance each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class selectcar10 : MonoBehaviour {

	/// <summary>
	/// Unlock flag keys: PERMENANT_VAR stores 0 (locked) and a purchase in adbutton stores 1
	/// (owned); the first car has no key and is always free.
	/// </summary>
	private const string CAR2_UNLOCKED = "CAR2_a";
	private const string CAR3_UNLOCKED = "CAR3_1";
	private const string CAR4_UNLOCKED = "CAR4_12";
	private const string CAR5_UNLOCKED = "CAR4_123";
	private const string CAR6_UNLOCKED = "CAR4_1234";
	private const string CAR7_UNLOCKED = "CAR4_12345";
	private const string CAR8_UNLOCKED = "CAR4_123456";
	private const string CAR9_UNLOCKED = "CAR4_3456";
	private const string CAR10_UNLOCKED = "CAR4_13456";
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so ONCE reads 0 only before PERMENANT_VAR
	/// has written 100.
	/// </summary>
	private const string ONCE = "ONCE";

	public GameObject splashobj;
	public GameObject needcoins;
	public Text Price;

	public Renderer[] CarRend, CarRend2;
	public int[] color;
	public static int transitionFlag = 0;

	public GameObject lock_main,select1, next1, back1,adbutt;
	public GameObject[] carmodel,carmodel2;
	public GameObject camera;
	public Text coins;

	/// <summary>
	/// carIndex is the 0-based car on screen (0 is the free car); forwardCount is raised only when
	/// next reaches index 1 and gates the decrement in backxxx.
	/// </summary>
	private int coin, carIndex, forwardCount;
	public GameObject unlockimg1,adimage ;
	public Slider speed1, stering1, break1is;



	// Initialization

	void Start()
	{
		
		AdsManager.Instance.hideBanner ();
		// A missing "coin" key reads as 0, so a new player starts with no coins.
		coin = PlayerPrefs.GetInt ("coin");
		coins.text = "" + coin;
		GameManager.instance.carsno = 0;

		// Seeding runs only on first launch; running it again would reset every bought car to
		// locked.
		if (PlayerPrefs.GetInt(ONCE) == 0)
		{
			PERMENANT_VAR();
		}

		unlockimg1.SetActive(false);
		back1.SetActive (false);
		// Resets to the first car; these slider values match the ones back() sets for index 0.
		carIndex = 0;
		forwardCount = 0;
		transitionFlag = 0;
		lock_main.SetActive (false);
		adbutt.SetActive (false);
		speed1.value = 30;
		stering1.value = 30;
		break1is.value = 35;
		select1.SetActive (true);
	}


	public void adButton1()
	{
		// The coin grant happens inside the coroutine after the web request finishes, not in this
		// call.
		StartCoroutine(HasConnection());
	}

	void here()
	{
		adbutt.SetActive(false);
	}

	public void giveReward()
	{
		// Grants 500 coins only when the Advertisement API reports an ad ready; otherwise nothing
		// changes.
		if (Advertisement.IsReady ()) {
			coin = coin + 500;
			PlayerPrefs.SetInt ("coin", coin);
		}
	}


	IEnumerator needcoin(float duration)
	{
		yield return new WaitForSeconds(duration);
		needcoins.SetActive (false);
	}


	IEnumerator HasConnection() {
		// Any response body counts as being online; a failed or empty download falls through to
		// adNotReady.
		WWW www = new WWW ("http://www.google.com");
		yield return www;
		// After yield return www the request is finished, so the zero-byte and else branches both
		// show the not-ready image.
		if (www.isDone && www.bytesDownloaded > 0) {

			coin = coin + 500;
			PlayerPrefs.SetInt ("coin", coin);
		} else if (www.isDone && www.bytesDownloaded == 0) {
			print ("no connection");
			adNotReady ();
		}
		else {
			adNotReady ();
		}
	}


	void adNotReady()
	{
		adimage.SetActive (true);
		// Invoke finds the method by its name, so renaming wait stops the image from being hidden
		// after 5 seconds.
		Invoke("wait",5f);
	}


	void PERMENANT_VAR()
	{
			PlayerPrefs.SetInt (ONCE, 100);
			PlayerPrefs.SetInt (CAR2_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR3_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR4_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR5_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR6_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR7_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR8_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR9_UNLOCKED, 0);
			PlayerPrefs.SetInt (CAR10_UNLOCKED, 0);
		
	}


	void Update(){
		
		// Redrawing every frame lets reward and purchase changes to coin show without any extra UI
		// call.
		coins.text = "" + coin;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}


	public void wait()
	{
		adimage.SetActive (false);
	}

	void play_ad()
	{
		adimage.SetActive(false);
			lock_main.SetActive (false);
			adbutt.SetActive (false);
			select1.SetActive (true);
	}


	void after_ad()
	{
		
	}

	void error_msg()
	{
	}


	/// <summary>
	/// Buys the car at carIndex for a fixed price: 1 costs 1000, 2 costs 2000, 3 costs 5000, 4
	/// costs 7000, 5 costs 10000, 6 costs 12000, 7 costs 15000, 8 costs 20000, 9 costs 25000. For
	/// example, coin 1500 at index 1 becomes 500, CAR2 becomes 1, carsno becomes 1 and play_ad
	/// hides the lock; with coin 800 the needcoins panel shows for 2 seconds instead.
	/// </summary>
	public void adbutton()
	{
		adimage.SetActive(false);

		if (carIndex == 1) {
			if (PlayerPrefs.GetInt (CAR2_UNLOCKED) != 1) {

				// The check reads the saved balance while the subtraction uses the field; they
				// agree because every write updates both together.
				if (PlayerPrefs.GetInt ("coin") >= 1000) {
					unlockimg1.SetActive (false);
					coin = coin - 1000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR2_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					// The string form needs the exact method name needcoin, which hides the panel
					// after the 2-second delay.
					StartCoroutine ("needcoin", 2f);
				}
			} 
				 
		}
		 else if (carIndex == 2) {
			if (PlayerPrefs.GetInt (CAR3_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 2000) {
					unlockimg1.SetActive (false);
					coin = coin - 2000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR3_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			} 
			else {
				// error_msg has an empty body, so choosing an already owned car does nothing.
				error_msg ();
			}
		
		} else if (carIndex == 3) {
			if (PlayerPrefs.GetInt (CAR4_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 5000) {
					unlockimg1.SetActive (false);
					coin = coin - 5000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR4_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			} 
			else {
				error_msg ();
			}
		} else if (carIndex == 4) {
			if (PlayerPrefs.GetInt (CAR5_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 7000) {
					unlockimg1.SetActive (false);
					coin = coin - 7000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR5_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			} 
			else {
				// Unlike the other branches, this shows needcoins with no timer, so it stays
				// visible until something else hides it.
				needcoins.SetActive (true);
			}
		
		} else if (carIndex == 5) {
			if (PlayerPrefs.GetInt (CAR6_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 10000) {
					unlockimg1.SetActive (false);
					coin = coin - 10000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR6_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			}
		
		}

		else if (carIndex == 6) {
			if (PlayerPrefs.GetInt (CAR7_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 12000) {
					unlockimg1.SetActive (false);
					coin = coin - 12000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR7_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			}

		}
		else if (carIndex == 7) {
			if (PlayerPrefs.GetInt (CAR8_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 15000) {
					unlockimg1.SetActive (false);
					coin = coin - 15000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR8_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			}
		}
		else if (carIndex == 8) {
			if (PlayerPrefs.GetInt (CAR9_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 20000) {
					unlockimg1.SetActive (false);
					coin = coin - 20000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR9_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			} 
		}
		else if (carIndex == 9) {
			if (PlayerPrefs.GetInt (CAR10_UNLOCKED) != 1) {
				if (PlayerPrefs.GetInt ("coin") >= 25000) {
					unlockimg1.SetActive (false);
					coin = coin - 25000;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt (CAR10_UNLOCKED, 1);
					GameManager.instance.carsno = carIndex;
					play_ad ();
				} else {
					needcoins.SetActive (true);
					StartCoroutine ("needcoin", 2f);
				}
			}
		}
	}

	public void backlevel()
	{
		// Loads by build index, so it depends on the scene order in the build settings.
		Application.LoadLevel (0);
	}

	public void nextlevel(int sceneindex)
	{ 	
		// The next scene comes from GameManager.instance.Scene, not from sceneindex: 0 loads build
		// index 3, 1 loads build index 4, and any other value loads nothing.
		if(GameManager.instance.Scene==0)
		{ 
			Application.LoadLevel (3);
		}
		else if(GameManager.instance.Scene==1)
		{
			splashobj.SetActive (true);
			Application.LoadLevel (4);
			splashobj.SetActive (true);
        }
	}


	/// <summary>
	/// Shows the lock overlay and the buy button without hiding select1.
	/// </summary>
	void lock_show(){
		lock_main.SetActive (true);
		adbutt.SetActive (true);
	}

	void unlock_show(){
		lock_main.SetActive (false);
		adbutt.SetActive (false);
		select1.SetActive (true);
	}


	/// <summary>
	/// Increments carIndex first and then sets up the matching car; only indices 1 and 2 have
	/// cases, each enabling one entry of the three-element model arrays. At index 2 next1 is
	/// hidden, so the screen offers no step past the third car.
	/// </summary>
	public void next()
	{

		adimage.SetActive(false);
		carIndex++;
		if (carIndex == 1) {

			carmodel [0].SetActive (false);
			carmodel [1].SetActive (true);
			carmodel [2].SetActive (false);

			carmodel2 [0].SetActive (false);
			carmodel2 [1].SetActive (true);
			carmodel2 [2].SetActive (false);

			GameManager.instance.carsno = carIndex;
			// A value of 0 means still locked: the price and buy button are shown and the slider
			// values show that car's stats.
			if (PlayerPrefs.GetInt (CAR2_UNLOCKED) == 0) {
				unlockimg1.SetActive (true);
				Price.text = "" + 1000;
				lock_show ();
			} else {
				unlockimg1.SetActive (false);
				unlock_show ();
			}

			speed1.value = 50;
			stering1.value = 55;
			break1is.value = 50;
			forwardCount++;
			back1.SetActive (true);

		} else if (carIndex == 2) {

			carmodel [0].SetActive (false);
			carmodel [1].SetActive (false);
			carmodel [2].SetActive (true);

			carmodel2 [0].SetActive (false);
			carmodel2 [1].SetActive (false);
			carmodel2 [2].SetActive (true);
			GameManager.instance.carsno = carIndex;
			if (PlayerPrefs.GetInt (CAR3_UNLOCKED) == 0) {
				unlockimg1.SetActive (true);
				Price.text = "" + 2000;
				lock_show ();
			} else {
				unlockimg1.SetActive (false);
				GameManager.instance.carsno = carIndex;
				unlock_show ();
			
			}

			speed1.value = 70;
			stering1.value = 60;
			break1is.value = 65;
			next1.SetActive (false);
			back1.SetActive (true);

		}
	}


	/// <summary>
	/// Changes buttons and lowers carIndex when forwardCount is non-zero, but does not swap models
	/// or sliders. For example, carIndex 2 with forwardCount 1 shows next1 and leaves carIndex at
	/// 1.
	/// </summary>
	public void backxxx()
	{
		if (carIndex == 2) {
			if (PlayerPrefs.GetInt (CAR2_UNLOCKED) == 1) {
				lock_show ();
			}
			next1.SetActive (true);
		} else if (carIndex == 1) {
			back1.SetActive (false);
			next1.SetActive (true);
		}

		if (forwardCount == 2) {
			next1.SetActive (true);
		}

		if (forwardCount != 0) {
			carIndex--;
			if (carIndex == 0) {
				lock_main.SetActive (false);
				select1.SetActive (true);
				adbutt.SetActive (false);
			}
		}
	}



	/// <summary>
	/// Reverses next: decrements carIndex, then redraws index 1 or 0; index 0 always shows as
	/// unlocked with stats 30/30/35.
	/// </summary>
	public void back()
	{
		adimage.SetActive(false);
		carIndex--;
		if (carIndex == 1) {

			carmodel [0].SetActive (false);
			carmodel [1].SetActive (true);
			carmodel [2].SetActive (false);

			carmodel2 [0].SetActive (false);
			carmodel2 [1].SetActive (true);
			carmodel2 [2].SetActive (false);
			if (PlayerPrefs.GetInt (CAR2_UNLOCKED) == 0) {
				unlockimg1.SetActive (true);
				Price.text = "" + 1000;
				lock_show ();
			} else {
				// When car 2 is still locked, carsno is not changed here and keeps its previous
				// value.
				GameManager.instance.carsno = carIndex;
				unlockimg1.SetActive (false);
				unlock_show ();
			}
			speed1.value = 50;
			stering1.value = 55;
			break1is.value = 50;
			next1.SetActive (true);
			back1.SetActive (true);


		} else if (carIndex == 0) {
			
			carmodel [0].SetActive (true);
			carmodel [1].SetActive (false);
			carmodel [2].SetActive (false);

			carmodel2 [0].SetActive (true);
			carmodel2 [1].SetActive (false);
			carmodel2 [2].SetActive (false);
			GameManager.instance.carsno = carIndex;
			unlockimg1.SetActive (false);
			unlock_show ();
			speed1.value = 30;
			stering1.value = 30;
			break1is.value = 35;
			next1.SetActive (true);
			back1.SetActive (false);

		}
	}



}
