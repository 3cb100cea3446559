/*
 * Sets up and runs one driving level from saved player prefs. Start tints the car renderers and
 * reads the coin count and the level number. It picks the player car by
 * GameManager.instance.carsno, places it, turns on that level's objects and gives the star times
 * to timeManager. The level then either starts at once or freezes behind a dialogue until
 * DeactiveDialogueBox runs. The HUD follows the control scheme in
 * GameManager.instance.setingchose: ScaleChangetoOne shows the controls for it and
 * ScaleChangetoZero hides them. Pause, resume and dialogue dismissal move the level between frozen
 * and running states, kept in four status flags. The level buttons rewrite "levelConditions" and
 * load the build index held in sceneindex, or load the main menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamecntroler : MonoBehaviour
{
    /// <summary>
    /// Indexed by lvlno - 1. Start shows an entry in the race scene for every level except 2, and
    /// DeactiveDialogueBox hides it.
    /// </summary>
    public GameObject[] dialogue_box;
    /// <summary>
    /// Turned on just before each scene load in next_level, skip_level and replay_game.
    /// </summary>
    public GameObject splashobj;

    /// <summary>
    /// Start turns this on in the race scene (Scene 0) for every level.
    /// </summary>
    public GameObject collisiontext; 
    /// <summary>
    /// steerslider and gasslider form the control layout for scheme 0. They are hidden in schemes 1
    /// and 2.
    /// </summary>
    public GameObject steerslider;
    public GameObject gasslider;

    //Camera
    public GameObject camslider;
    public GameObject[] innerCamera;
    /// <summary>
    /// Flipped by camera(). While true, camobjis is shown and camslider is hidden.
    /// </summary>
    public bool cam = true;

    public bool park = true;

    /// <summary>
    /// steer and gascontrols are set back to 0 by the pointer-up handlers steerpointerup and
    /// gaspointerup.
    /// </summary>
    public Slider steer;
    public Slider gascontrols;
    /// <summary>
    /// heightcam sets this to heightcamera.value times 5 and reads it back at once.
    /// </summary>
    float h;
    float d;
    /// <summary>
    /// Read by heightcam, which turns its value into the follow camera's height and distance.
    /// </summary>
    public Slider heightcamera;

    //Change Car color when menu is activated
    public Renderer[] CarRend;

    public Text coins;
    /// <summary>
    /// Loaded from the "coin" pref in Start and shown in coins. It is not written back to prefs
    /// here.
    /// </summary>
    public int coin;

    /// <summary>
    /// Set in Start from Mainplayer. Every later method uses it, so none of them should run before
    /// Start.
    /// </summary>
    public GameObject Main_player;

    /// <summary>
    /// Indexed by GameManager.instance.carsno, the same index used for arrowsarray.
    /// </summary>
    public GameObject[] Mainplayer;

    /// <summary>
    /// Start uses Car[lvlno - 1] as the target for the radar arrow.
    /// </summary>
    public GameObject[] Car; // Stuntcars which are used in level 1,2,3,4,5,6,7

    /// <summary>
    /// In the race scene, Start activates Cubes[lvlno - 1] for every level.
    /// </summary>
    public GameObject[] Cubes; // Cubes  or walls which are used for traffic

    public GameObject[] Truck1; // cubes(reversedParking1)
    public GameObject[] Truck2; // cubes(reversedParking2)
    public GameObject[] Truck3; // cubes(reversedParking3)

    public GameObject[] Truck4; // cubes(SideParking)

    public GameObject[] Truck5; // cubes(SideParking2)

    public GameObject[] Truck6; // cubes(parallelParking)

    public GameObject[] Truck7; // cubes(PerpendicularPark)

    public GameObject[] Truck8; // cubes(TrainingArea)

    public GameObject[] Truck9; // cubes(levelten)

    public GameObject[] Truck10; // cubes(levelten)

    public GameObject[] TrucksLvl1; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl2; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl3; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl4; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl5; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl6; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl7; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl8; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl9; // Last part cubes which are used for levels

    public GameObject[] TrucksLvl10; // Last part cubes which are used for levels


    /// <summary>
    /// Start activates levelsdata[lvlno - 1] for levels 1 to 10.
    /// </summary>
    public GameObject[] levelsdata;

    public Text leveltext;
    public GameObject[] dumyplayer;


    //radar arrow which will point toward intsructor when he will come
    public GameObject[] arrowsarray;

    /// <summary>
    /// Holds the timeManager component. Start sets the star times on it and leaves it paused.
    /// </summary>
    public GameObject timemangerobj;

    //cars gear controls buttons
    public GameObject racebtn;

    /// <summary>
    /// Build index that next_level, skip_level and replay_game load. Start then reads the new
    /// "levelConditions" value in the reloaded scene.
    /// </summary>
    int sceneindex = 4;

    private float stuntEndTime = -1f;

    //reset level stuns cars
    bool lavalreplycompltchk = true;

    /// <summary>
    /// Flipped on each call to camposition.
    /// </summary>
    public bool campostion; //Change car position

    // game timer
    public GameObject timerdialog;
    /// <summary>
    /// Start sets this per level from level 2 upward. Level 1 leaves it at its default of 0.
    /// </summary>
    float leveltime;

    //  game status
    public bool timeoverchk;
    public bool levelcompltchk;
    public bool gameoverchk;
    public bool pausechk;

    public GameObject btntouch;
    public GameObject btnsteering;
    public GameObject handbrakis;

    //controles geat shifters
    public GameObject imrdrive;
    public GameObject imgreverse;

    /// <summary>
    /// Update compares this value with 0 to decide which gear button and image to show.
    /// </summary>
    public Slider slidervalget;
    public GameObject transparentobj;
    public GameObject brakebtn;
    RCCCarControllerV2 rcccnrl;

    //level complete ,,,,,hart getting cloud animations
    public bool levelscompletlist;

    /// <summary>
    /// Carries the EVP.VehicleCameraController that follows Main_player. waitforthreescnd activates
    /// this object.
    /// </summary>
    public GameObject rccmaincamera;

    public GameObject leftbtn;

    public GameObject rateusdilog;

    public GameObject rightbtn;
    public GameObject sliderobjis;
    public GameObject geardriveoptn;
    public GameObject steeringoptn;
    public GameObject breakoptn;
    public GameObject camobjis;

    /// <summary>
    /// Set true in waitforthreescnd just before the per-level checks that test it.
    /// </summary>
    bool levelstartchk = false;
    //game pause
    public GameObject pausedialog;
    public GameObject gameoverdialog;
    public GameObject levlecompletedialog;
    public GameObject levleallgamecomplet;
    public GameObject timeoverdialog;
    public GameObject trigringobj;
    public GameObject trigringobj2;
    //heli instructor comming 
    bool heliobjchk = true;
    int playerindex;

    //scaleone
    public GameObject pausebtn;
    /// <summary>
    /// True after ScaleChangetoOne and false after ScaleChangetoZero. This keeps Update from
    /// showing gear buttons while the HUD is hidden.
    /// </summary>
    bool scalone = true;

    /// <summary>
    /// The 1-based level number, read once in Start and used by later methods.
    /// </summary>
    int lvlno;
    /// <summary>
    /// Runs once when the scene loads. The order is: tint the cars, read coins and the level,
    /// decide whether to freeze behind a dialogue, choose and place the car, then reset the camera.
    /// </summary>
    void Start()
    {

        AdsManager.Instance.hideBanner();

        //Feching car from main menu selecting
        if (PlayerPrefs.GetInt("color[0]") == 1)
        {
            // Each "color[n]" pref picks one of four fixed Color32 values for CarRend[n]. A
            // missing key reads as 0, and 0 or any value outside 1 to 4 leaves the material as it
            // is. Reading Renderer.material gives this renderer its own material instance, so the
            // tint touches only this car.
            CarRend[0].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[0]") == 2)
        {
            CarRend[0].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[0]") == 3)
        {
            CarRend[0].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[0]") == 4)
        {
            CarRend[0].material.color = new Color32(225, 181, 0, 255);
        }




        //computer car no. 2
        if (PlayerPrefs.GetInt("color[1]") == 1)
        {
            // The same four-way mapping repeats for CarRend[1] through CarRend[9], each paired
            // with the key of the same index.
            CarRend[1].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[1]") == 2)
        {
            CarRend[1].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[1]") == 3)
        {
            CarRend[1].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[1]") == 4)
        {
            CarRend[1].material.color = new Color32(225, 181, 0, 255);
        }



        //computer car no. 3 
        if (PlayerPrefs.GetInt("color[2]") == 1)
        {
            CarRend[2].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[2]") == 2)
        {
            CarRend[2].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[2]") == 3)
        {
            CarRend[2].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[2]") == 4)
        {
            CarRend[2].material.color = new Color32(225, 181, 0, 255);
        }



        //computer car no. 4 
        if (PlayerPrefs.GetInt("color[3]") == 1)
        {
            CarRend[3].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[3]") == 2)
        {
            CarRend[3].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[3]") == 3)
        {
            CarRend[3].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[3]") == 4)
        {
            CarRend[3].material.color = new Color32(225, 181, 0, 255);
        }



        //computer car no. 5
        if (PlayerPrefs.GetInt("color[4]") == 1)

        {
            CarRend[4].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[4]") == 2)
        {
            CarRend[4].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[4]") == 3)
        {
            CarRend[4].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[4]") == 4)
        {
            CarRend[4].material.color = new Color32(225, 181, 0, 255);
        }



        //computer car no. 6
        if (PlayerPrefs.GetInt("color[5]") == 1)
        {
            CarRend[5].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[5]") == 2)
        {
            CarRend[5].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[5]") == 3)
        {
            CarRend[5].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[5]") == 4)
        {
            CarRend[5].material.color = new Color32(225, 181, 0, 255);
        }




        //computer car no. 7 
        if (PlayerPrefs.GetInt("color[6]") == 1)
        {
            CarRend[6].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[6]") == 2)
        {
            CarRend[6].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[6]") == 3)
        {
            CarRend[6].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[6]") == 4)
        {
            CarRend[6].material.color = new Color32(225, 181, 0, 255);
        }

        //computer car no. 8
        if (PlayerPrefs.GetInt("color[7]") == 1)
        {
            CarRend[7].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[7]") == 2)
        {
            CarRend[7].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[7]") == 3)
        {
            CarRend[7].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[7]") == 4)
        {
            CarRend[7].material.color = new Color32(225, 181, 0, 255);
        }



        //computer car no. 9
        if (PlayerPrefs.GetInt("color[8]") == 1)
        {
            CarRend[8].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[8]") == 2)
        {
            CarRend[8].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[8]") == 3)
        {
            CarRend[8].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[8]") == 4)
        {
            CarRend[8].material.color = new Color32(225, 181, 0, 255);
        }



        //computer car no. 10
        if (PlayerPrefs.GetInt("color[9]") == 1)
        {
            CarRend[9].material.color = new Color32(0, 197, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[9]") == 2)
        {
            CarRend[9].material.color = new Color32(212, 0, 0, 255);
        }

        else if (PlayerPrefs.GetInt("color[9]") == 3)
        {
            CarRend[9].material.color = new Color32(0, 10, 208, 255);
        }

        else if (PlayerPrefs.GetInt("color[9]") == 4)
        {
            CarRend[9].material.color = new Color32(225, 181, 0, 255);
        }
        //coins geting
        coin = PlayerPrefs.GetInt("coin");
        coins.text = "" + coin;

        //******camera position

        campostion = true;

        // Cleared so that Endfuntion cannot unlock anything until next_level or skip_level sets
        // it.
        levelscompletlist = false;

        // levelConditions is a 1-based level number. Arrays indexed per level use lvlno - 1, so
        // level 3 uses Cubes[2], dialogue_box[2] and levelsdata[2]. A value below 1 gives a
        // negative index and throws.
        lvlno = PlayerPrefs.GetInt("levelConditions");
        //starting position
        if (GameManager.instance.Scene == 0)
        {
            #region ShowDialog
            // Level 2 has no intro dialogue. It runs at once with the HUD shown and all flags
            // true, so pause works from the first frame.
            if (lvlno == 2)
            {

                Time.timeScale = 1f;
                ScaleChangetoOne();
                timeoverchk = true;
                levelcompltchk = true;
                gameoverchk = true;
                pausechk = true;

                // Cubes[1] for level 2, following the lvlno - 1 rule.
                Cubes[lvlno - 1].SetActive(true);
                collisiontext.SetActive(true);
            }

            else
            {
                // Every other race level freezes scaled time and hides the HUD. It stays frozen
                // until the player dismisses the dialogue and DeactiveDialogueBox restores both.
                // Example: level 4 shows dialogue_box[3] and activates Cubes[3].
                Cubes[lvlno - 1].SetActive(true);
                Time.timeScale = 0f;
                ScaleChangetoZero();
                dialogue_box[lvlno - 1].SetActive(true);
                // Points the chosen car's radar arrow at this level's car. Example: carsno 1 on
                // level 3 sets arrowsarray[1] to track Car[2].
                arrowsarray[GameManager.instance.carsno].GetComponent<RadarArrow>().target = Car[lvlno - 1].transform;
                // With all four flags false, btnpause ignores taps while the dialogue is up.
                gameoverchk = false;
                levelcompltchk = false;
                timeoverchk = false;
                pausechk = false;
                collisiontext.SetActive(true);
            }

            #endregion
        }
        else
        {
            // Outside the race scene there is no arrow, no timer and no dialogue. The level runs
            // immediately with pause enabled, and the trigger object stays off.
            arrowsarray[GameManager.instance.carsno].SetActive(false);
            Time.timeScale = 1f;
            ScaleChangetoOne();
            timerdialog.SetActive(false);
            timeoverchk = true;
            levelcompltchk = true;
            gameoverchk = true;
            pausechk = true;
            trigringobj.SetActive(false);

        }

        // The car is chosen by the same carsno index as the radar arrow above.
        Main_player = Mainplayer[GameManager.instance.carsno];

        // isKinematic is false so physics drives the car. btnpause sets it to true and resume_game
        // sets it back.
        Main_player.GetComponent<Rigidbody>().isKinematic = false;
        Main_player.SetActive(true);
        // The follow camera starts at distance 6 and height 3, the same values heightcam gives for
        // a slider value of 0.
        rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
        rccmaincamera.GetComponent<EVP.VehicleCameraController>().smoothFollowSettings.distance = 6.0f;
        rccmaincamera.GetComponent<EVP.VehicleCameraController>().smoothFollowSettings.height = 3.0f;
        // heliobjchk starts true, so this runs on load. The x shift of -4 is overwritten below
        // wherever a level position is set.
        if (heliobjchk)
        {
            AdsManager.Instance.hideBanner();
            Main_player.transform.position = new Vector3(Main_player.transform.position.x - 4f, Main_player.transform.position.y, Main_player.transform.position.z);
            sliderobjis.SetActive(false);
            // Started by name. The part after its yield runs on a later frame, after Start has
            // finished placing the car and camera.
            StartCoroutine("waitforthreescnd", 0f);
        }



        if (GameManager.instance.Scene == 0)//race game
        {
            #region levels
            // Level 9 and level 10 form an else-if pair, and every other test stands alone.
            // Because lvlno equals one number at most, no more than one block runs.
            if (lvlno == 1) //1
            {
                leveltext.text = "1";
                // Each level places the car, turns on its levelsdata entry at lvlno - 1, and
                // sets the three star-time thresholds on the time manager.
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

               // Level 1 Starts >

                levelsdata[0].SetActive(true);
                // These three values are passed to timeManager, where their meaning lies.
                timemangerobj.GetComponent<timeManager>().firstStarTime = 80f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 100f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 120f;
            }

            if (lvlno == 2)
            {
                leveltime = 60f;
                leveltext.text = "2";
                // Level 2 uses its own spawn point. Levels 1 and 3 to 10 share one position.
                Main_player.transform.position = new Vector3(542.98f, 0.5841708f, -239.81f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[1].SetActive(true);
                timemangerobj.GetComponent<timeManager>().firstStarTime = 100f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140f;
            }

            if (lvlno == 3)
            {
                leveltime = 80f;
                leveltext.text = "3";
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[2].SetActive(true);
                timemangerobj.GetComponent<timeManager>().firstStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 140f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 160f;
            }

            if (lvlno == 4)
            {
                leveltime = 120f;
                leveltext.text = "4";
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[3].SetActive(true);
                timemangerobj.GetComponent<timeManager>().firstStarTime = 140f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 160f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 180f;
            }

            if (lvlno == 5)
            {
                leveltime = 140f;
                leveltext.text = "5";
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[4].SetActive(true);
                timemangerobj.GetComponent<timeManager>().firstStarTime = 160f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140f;
            }

            if (lvlno == 6)
            {
                leveltime = 180f;
                leveltext.text = "6";
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[5].SetActive(true);
                timemangerobj.GetComponent<timeManager>().firstStarTime = 80f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140f;
            }

            // Level 8 comes before level 7 here. The order has no effect because the conditions
            // exclude each other.
            if (lvlno == 8)
            {
                leveltime = 290f;
                leveltext.text = "8";
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[7].SetActive(true);

                timemangerobj.GetComponent<timeManager>().firstStarTime = 80f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140f;
            }

            if (lvlno == 7)
            {
                leveltime = 200f;
                leveltext.text = "7";
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[6].SetActive(true);

                timemangerobj.GetComponent<timeManager>().firstStarTime = 80f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140f;
            }

            if (lvlno == 9)
            {
                leveltime = 220f;
                leveltext.text = "9";
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[8].SetActive(true);
                timemangerobj.GetComponent<timeManager>().firstStarTime = 90f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140f;
            }

            else if (lvlno == 10)
            {
                leveltime = 240f;
                // Built from lvlno rather than written as a literal. Both give the text "10".
                leveltext.text = ("" + lvlno);
                Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
                Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);

                levelsdata[9].SetActive(true);
                timemangerobj.GetComponent<timeManager>().firstStarTime = 80f;
                timemangerobj.GetComponent<timeManager>().SecondStarTime = 120f;
                timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140f;
            }
            #endregion
        }
        else
        {
            // Non-race scenes use the same spawn point as most race levels.
            Main_player.transform.position = new Vector3(567.6243f, 0.5841708f, -112.6536f);
            Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);
        }

        // Turning the component off and on again makes Unity call its OnDisable and OnEnable
        // handlers after the target and car position have changed.
        rccmaincamera.GetComponent<EVP.VehicleCameraController>().enabled = false;
        rccmaincamera.GetComponent<EVP.VehicleCameraController>().enabled = true;
        // The time manager stays paused here. DeactiveDialogueBox clears it, and for level 2,
        // which has no dialogue, waitforthreescnd does.
        timemangerobj.GetComponent<timeManager>().pause = true;
    }




    /// <summary>
    /// Runs after Start. It activates the follow camera, clears heliobjchk so Update can start
    /// swapping gear controls, and unpauses audio. In the race scene it then moves trigringobj to a
    /// fixed point for levels 1 to 10. Outside the race scene trigringobj stays off from Start.
    /// </summary>
    IEnumerator waitforthreescnd(float waitTime)
    {
        // WaitForSeconds counts scaled time, so a nonzero wait would not end while Start holds
        // timeScale at 0.
        yield return new WaitForSeconds(waitTime);

        rccmaincamera.SetActive(true);
        
        heliobjchk = false;
        // Set here, so every levelstartchk test below sees true.
        levelstartchk = true;
        AudioListener.pause = false;
        if (GameManager.instance.Scene == 0)
        {
            // Level 1 skips the levelstartchk test but moves the trigger to the same point as the
            // other levels.
            if (lvlno == 1)
            {

                AudioListener.pause = false;
                trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
            }

            // Level 2 is the only level where this coroutine unpauses timeManager, because level 2
            // never shows a dialogue to do it.
            if (lvlno == 2)
            {
                if (levelstartchk)
                {
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    Main_player.SetActive(true);
                    timemangerobj.GetComponent<timeManager>().pause = false;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            // Levels 3 to 10 repeat one pattern: activate the car, unpause audio, retarget the
            // camera and place the trigger at the shared point.
            if (lvlno == 3)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            if (lvlno == 4)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            if (lvlno == 5)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            if (lvlno == 6)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            if (lvlno == 7)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            if (lvlno == 8)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            if (lvlno == 9)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }

            else if (lvlno == 10)
            {
                if (levelstartchk)
                {
                    Main_player.SetActive(true);
                    AudioListener.pause = false;
                    rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;
                    trigringobj.transform.position = new Vector3(568.72f, 1.09f, -122.7f);
                }
            }
        }
    }

    //Opotions choose
    public void btnchoseoptn()
    {
        if (GameManager.instance.setingchose == 2)
        {
            gasslider.SetActive(false);
            steerslider.SetActive(false);

            

            btnsteering.SetActive(true);
            racebtn.SetActive(true);
            brakebtn.SetActive(true);
            handbrakis.SetActive(true);
            btntouch.SetActive(false);

            // Controls are hidden both by SetActive(false) and by a zero scale. Showing one needs
            // both its active state and its scale restored, using the same scale values as
            // ScaleChangetoOne, steering and butons.
            racebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            brakebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            handbrakis.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            geardriveoptn.SetActive(true);

            steeringoptn.SetActive(false);
            // steeringoptn is shown only in scheme 1, so it is hidden and shrunk here.
            steeringoptn.transform.localScale = new Vector3(0f, 0f, 0f);

            leftbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);
            rightbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
        }

        else if (GameManager.instance.setingchose == 0)

        {
            steerslider.SetActive(true);
            gasslider.SetActive(true);
           
            btnsteering.SetActive(false);
            btntouch.SetActive(false);
            leftbtn.SetActive(false);
            rightbtn.SetActive(false);
            // Scheme 0 shrinks every button to zero as well as deactivating it.
            leftbtn.transform.localScale = new Vector3(0f, 0f, 0f);
            rightbtn.transform.localScale = new Vector3(0f, 0f, 0f);

            racebtn.SetActive(false);
            brakebtn.SetActive(false);
            handbrakis.SetActive(false);

            racebtn.transform.localScale = new Vector3(0f, 0f, 0f);
            brakebtn.transform.localScale = new Vector3(0f, 0f, 0f);
            handbrakis.transform.localScale = new Vector3(0f, 0f, 0f);
            geardriveoptn.SetActive(false);

            steeringoptn.SetActive(false);
            steeringoptn.transform.localScale = new Vector3(0f, 0f, 0f);

        }

        else if (GameManager.instance.setingchose == 1)
        {
            gasslider.SetActive(false);
            steerslider.SetActive(false);
           
            btnsteering.SetActive(false);
            geardriveoptn.SetActive(true);
            btntouch.SetActive(true);
            leftbtn.SetActive(false);
            rightbtn.SetActive(false);
            racebtn.SetActive(true);
            brakebtn.SetActive(true);
            handbrakis.SetActive(true);

            racebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            brakebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            handbrakis.transform.localScale = new Vector3(0.8f, 0.8f, 1);

            leftbtn.transform.localScale = new Vector3(0f, 0f, 0f);
            rightbtn.transform.localScale = new Vector3(0f, 0f, 0f);


            brakebtn.SetActive(true);
            handbrakis.SetActive(true);

            steeringoptn.SetActive(true);
            // Scheme 1 gives steeringoptn its full scale.
            steeringoptn.transform.localScale = new Vector3(1.370199f, 1.370199f, 1.370199f);

        }
    }

    void tansparenimg()
    {
        // Turns on transparentobj. Nothing here turns it off again.
        transparentobj.SetActive(true);
    }

    // Update is called once per frame
    void Update()

    {
        // Forces landscape orientation on every frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        // Waits until waitforthreescnd has cleared heliobjchk, so the gear buttons stay untouched
        // during the start-up frames.
        if (!heliobjchk)
        {
            // Swaps the gear controls by the sign of slidervalget.value. A value of 0 or less
            // shows imrdrive and racebtn and hides brakebtn. A positive value, for example 0.3,
            // shows imgreverse and brakebtn and hides racebtn. This is skipped in scheme 0, which
            // has no buttons, and while scalone is false, so paused or dialogue screens stay
            // clear.
            if (slidervalget.value <= 0f && scalone && GameManager.instance.setingchose != 0)
            {
                racebtn.SetActive(true);
                imrdrive.SetActive(true);
                imgreverse.SetActive(false);
                brakebtn.SetActive(false);

                racebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
                brakebtn.transform.localScale = new Vector3(0f, 0f, 0f);


            }

            else if (slidervalget.value > 0f && scalone && GameManager.instance.setingchose != 0)
            {
                imrdrive.SetActive(false);
                imgreverse.SetActive(true);
                racebtn.SetActive(false);
                brakebtn.SetActive(true);

                racebtn.transform.localScale = new Vector3(0f, 0f, 0f);
                brakebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            }
        }
    }
    /// <summary>
    /// Restores the running HUD: the timer in the race scene, the pause button, the handbrake,
    /// audio and the option objects, then the button layout for the current scheme. Start,
    /// resume_game and DeactiveDialogueBox call it.
    /// </summary>
    public void ScaleChangetoOne()
    {
        // Lets Update swap the gear buttons again.
        scalone = true;
        if (GameManager.instance.Scene == 0)
        {
            timerdialog.SetActive(true);
        }
       
        pausebtn.SetActive(true);
        handbrakis.SetActive(true);
        AudioListener.pause = false;
        pausebtn.transform.localScale = new Vector3(0.8878384f, 0.8878384f, 0.8878384f);

        geardriveoptn.SetActive(true);
        breakoptn.SetActive(true);
        camobjis.SetActive(true);
        // Scheme 1 here shows leftbtn and rightbtn at full scale and restores steeringoptn's
        // scale. steeringoptn's active state is left as it is.
        if (GameManager.instance.setingchose == 1)
        {
            geardriveoptn.SetActive(true);
            steerslider.SetActive(false);
            gasslider.SetActive(false);
            btnsteering.SetActive(false);
            btntouch.SetActive(false);
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
            brakebtn.SetActive(true);
            handbrakis.SetActive(true);
            steeringoptn.transform.localScale = new Vector3(1.370199f, 1.370199f, 1.370199f);
            leftbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);
            rightbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);

            racebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            brakebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            handbrakis.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        }
        else if (GameManager.instance.setingchose == 2)
        {
            geardriveoptn.SetActive(true);
            steerslider.SetActive(false);
            gasslider.SetActive(false);
            btnsteering.SetActive(false);
            btntouch.SetActive(false);
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
            brakebtn.SetActive(true);
            handbrakis.SetActive(true);
            racebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            brakebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
            handbrakis.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            leftbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);
            rightbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);
        }
        else if (GameManager.instance.setingchose == 0)
        {
            btntouch.SetActive(false);
            steerslider.SetActive(true);
            gasslider.SetActive(true);
            btnsteering.SetActive(false);
            geardriveoptn.SetActive(false);
            steeringoptn.SetActive(false);
            btntouch.SetActive(false);
            leftbtn.SetActive(false);
            rightbtn.SetActive(false);
            racebtn.SetActive(false);
            brakebtn.SetActive(false);
            handbrakis.SetActive(false);

            racebtn.transform.localScale = new Vector3(0f, 0f, 0f);
            brakebtn.transform.localScale = new Vector3(0f, 0f, 0f);
            handbrakis.transform.localScale = new Vector3(0f, 0f, 0f);
            leftbtn.transform.localScale = new Vector3(0f, 0f, 0f);
            rightbtn.transform.localScale = new Vector3(0f, 0f, 0f);
        }

        pausebtn.SetActive(true);
    }

    /// <summary>
    /// Hides the whole HUD, both by deactivating each control and by scaling it to zero. It clears
    /// scalone so that Update cannot bring the gear buttons back. Used for the intro dialogue, for
    /// pause and before going to the main menu.
    /// </summary>
    public void ScaleChangetoZero()
    {

        racebtn.SetActive(false);
        brakebtn.SetActive(false);
        leftbtn.SetActive(false);
        rightbtn.SetActive(false);
        handbrakis.SetActive(false);
        scalone = false;
        timerdialog.SetActive(false);
        btnsteering.SetActive(false);
        btntouch.SetActive(false);
        pausebtn.SetActive(false);
        // camslider is hidden without resetting cam. The next camera() call still acts on the last
        // value of cam.
        camslider.SetActive(false);



        steeringoptn.transform.localScale = new Vector3(0f, 0f, 0f);
        racebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        brakebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        leftbtn.transform.localScale = new Vector3(0f, 0f, 0f);
        rightbtn.transform.localScale = new Vector3(0f, 0f, 0f);

        pausebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        handbrakis.transform.localScale = new Vector3(0f, 0f, 0f);
        imrdrive.SetActive(false);
        imgreverse.SetActive(false);
        geardriveoptn.SetActive(false);
        breakoptn.SetActive(false);
        camobjis.SetActive(false);
        pausebtn.SetActive(false);
    }


    /// <summary>
    /// Undoes btnpause: the car's physics resume, time runs, all four flags go true so pause can
    /// fire again, and the HUD comes back. The scheme buttons steering, slider and butons call this
    /// first.
    /// </summary>
    public void resume_game()
    {
        AdsManager.Instance.hideBanner();
        Main_player.GetComponent<Rigidbody>().isKinematic = false;



        Time.timeScale = 1f;
        gameoverchk = true;
        levelcompltchk = true;
        timeoverchk = true;
        pausechk = true;
        pausedialog.SetActive(false);
        ScaleChangetoOne();
        AudioListener.pause = false;
    }

    /// <summary>
    /// Flips campostion. Both branches set the same camera target, Main_player.
    /// </summary>
    public void camposition()
    {
        if (campostion)
        {

            rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;



            campostion = false;
        }

        else
        if (!campostion)
        {
            rccmaincamera.GetComponent<EVP.VehicleCameraController>().target = Main_player.transform;

            campostion = true;
        }
    }



    /// <summary>
    /// Acts only while pausechk is true. It sets pausechk false, so further taps do nothing until
    /// resume_game or DeactiveDialogueBox sets it again.
    /// </summary>
    public void btnpause()
    {

        if (pausechk)
        {
            // The ad calls come before the freeze, while timeScale is still 1.
            AdsManager.Instance.showUnityHeyzapApplovin();
            AdsManager.Instance.showBanner();

            ScaleChangetoZero();
            // A kinematic rigidbody stops responding to physics, so the car holds its place while
            // paused.
            Main_player.GetComponent<Rigidbody>().isKinematic = true;
            AudioListener.pause = true;
            gameoverchk = false;
            levelcompltchk = false;
            timeoverchk = false;
            pausedialog.SetActive(true);
            Time.timeScale = 0f;
            pausechk = false;
        }
    }

    /// <summary>
    /// After the wait, shows the pause dialog and freezes scaled time. The wait itself counts
    /// scaled time.
    /// </summary>
    IEnumerator pausedelly(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);
        
        pausedialog.SetActive(true);
        Time.timeScale = 0f;
    }

    public void btnmainmenu()
    {
        // Time must run for the one-second scaled WaitForSeconds in mainmenuadd to finish. It
        // would never end at timeScale 0.
        Time.timeScale = 1f;

      
        AudioListener.pause = true;

        ScaleChangetoZero();
        // The actual scene change happens one second later in mainmenuadd.
        StartCoroutine("mainmenuadd", 1f);
    }

    IEnumerator mainmenuadd(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);
        // Writes "levelConditions" back with its own value, so the saved level stays as it is.
        PlayerPrefs.SetInt("levelConditions", PlayerPrefs.GetInt("levelConditions"));
        Application.LoadLevel("Main_Menu");
    }

    //next level button

    public void next_level()
    {
        AdsManager.Instance.hideBanner();
        
        // Moves the saved level up by one, then reloads the scene so Start reads the new number.
        // Example: finishing level 3 stores 4, and the reload activates Cubes[3] and
        // levelsdata[3].
        PlayerPrefs.SetInt("levelConditions", PlayerPrefs.GetInt("levelConditions") + 1);
        levelscompletlist = true;
        splashobj.SetActive(true);
        Application.LoadLevel(sceneindex);
    }

    //Skip level button

    public void skip_level()
    {
        levelscompletlist = true;
        Endfuntion();
        // Endfuntion runs before the increment, so it compares against the level being skipped.
        // Example: "Level" 5 and "levelConditions" 5 raise "Level" to 6, then "levelConditions"
        // becomes 6.
        PlayerPrefs.SetInt("levelConditions", PlayerPrefs.GetInt("levelConditions") + 1);
        splashobj.SetActive(true);
        Application.LoadLevel(sceneindex);
        
    }

    //replay level button

    public void replay_game()
    {


        Time.timeScale = 1f;
        AdsManager.Instance.hideBanner();
        // AudioListener.pause is static and persists across the reload. ScaleChangetoOne or
        // waitforthreescnd in the new scene unpauses it.
        AudioListener.pause = true;

        // Stores the same level number, so the reload replays the current level.
        PlayerPrefs.SetInt("levelConditions", PlayerPrefs.GetInt("levelConditions"));

        splashobj.SetActive(true);
        Application.LoadLevel(sceneindex);
        splashobj.SetActive(true);
    }
    /// <summary>
    /// Raises the unlocked "Level" by one only when levelscompletlist is set, the stored "Level" is
    /// between 1 and 76, and the level being played is the highest unlocked one. Example: "Level" 4
    /// with "levelConditions" 3 leaves "Level" at 4. Clearing the flag makes a second call do
    /// nothing.
    /// </summary>
    public void Endfuntion()
    {

        if (PlayerPrefs.GetInt("Level") >= 1 && PlayerPrefs.GetInt("Level") <= 76)
        {
            if (levelscompletlist)
            {

                if (PlayerPrefs.GetInt("levelConditions") == PlayerPrefs.GetInt("Level"))
                {
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
                }
                levelscompletlist = false;
            }
        }
    }

    /// <summary>
    /// Maps the slider to the follow camera: height = 3 + 1.4h and distance = 6 - h, with h = value
    /// * 5. Example: a value of 0.4 gives h = 2, a height of 5.8 and a distance of 4. A value of 0
    /// gives Start's 3 and 6. If the slider allows values above 1.2, the distance goes below zero.
    /// </summary>
    public void heightcam()
    {
        h = heightcamera.value * 5f;
        rccmaincamera.GetComponent<EVP.VehicleCameraController>().smoothFollowSettings.height = 3f + (h * 1.4f);
        rccmaincamera.GetComponent<EVP.VehicleCameraController>().smoothFollowSettings.distance = 6f - h;
    }

     

    // Button Pointer up calls
    public void steerpointerup()
    {
        // Sets the steering slider back to 0 when the pointer lifts.
        steer.value = 0f;
    }
    public void gaspointerup()
    {
        // Sets the gas slider back to 0 when the pointer lifts.
        gascontrols.value = 0f;
    }

    // Camera Views
    public void camera()
    {
        if (cam)
        {
            camslider.SetActive(true);
            camobjis.SetActive(false);
            cam = false;
        }

        else
        {
            cam = true;
            camobjis.SetActive(true);
            camslider.SetActive(false);
        }
    }

    /// <summary>
    /// Ends the frozen intro of a race level. It unpauses timeManager, enables pause through the
    /// flags, restarts time and brings back the HUD for the current scheme.
    /// </summary>
    public void DeactiveDialogueBox()
    {

        timemangerobj.GetComponent<timeManager>().pause = false;
       
        gameoverchk = true;
        levelcompltchk = true;
        timeoverchk = true;
        pausechk = true;
        Time.timeScale = 1f;
        // Hides the same dialogue_box entry Start showed, so lvlno must still hold this level's
        // number.
        dialogue_box[lvlno - 1].SetActive(false);
        ScaleChangetoOne();
    }

    /// <summary>
    /// Pause-menu choice of scheme 1. resume_game runs first and lays out the old scheme through
    /// ScaleChangetoOne, and the lines after it replace that layout. Storing 1 in setingchose makes
    /// later ScaleChangetoOne and btnchoseoptn calls use this scheme.
    /// </summary>
    public void steering()
    {
        resume_game();

        gasslider.SetActive(false);
        steerslider.SetActive(false);
      

        geardriveoptn.SetActive(true);
        leftbtn.SetActive(false);
        rightbtn.SetActive(false);
        racebtn.SetActive(true);
        brakebtn.SetActive(true);
        handbrakis.SetActive(true);

        racebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
        brakebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
        handbrakis.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        leftbtn.transform.localScale = new Vector3(0f, 0f, 0f);
        rightbtn.transform.localScale = new Vector3(0f, 0f, 0f);
        brakebtn.SetActive(true);
        handbrakis.SetActive(true);


        steeringoptn.SetActive(true);
        steeringoptn.transform.localScale = new Vector3(1.370199f, 1.370199f, 1.370199f);
        GameManager.instance.setingchose = 1;
    }



    /// <summary>
    /// Pause-menu choice of scheme 0. It resumes first, then shows only the sliders, hides and
    /// zero-scales every button, and stores 0 in setingchose.
    /// </summary>
    public void slider()
    {
        resume_game();

        steerslider.SetActive(true);
        gasslider.SetActive(true);
     


        leftbtn.SetActive(false);
        rightbtn.SetActive(false);
        leftbtn.transform.localScale = new Vector3(0f, 0f, 0f);
        rightbtn.transform.localScale = new Vector3(0f, 0f, 0f);

        racebtn.SetActive(false);
        brakebtn.SetActive(false);
        handbrakis.SetActive(false);

        racebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        brakebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        handbrakis.transform.localScale = new Vector3(0f, 0f, 0f);
        geardriveoptn.SetActive(false);

        steeringoptn.SetActive(false);
        steeringoptn.transform.localScale = new Vector3(0f, 0f, 0f);
        GameManager.instance.setingchose = 0;
    }

    /// <summary>
    /// Pause-menu choice of scheme 2. It resumes first, then shows the race, brake, handbrake and
    /// left/right buttons at full scale, hides steeringoptn, and stores 2 in setingchose.
    /// </summary>
    public void butons()
    {
        resume_game();

        gasslider.SetActive(false);
        steerslider.SetActive(false);
        racebtn.SetActive(true);
        brakebtn.SetActive(true);
        handbrakis.SetActive(true);

        racebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
        brakebtn.transform.localScale = new Vector3(0.8f, 0.7f, 1);
        handbrakis.transform.localScale = new Vector3(0.8f, 0.8f, 1);

        geardriveoptn.SetActive(true);

        steeringoptn.SetActive(false);
        steeringoptn.transform.localScale = new Vector3(0f, 0f, 0f);

        leftbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);
        rightbtn.transform.localScale = new Vector3(0.9497759f, 1.354724f, 0.7628521f);
        leftbtn.SetActive(true);
        rightbtn.SetActive(true);
        GameManager.instance.setingchose = 2;
    }
}
