/*
 * Runs an arrival sequence when the player-tagged collider enters this trigger, choosing the steps
 * by the saved "levelConditions" integer. Level 1 freezes the player and goes straight to the
 * completion chain. Levels 2 to 10 first stage a cutscene: they pose a shared animation object,
 * show a dummy vehicle, hide the camera and pause audio, then start a named coroutine after 2.2
 * seconds. Levels 2 and 3 end in the completion dialog, level 3 by way of a rating dialog whose
 * two buttons resume the chain. Levels 4 to 10 undo the cutscene and move a follow-up trigger so
 * play continues. State shared with the rest of the game is mostly read and written on the
 * component of the object named "gamecontroller", looked up by name on each use.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class triggringcollision1 : MonoBehaviour
{
	Renderer rend;
	/// <summary>
	/// Rating dialog, shown by levelcompletdelly3 for level 3 and hidden again by
	/// levelcompletdelly, which both of its buttons start.
	/// </summary>
	public GameObject rateusdilogis;
	/// <summary>
	/// Copy of the controller's levelcompltchk taken once in Start. Being a bool, it does not
	/// follow later changes, so entries react only if the flag was already true when this object
	/// started.
	/// </summary>
	bool levelcompletis;
	public bool hitAllPoints;
	public GameObject Slidercontrol;
	float timeduration;
	public GameObject[] parkingarry;
	/// <summary>
	/// Reset to zero and hidden, together with its container and fill area, whenever any collider
	/// leaves the trigger.
	/// </summary>
	public Slider sliderBarcntrl;
	public GameObject fillarea;
	int scorepoint = 5;
	float timedurationIs;
	public float increaseFillArea = 0.5f;
	bool leveladd;
	/// <summary>
	/// Dummy vehicles indexed by GameManager.instance.carsno. It needs an entry for every car index
	/// in use, or entering on levels 2 to 10 throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] dummyvanis;

	int currentSCore;
	bool levelcompltwill;
	/// <summary>
	/// Level number read from "levelConditions" in Start and used only to build the star key.
	/// OnTriggerEnter reads the preference afresh on each entry instead.
	/// </summary>
	int levelindexs;
	/// <summary>
	/// Single follow-up trigger reused by levels 4 to 10. Each mid-level coroutine moves it to a
	/// level-specific position and activates it.
	/// </summary>
	public GameObject trigringobj2postn;
	public GameObject trigringobjthird3;
	public GameObject trigringobjforth4;
	public GameObject trigringobjfifth5;

	/// <summary>
	/// Cutscene root, posed per level on entry. The four children below are toggled as a set, and
	/// the mid-level coroutines switch all four off afterwards.
	/// </summary>
	public GameObject animatnobject;
	public GameObject animforwdM;
	public GameObject animforwdF;
	public GameObject animbackwrdM;
	public GameObject animbackwrdF;
	
	// Use this for initialization
	void Start ()
	{
		leveladd = true;
		rend = GetComponent<Renderer>();
		// Every delay in this class uses WaitForSeconds, which runs on scaled time and would never
		// finish at a time scale of zero.
		Time.timeScale=1;
		levelindexs= PlayerPrefs.GetInt("levelConditions");
		levelcompltwill=false;
		sliderBarcntrl.enabled=false;
		Slidercontrol.SetActive(false);
		
		// Throws NullReferenceException if no active object named "gamecontroller" with a
		// gamecntroler component exists when Start runs.
		levelcompletis = GameObject.Find("gamecontroller").GetComponent<gamecntroler>().levelcompltchk;
	}
	void update(){
} 
	/// <summary>
	/// Fires for any collider, but only one tagged "Player" passes, and only while the cached
	/// levelcompletis is true. The ten checks are separate ifs that each re-read the preference, so
	/// a value outside 1 to 10 does nothing. Nothing in this class clears levelcompletis, so a
	/// later entry by the player runs its branch again.
	/// </summary>
	void OnTriggerEnter(Collider  coldr)
	{

		Debug.Log("not enter here");
		if(coldr.gameObject.tag=="Player"&& levelcompletis)
		{
				// Level 1 skips the cutscene. It freezes the player's body, clears the
				// controller's timeoverchk and starts the completion chain after 0.3 s.
				if(PlayerPrefs.GetInt("levelConditions")==1)
				{
				 GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;

					Debug.Log("not 332 enter here");
					GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().timeoverchk = false;

			// String-named coroutine: Unity looks the name up when starting it, so renaming the
			// method stops this call from starting anything.
			StartCoroutine("levelcompletdelly",0.3f);
				}

				// Level 2 poses the cutscene, then after 2.2 s runs the same completion chain as
				// level 1. The dialog therefore opens about 2.6 s after entry (2.2 + 0.4).
				if(PlayerPrefs.GetInt("levelConditions")==2)
				{
					animatnobject.transform.position = new Vector3(-39.39f,-32.7f,313.9f);
					animatnobject.transform.rotation = Quaternion.Euler(0,0,0);


					// carsno picks which dummy appears. The level 4 to 10 coroutines read it again
					// to hide that dummy, so it must not change during the 2.2 s wait.
					dummyvanis[GameManager.instance.carsno].SetActive(true);


					// Moves the controller's trigger object to a fixed position and scales objects
					// down before the camera goes off. The player body is made kinematic so
					// physics does not move it during the cutscene.
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
					GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

					GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
					// AudioListener.pause is global, so all scene audio stays muted until a later
					// coroutine clears it.
					AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(false);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcompletdelly",2.2f);
				}
				// Level 3 poses the backward clip and, after 2.2 s, shows the rating dialog
				// instead of completing. Camera and audio stay off until ratbtnNO or rateusbtn
				// starts the completion chain.
				if(PlayerPrefs.GetInt("levelConditions")==3)
				{
				animatnobject.transform.position = new Vector3(-2.75f,-31.35f,41.24f);
				animatnobject.transform.rotation = Quaternion.Euler(0,90,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);

					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
				AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(false);
					animforwdF.SetActive(false);
					animbackwrdM.SetActive(true);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcompletdelly3",2.2f);
				}
				// Levels 4 to 10 share one pattern: only the pose and the enabled clip set differ,
				// and a per-level coroutine restores play after 2.2 s. Of these levels, 5, 8 and
				// 10 also enable animforwdF.
				if(PlayerPrefs.GetInt("levelConditions")==4)
				{
					animatnobject.transform.position = new Vector3(80.09f,-28.23f,330.27f);
					animatnobject.transform.rotation = Quaternion.Euler(0,-14.881f,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
					GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

					GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;

					AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(false);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcompletdelly45",2.2f);
				}
				if(PlayerPrefs.GetInt("levelConditions")==5)
				{
					animatnobject.transform.position = new Vector3(383.14f,-23.67f,-142.05f);
					animatnobject.transform.rotation = Quaternion.Euler(0,180,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
				AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(true);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcomplet5thmidle",2.2f);
				}
				if(PlayerPrefs.GetInt("levelConditions")==6)
				{
					animatnobject.transform.position = new Vector3(-14.16f,-33.8f,-435.99f);
					animatnobject.transform.rotation = Quaternion.Euler(0,180,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);

					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
				AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(false);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcomplet6thmidle",2.2f);
				}
				if(PlayerPrefs.GetInt("levelConditions")==7)
				{
					animatnobject.transform.position = new Vector3(-255.64f,-33.43f,-85.64f);
					animatnobject.transform.rotation = Quaternion.Euler(0,-90,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
				AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(false);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcomplet7thmidle",2.2f);
				}
				if(PlayerPrefs.GetInt("levelConditions")==8)
				{
					animatnobject.transform.position = new Vector3(196.14f,-19.42f,-142.9438f);
					animatnobject.transform.rotation = Quaternion.Euler(0,180,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
				AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(true);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcomplet8thmidle",2.2f);
				}
				if(PlayerPrefs.GetInt("levelConditions")==9)
				{
					animatnobject.transform.position = new Vector3(506.0338f,-22.15f,-0.63f);
					animatnobject.transform.rotation = Quaternion.Euler(0,90,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
				AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(false);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcomplet9thmidle",2.2f);
				}
				if(PlayerPrefs.GetInt("levelConditions")==10)
				{
					animatnobject.transform.position = new Vector3(-255.59f,-33.44f,-84.9f);
					animatnobject.transform.rotation = Quaternion.Euler(0,-90,0);
					dummyvanis[GameManager.instance.carsno].SetActive(true);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().trigringobj.transform.position= new Vector3(440.94f,-28.3f,600.37f);
					GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (false);

				GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
				AudioListener.pause=true;
					animatnobject.SetActive(true);
					animforwdM.SetActive(true);
					animforwdF.SetActive(true);
					animbackwrdM.SetActive(false);
					animbackwrdF.SetActive(false);
					StartCoroutine("levelcomplet10thmidle",2.2f);
				}
			}

		}
	/// <summary>
	/// Decline button of the rating dialog. The completion dialog opens about 0.6 s later (0.2 +
	/// 0.4).
	/// </summary>
	public void ratbtnNO()
	{
		StartCoroutine("levelcompletdelly",0.2f);
	}
	public void rateusbtn()
	{
		// Opens an external store page, then continues the completion chain, so the dialog appears
		// about 0.65 s later (0.25 + 0.4).
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.realminibusdrive");
		StartCoroutine("levelcompletdelly",0.25f);
	}
	/// <summary>
	/// Runs for any collider leaving, with no tag check, so any other object passing through also
	/// resets and hides the slider.
	/// </summary>
	void OnTriggerExit(Collider  coldr)
	{
		sliderBarcntrl.value=0;
		Slidercontrol.SetActive(false);
		fillarea.SetActive(false);
	}
	/// <summary>
	/// The order matters. First the dialog is hidden and the camera, player and audio are
	/// restored. ScaleChangetoZero and hiding the animation follow. The completion dialog opens
	/// 0.4 s after that, for a total of about 0.7 s from a level 1 arrival (0.3 + 0.4).
	/// </summary>
	IEnumerator levelcompletdelly(float duration)
	{
		// Unlike the mid-level coroutines, this one neither clears isKinematic nor hides the dummy
		// vehicle, so the player body stays frozen behind the completion dialog.
		yield return new WaitForSeconds(duration);
		rateusdilogis.SetActive(false);
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.SetActive (true);
		AudioListener.pause=false;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().ScaleChangetoZero();

		animatnobject.SetActive(false);
		StartCoroutine("levelcompletdialog",0.4f);

		}
	/// <summary>
	/// Opens the controller's completion dialog, sets levelscompletlist and calls Endfuntion before
	/// saving the timeManager star count.
	/// </summary>
	IEnumerator levelcompletdialog(float duration)
	{
		yield return new WaitForSeconds(duration);
		// The star key is built from levelindexs as read in Start; for example, level 3 writes
		// "star3". SetInt overwrites any earlier rating stored for that level.
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().levlecompletedialog.SetActive(true);
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().levelscompletlist=true;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().Endfuntion ();
		// The level's star rating, shown by the level select.
		PlayerPrefs.SetInt("star"+levelindexs, GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().timemangerobj.GetComponent<timeManager>().star);
		
	}
	IEnumerator levelcompletdelly1(float duration)
	{
		yield return new WaitForSeconds(duration);
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().levleallgamecomplet.SetActive(true);
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().levelscompletlist=true;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().gameoverchk=false;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().levelcompltchk=false;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().timeoverchk=false;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().pausechk=false;

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler>().Endfuntion ();

	}


	/// <summary>
	/// Only shows the rating dialog. The cutscene stays up and the player frozen until one of the
	/// dialog's buttons starts levelcompletdelly.
	/// </summary>
	IEnumerator levelcompletdelly3(float duration)
	{
		yield return new WaitForSeconds(duration);
		rateusdilogis.SetActive(true);
	}

	/// <summary>
	/// Undoes the level 4 cutscene. It hides the dummy at the current carsno, calls
	/// ScaleChangetoOne, and re-enables the camera and physics. It then moves and activates the
	/// follow-up trigger and unpauses audio.
	/// </summary>
	IEnumerator levelcompletdelly45(float duration)
	{
		yield return new WaitForSeconds(duration);

		dummyvanis[GameManager.instance.carsno].SetActive(false);

		GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoOne();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		// The mid-level coroutines differ from one another only in this position.
		trigringobj2postn.transform.position= new Vector3(505.82f,-22.43f,-3.05f);
		trigringobj2postn.SetActive(true);
		AudioListener.pause=false;


		// All four clip children are switched off so the next cutscene enables its own set from a
		// known state.
		animatnobject.SetActive(false);
		animforwdM.SetActive(false);
		animforwdF.SetActive(false);
		animbackwrdM.SetActive(false);
		animbackwrdF.SetActive(false);
		
	}

	/// <summary>
	/// Level 5 counterpart of levelcompletdelly45; only the follow-up trigger position differs.
	/// </summary>
	IEnumerator levelcomplet5thmidle(float duration)
	{
		yield return new WaitForSeconds(duration);
		
		dummyvanis[GameManager.instance.carsno].SetActive(false);
		
		GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoOne();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		trigringobj2postn.transform.position= new Vector3(243.9f,-36.62f,-434.8f);
		trigringobj2postn.SetActive(true);
		AudioListener.pause=false;

		
		animatnobject.SetActive(false);
		animforwdM.SetActive(false);
		animforwdF.SetActive(false);
		animbackwrdM.SetActive(false);
		animbackwrdF.SetActive(false);
		
	}
	/// <summary>
	/// Level 6 counterpart of levelcompletdelly45; only the follow-up trigger position differs.
	/// </summary>
	IEnumerator levelcomplet6thmidle(float duration)
	{
		yield return new WaitForSeconds(duration);
		
		dummyvanis[GameManager.instance.carsno].SetActive(false);
		
		GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoOne();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		trigringobj2postn.transform.position= new Vector3(-176.73f,-33.79f,-156.51f);
		trigringobj2postn.SetActive(true);
		AudioListener.pause=false;

		animatnobject.SetActive(false);
		animforwdM.SetActive(false);
		animforwdF.SetActive(false);
		animbackwrdM.SetActive(false);
		animbackwrdF.SetActive(false);

	}

	/// <summary>
	/// Level 7 counterpart of levelcompletdelly45; only the follow-up trigger position differs.
	/// </summary>
	IEnumerator levelcomplet7thmidle(float duration)
	{
		yield return new WaitForSeconds(duration);

		dummyvanis[GameManager.instance.carsno].SetActive(false);
		
		GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoOne();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		trigringobj2postn.transform.position= new Vector3(-255.59f,-34.08f,87.81f);
		trigringobj2postn.SetActive(true);
		AudioListener.pause=false;
		
		animatnobject.SetActive(false);
		animforwdM.SetActive(false);
		animforwdF.SetActive(false);
		animbackwrdM.SetActive(false);
		animbackwrdF.SetActive(false);
	}

	/// <summary>
	/// Level 8 counterpart of levelcompletdelly45; only the follow-up trigger position differs.
	/// </summary>
	IEnumerator levelcomplet8thmidle(float duration)
	{
		yield return new WaitForSeconds(duration);

		dummyvanis[GameManager.instance.carsno].SetActive(false);
		
		GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoOne();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		trigringobj2postn.transform.position= new Vector3(12.2f,-27.97f,175.92f);
		trigringobj2postn.SetActive(true);
		AudioListener.pause=false;

		animatnobject.SetActive(false);
		animforwdM.SetActive(false);
		animforwdF.SetActive(false);
		animbackwrdM.SetActive(false);
		animbackwrdF.SetActive(false);
	}

	/// <summary>
	/// Level 9 counterpart of levelcompletdelly45; only the follow-up trigger position differs.
	/// </summary>
	IEnumerator levelcomplet9thmidle(float duration)
	{
		yield return new WaitForSeconds(duration);

		dummyvanis[GameManager.instance.carsno].SetActive(false);
		
		GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoOne();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		trigringobj2postn.transform.position= new Vector3(381.05f,-23.92f,-142.27f);
		trigringobj2postn.SetActive(true);
		AudioListener.pause=false;
		
		animatnobject.SetActive(false);
		animforwdM.SetActive(false);
		animforwdF.SetActive(false);
		animbackwrdM.SetActive(false);
		animbackwrdF.SetActive(false);
	}
	/// <summary>
	/// Level 10 counterpart of levelcompletdelly45; only the follow-up trigger position differs.
	/// </summary>
	IEnumerator levelcomplet10thmidle(float duration)
	{
		yield return new WaitForSeconds(duration);

		dummyvanis[GameManager.instance.carsno].SetActive(false);
		
		GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoOne();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().rccmaincamera.SetActive (true);

		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		trigringobj2postn.transform.position= new Vector3(-255.59f,-34.08f,90.67f);
		trigringobj2postn.SetActive(true);
		AudioListener.pause=false;
		
		animatnobject.SetActive(false);
		animforwdM.SetActive(false);
		animforwdF.SetActive(false);
		animbackwrdM.SetActive(false);
		animbackwrdF.SetActive(false);
	}
}
