/*
 * Runs the car-selection screen, where the player steps through five cars, buys locked ones with
 * saved coins and paints each car one of four colours. Coins, unlock flags and colour choices all
 * live in PlayerPrefs, so each purchase or repaint is saved at once and read back by Start on the
 * next visit. The field carIndex records which car is on show; next and back move it and the car
 * models one step, and the buy and colour methods act on whichever car it names. Each step also
 * sets the lock overlay, the select button, GameManager.instance.carsno and three rating sliders
 * for the car shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour for the selection scene; its public methods are meant to be bound to UI buttons,
/// and its Inspector arrays are indexed by car number 0 to 4.
/// </summary>
public class selectcar : MonoBehaviour {
    /// <summary>
    /// Static, so one value is shared by every instance and survives scene loads; Start resets it
    /// to 0.
    /// </summary>
    public  static int sessionCounter = 0;

    /// <summary>
    /// Indexed by car number; the colour methods paint the entry for carIndex and then copy that
    /// colour to the CarRend2 entry with the same index, so both arrays need a slot for every car
    /// that can be shown.
    /// </summary>
    public Renderer[] CarRend;
    public Renderer[] CarRend2;
    public int[]      color;

    /// <summary>
    /// Each tyres array holds the two wheel objects of one car, and the rotatetyre methods for that
    /// car turn both of them.
    /// </summary>
    public GameObject[]     tyres1;
    public GameObject[]     tyres2;
    public GameObject[]     tyres3;
    public GameObject[]     tyres4;
    public GameObject[]     tyres5;
    public GameObject       lock_main;
    public GameObject       select1;
    public GameObject       next1;
    public GameObject       back1;
    public GameObject       adbutt;
    /// <summary>
    /// Car models 0 to 4, slid along x by next and back, with x 78.86 as the on-screen spot and x
    /// 83.55 as the spot a car leaves to.
    /// </summary>
    public GameObject[]     carmodel;
    /// <summary>
    /// Moved only along z to a fixed stop per car, in step with the car slides.
    /// </summary>
    public GameObject       camera;
    public Text             coins;

    /// <summary>
    /// In-memory copy of the saved "coin" value; every change to it is written straight back to
    /// PlayerPrefs, and Update shows it on screen.
    /// </summary>
    private int   coin;
    /// <summary>
    /// Index of the car on show, 0 to 4 through next and back; it selects the branch in every buy,
    /// move and colour method.
    /// </summary>
    private int   carIndex;
    /// <summary>
    /// Reset to 0 in Start and raised only when next reaches car 1; backxxx tests it before
    /// lowering carIndex.
    /// </summary>
    private int   forwardCount;
    
    /// <summary>
    /// Lock overlays for cars 1 to 4 in order; next and back turn on at most the one for the locked
    /// car shown.
    /// </summary>
    public GameObject unlockimg1;
    public GameObject unlockimg2;
    public GameObject unlockimg3;
    public GameObject unlockimg4;
    public GameObject adimage;
    /// <summary>
    /// Rating bars set to fixed numbers per car: 40/30/35 for car 0, 40/50/30 for car 1, 50/60/45
    /// for car 2, 65/80/70 for car 3 and 90/90/100 for car 4.
    /// </summary>
    public Slider speed1;
    public Slider stering1;
    public Slider break1is;

    /// <summary>
    /// Restores the saved state, then puts the screen on car 0 with the back button hidden, since
    /// there is no earlier car, and the select button shown.
    /// </summary>
    void Start() {
        // PlayerPrefs.GetInt returns 0 for a key never saved, so a first run starts with 0 coins.
        coin = PlayerPrefs.GetInt("coin");

        coins.text = string.Empty + coin;

        // Saved colour codes 1 to 4 map to green, red, blue and yellow, the same codes the colour
        // methods write; a car with no saved code keeps its material's own colour.
        if(PlayerPrefs.GetInt("color[0]") == 1) {
            CarRend[0].material.color = Color.green;
            CarRend2[0].material.color = Color.green;
        }
        else if(PlayerPrefs.GetInt("color[0]") == 2) {
            CarRend[0].material.color = Color.red;
            CarRend2[0].material.color = Color.red;
        }
        else if(PlayerPrefs.GetInt("color[0]") == 3) {
            CarRend[0].material.color = Color.blue;
            CarRend2[0].material.color = Color.blue;
        }
        else if(PlayerPrefs.GetInt("color[0]") == 4) {
            CarRend[0].material.color = Color.yellow;
            CarRend2[0].material.color = Color.yellow;
        }
        if(PlayerPrefs.GetInt("color[1]") == 1) {
            CarRend[1].material.color = Color.green;
            CarRend2[1].material.color = Color.green;
        }
        else if(PlayerPrefs.GetInt("color[1]") == 2) {
            CarRend[1].material.color = Color.red;
            CarRend2[1].material.color = Color.red;
        }
        else if(PlayerPrefs.GetInt("color[1]") == 3) {
            CarRend[1].material.color = Color.blue;
            CarRend2[1].material.color = Color.blue;
        }
        else if(PlayerPrefs.GetInt("color[1]") == 4) {
            CarRend[1].material.color = Color.yellow;
            CarRend2[1].material.color = Color.yellow;
        }
        if(PlayerPrefs.GetInt("color[2]") == 1) {
            CarRend[2].material.color = Color.green;
            CarRend2[2].material.color = Color.green;
        }
        else if(PlayerPrefs.GetInt("color[2]") == 2) {
            CarRend[2].material.color = Color.red;
            CarRend2[2].material.color = Color.red;
        }
        else if(PlayerPrefs.GetInt("color[2]") == 3) {
            CarRend[2].material.color = Color.blue;
            CarRend2[2].material.color = Color.blue;
        }
        else if(PlayerPrefs.GetInt("color[2]") == 4) {
            CarRend[2].material.color = Color.yellow;
            CarRend2[2].material.color = Color.yellow;
        }
        if(PlayerPrefs.GetInt("color[3]") == 1) {
            CarRend[3].material.color = Color.green;
            CarRend2[3].material.color = Color.green;
        }
        else if(PlayerPrefs.GetInt("color[3]") == 2) {
            CarRend[3].material.color = Color.red;
            CarRend2[3].material.color = Color.red;
        }
        else if(PlayerPrefs.GetInt("color[3]") == 3) {
            CarRend[3].material.color = Color.blue;
            CarRend2[3].material.color = Color.blue;
        }
        else if(PlayerPrefs.GetInt("color[3]") == 4) {
            CarRend[3].material.color = Color.yellow;
            CarRend2[3].material.color = Color.yellow;
        }
        if(PlayerPrefs.GetInt("color[4]") == 1) {
            CarRend[4].material.color = Color.green;
            CarRend2[4].material.color = Color.green;
        }
        else if(PlayerPrefs.GetInt("color[4]") == 2) {
            CarRend[4].material.color = Color.red;
            CarRend2[4].material.color = Color.red;
        }
        else if(PlayerPrefs.GetInt("color[4]") == 3) {
            CarRend[4].material.color = Color.blue;
            CarRend2[4].material.color = Color.blue;
        }
        else if(PlayerPrefs.GetInt("color[4]") == 4) {
            CarRend[4].material.color = Color.yellow;
            CarRend2[4].material.color = Color.yellow;
        }
        // The first car is free, so it is the selected car until the player moves.
        GameManager.instance.carsno = 0;
        // ONCE reads 0 only before PERMENANT_VAR has ever run, so the unlock flags are set up on
        // the first launch and never reset after that.
        if(PlayerPrefs.GetInt(ONCE) == 0) {
            PERMENANT_VAR();
        }

        // Car 0 is shown first and has no earlier car, so the back button starts hidden.
        back1.SetActive(false);
        carIndex = 0;
        forwardCount = 0;
        sessionCounter = 0;
        lock_main.SetActive(false);
        adbutt.SetActive(false);
        // These are car 0's ratings, the same values back sets when it returns to car 0.
        speed1.value = 40;
        stering1.value = 30;
        break1is.value = 35;
        select1.SetActive(true);
    }

    /// <summary>
    /// Starts the reward path; the coin grant happens later inside the coroutine, after the request
    /// completes.
    /// </summary>
    public void adButton1() {
        Debug.Log("ok2");
        StartCoroutine(HasConnection());
    }

    /// <summary>
    /// Hides the button that buys the current car.
    /// </summary>
    void here() {
        adbutt.SetActive(false);
    }

    /// <summary>
    /// Gives no coins by itself; it runs the same purchase as the buy button for the car on show.
    /// </summary>
    public void giveReward() {
        adbutton();
    }

    /// <summary>
    /// Uses a web request as a connectivity check: if any bytes arrive, 500 coins are added and
    /// saved, otherwise the not-ready image is shown for five seconds.
    /// </summary>
    IEnumerator HasConnection() {
        // The legacy WWW class is yielded below, so the coroutine resumes only once the request
        // has finished or failed.
        WWW www = new WWW("http://www.google.com");
        yield return www;
        // Adding to the field and then saving keeps the field and PlayerPrefs equal; Update shows
        // the new total on the next frame.
        if(www.isDone && www.bytesDownloaded > 0) {
            coin += 500;
            PlayerPrefs.SetInt("coin", coin);
        }
        else if(www.isDone && www.bytesDownloaded == 0) {
            // A finished request with zero bytes counts as no connection.
            print("no connection");
            adNotReady();
        }
        else {
            // Any other outcome also ends with the not-ready image.
            adNotReady();
        }
    }

    /// <summary>
    /// Shows the not-ready image and hides it again after five seconds through wait.
    /// </summary>
    void adNotReady() {
        adimage.SetActive(true);
        // Invoke finds the method by its name string, so renaming wait breaks the delayed hide.
        Invoke("wait", 5f);
    }
   
    /// <summary>
    /// PlayerPrefs keys for the unlock flags of cars 1 to 4, the second to fifth cars; changing a
    /// key string makes saved purchases unreadable.
    /// </summary>
    const string CAR2_UNLOCKED = "CAR2_asd2";
    const string CAR3_UNLOCKED = "CAR3_1232";
    const string CAR4_UNLOCKED = "CAR4_1234";
    const string CAR5_UNLOCKED = "CAR4_123456";
    /// <summary>
    /// Key for the first-run marker checked in Start.
    /// </summary>
    const string ONCE = "ONCE";
    
    /// <summary>
    /// Runs only on first launch: it sets ONCE to a nonzero value so Start skips it later, and
    /// stores 0 for all four unlock flags so every car but the first starts locked.
    /// </summary>
    void PERMENANT_VAR() {
        PlayerPrefs.SetInt(ONCE, 100);
        PlayerPrefs.SetInt(CAR2_UNLOCKED, 0);
        PlayerPrefs.SetInt(CAR3_UNLOCKED, 0);
        PlayerPrefs.SetInt(CAR4_UNLOCKED, 0);
        PlayerPrefs.SetInt(CAR5_UNLOCKED, 0);
       
    }

    /// <summary>
    /// Runs every frame, so coin changes made anywhere in this class appear without an explicit
    /// refresh.
    /// </summary>
    void Update() {
        coins.text = string.Empty + coin;
        // Sets landscape orientation again on each frame.
        Screen.orientation = ScreenOrientation.Landscape;
    }

    /// <summary>
    /// Called by name from the Invoke in adNotReady.
    /// </summary>
    public void wait() {
        adimage.SetActive(false);
    }

    /// <summary>
    /// Runs after a successful purchase, making the bought car the selected car and replacing the
    /// lock overlay and buy button with the select button.
    /// </summary>
    void play_ad() {
        // carIndex still names the car just bought, because adbutton does not change it.
        GameManager.instance.carsno = carIndex;
        adimage.SetActive(false);
        lock_main.SetActive(false);
        adbutt.SetActive(false);
        select1.SetActive(true);
    }

    void after_ad() {
    }

    void error_msg() {
    }

    /// <summary>
    /// Buys the car currently shown, with carIndex from 1 to 4, costing 1000, 2000, 3000 or 4000
    /// coins. Each car after the second needs every earlier car unlocked first. For example, at
    /// carIndex 3 with 3500 saved coins and cars 2 and 3 owned, the player pays 3000, keeps 500
    /// and owns car 4. With too few coins nothing happens. Index 0 has no branch because the first
    /// car is always free.
    /// </summary>
    public void adbutton() {
        // The not-ready image is hidden whether or not the purchase goes through.
        adimage.SetActive(false);


        if(carIndex == 1) {
            if(PlayerPrefs.GetInt(CAR2_UNLOCKED) != 1) {

                // The balance is read from PlayerPrefs, not from the coin field; the two match
                // because every change to the field is saved at once.
                if(PlayerPrefs.GetInt("coin") >= 1000) {
                    unlockimg1.SetActive(false);
                    // The field is lowered and then saved, so PlayerPrefs and the on-screen total
                    // stay equal.
                    coin -= 1000;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt(CAR2_UNLOCKED, 1);
                    play_ad();
                }
            }
        }
       else if(carIndex == 2) {
            // Car 2 can be bought only when car 1 is owned and car 2 is not; otherwise error_msg
            // is called, and it does nothing.
            if(PlayerPrefs.GetInt(CAR2_UNLOCKED) == 1 && PlayerPrefs.GetInt(CAR3_UNLOCKED) != 1) {

                if(PlayerPrefs.GetInt("coin") >= 2000) {
                    unlockimg2.SetActive(false);
                    coin -= 2000;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt(CAR3_UNLOCKED, 1);
                    play_ad();
                }
            }
            else {
                error_msg();
            }
        }

        else if(carIndex == 3) {
            Debug.Log("ok");
            // Needs cars 1 and 2 already owned and car 3 not yet owned.
            if(PlayerPrefs.GetInt(CAR2_UNLOCKED) == 1 && PlayerPrefs.GetInt(CAR3_UNLOCKED) == 1 && PlayerPrefs.GetInt(CAR4_UNLOCKED) != 1) {

                if(PlayerPrefs.GetInt("coin") >= 3000) {
                    unlockimg3.SetActive(false);
                    coin -= 3000;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt(CAR4_UNLOCKED, 1);
                    play_ad();
                }
            }
            else {
                error_msg();
            }
        }

        else if(carIndex == 4) {
            Debug.Log("ok");
            // Needs cars 1, 2 and 3 already owned and car 4 not yet owned.
            if(PlayerPrefs.GetInt(CAR2_UNLOCKED) == 1 && PlayerPrefs.GetInt(CAR3_UNLOCKED) == 1 && PlayerPrefs.GetInt(CAR4_UNLOCKED) == 1 && PlayerPrefs.GetInt(CAR5_UNLOCKED) != 1) {

                if(PlayerPrefs.GetInt("coin") >= 4000) {
                    unlockimg4.SetActive(false);
                    coin -= 4000;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt(CAR5_UNLOCKED, 1);
                    play_ad();
                }
            }
            else {
                error_msg();
            }
        }
    }

    /// <summary>
    /// Loads scene index 0 from the build settings.
    /// </summary>
    public void backlevel() {
        Application.LoadLevel(0);
    }

    /// <summary>
    /// The level loaded depends on GameManager.instance.Scene: 0 loads scene 3, 1 loads scene 5,
    /// and any other value loads nothing.
    /// </summary>
    public void nextlevel() {
        if(GameManager.instance.Scene == 0)
            Application.LoadLevel(3);
        else if(GameManager.instance.Scene == 1)
            Application.LoadLevel(5);
    }


    /// <summary>
    /// Shows the lock overlay and buy button and hides select, so a locked car cannot be chosen.
    /// </summary>
    void lock_show() {
        lock_main.SetActive(true);
        adbutt.SetActive(true);
        select1.SetActive(false);
    }

    /// <summary>
    /// Reverse of lock_show: hides the lock overlay and buy button and shows select.
    /// </summary>
    void unlock_show() {
        lock_main.SetActive(false);
        adbutt.SetActive(false);
        select1.SetActive(true);
    }

    /// <summary>
    /// Spins car 1's two wheels forward by 4 on x with an ease-out over 3.5 seconds; the matching
    /// rotatetyreback methods turn them by -2, so leaving a spot spins the wheels the other way.
    /// </summary>
    public void rotatetyre1() {
        // iTween.RotateBy treats the amount as a count of full turns, so 4.0 is four turns.
        iTween.RotateBy(tyres1[0], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres1[1], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyre2() {
        iTween.RotateBy(tyres2[0], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres2[1], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyre3() {
        iTween.RotateBy(tyres3[0], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres3[1], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyre4() {
        iTween.RotateBy(tyres4[0], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres4[1], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyre5() {
        iTween.RotateBy(tyres5[0], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres5[1], iTween.Hash("X", 4.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    /// <summary>
    /// Named by string as an onstart callback in next and back, so renaming any rotatetyre method
    /// stops the wheel spin.
    /// </summary>
    public void rotatetyreback1() {
        iTween.RotateBy(tyres1[0], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres1[1], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyreback2() {
        iTween.RotateBy(tyres2[0], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres2[1], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyreback3() {
        iTween.RotateBy(tyres3[0], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres3[1], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyreback4() {
        iTween.RotateBy(tyres4[0], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres4[1], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    public void rotatetyreback5() {
        iTween.RotateBy(tyres5[0], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
        iTween.RotateBy(tyres5[1], iTween.Hash("X", -2.0f, "delay", 0.1f, "easetype", "easeoutexpo", "time", 3.5f));
    }

    /// <summary>
    /// Advances to the next car, 1 to 4. Index 4 hides the next button, so carIndex never climbs
    /// past 4 through this path. Each step slides the shown car out to x 83.55 and the new one in
    /// to x 78.86 over five seconds. The camera z moves 300, 295.95, 290.89, 285.8, 281.01 for cars
    /// 0 to 4, so each car has a fixed camera stop.
    /// </summary>
    public void next() {
        adimage.SetActive(false);
        carIndex++;

        if(carIndex == 1) {
            Debug.Log(" i is 1");


            // onstart with onstarttarget gameObject makes iTween call rotatetyreback1 on this
            // object when the slide begins, so car 0's wheels spin as it drives out.
            iTween.MoveTo(carmodel[0], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback1", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[1], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre2", "onstarttarget", gameObject, "time", 5.0f));
            // Only z is given, so the camera keeps its x and y and slides to the stop for car 1.
            iTween.MoveTo(camera, iTween.Hash("z", 295.95f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));
           
            // A flag of 0 means locked; PERMENANT_VAR writes 0 and adbutton writes 1.
            if(PlayerPrefs.GetInt(CAR2_UNLOCKED) == 0) {
                unlockimg1.SetActive(true);
                unlockimg2.SetActive(false);
                unlockimg3.SetActive(false);
                unlockimg4.SetActive(false);
                lock_show();
            }
            else {

                // Only an owned car becomes the selected car; a locked car leaves carsno as it
                // was.
                GameManager.instance.carsno = 1;
                unlockimg1.SetActive(false);
                unlock_show();
            }
            Debug.Log(carIndex);
            // Car 1's ratings; back sets the same three values when it returns to car 1.
            speed1.value = 40;
            stering1.value = 50;
            break1is.value = 30;
            // forwardCount counts forward steps taken and is only read by backxxx.
            forwardCount++;
            // Leaving car 0 always makes an earlier car available, so back is shown.
            back1.SetActive(true);
        }
        else if(carIndex == 2) {
            Debug.Log(" i is 2");



            // Same pattern one step later: car 1 drives out with its wheels turning back, car 2
            // drives in with its wheels turning forward.
            iTween.MoveTo(carmodel[1], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback2", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[2], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre3", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(camera, iTween.Hash("z", 290.89f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));

            if(PlayerPrefs.GetInt(CAR3_UNLOCKED) == 0) {
                unlockimg2.SetActive(true);
                unlockimg1.SetActive(false);
                unlockimg3.SetActive(false);
                unlockimg4.SetActive(false);
                lock_show();
            }
            else {

                unlockimg2.SetActive(false);
                GameManager.instance.carsno = 2;
                unlock_show();
            }
            // Car 2's ratings, matching back's car 2 branch.
            speed1.value = 50;
            stering1.value = 60;
            break1is.value = 45;
        }
        else if(carIndex == 3) {
            Debug.Log("tyre4");
            iTween.MoveTo(carmodel[2], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback3", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[3], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre4", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(camera, iTween.Hash("z", 285.8f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));
           
            if(PlayerPrefs.GetInt(CAR4_UNLOCKED) == 0) {
                unlockimg3.SetActive(true);
                unlockimg2.SetActive(false);
                unlockimg1.SetActive(false);
                unlockimg4.SetActive(false);
                lock_show();
            }
            else {

                GameManager.instance.carsno = 3;
                unlockimg3.SetActive(false);
                unlock_show();
            }
            Debug.Log(carIndex);
            speed1.value = 65;
            stering1.value = 80;
            break1is.value = 70;
        }
        else if(carIndex == 4) {

            iTween.MoveTo(carmodel[3], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback4", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[4], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre5", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(camera, iTween.Hash("z", 281.01f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));

            if(PlayerPrefs.GetInt(CAR5_UNLOCKED) == 0) {
                unlockimg4.SetActive(true);
                unlockimg2.SetActive(false);
                unlockimg3.SetActive(false);
                unlockimg1.SetActive(false);
                lock_show();
            }
            else {

                GameManager.instance.carsno = 4;
                unlockimg4.SetActive(false);
                unlock_show();
            }
            Debug.Log(carIndex);
            speed1.value = 90;
            stering1.value = 90;
            break1is.value = 100; 
            // Car 4 is the last one, so next is hidden here and carIndex cannot go past 4 by this
            // path.
            next1.SetActive(false);
        }

    }


    /// <summary>
    /// Adjusts buttons based on carIndex before decrementing it, so the checks refer to the car
    /// being left. It does nothing when forwardCount is still 0, which keeps carIndex from falling
    /// below 0 if no forward step was taken.
    /// </summary>
    public void backxxx() {
        // Branches on carIndex before it is lowered, so these checks concern the car being left.
        if(carIndex == 2) {

            if(PlayerPrefs.GetInt(CAR2_UNLOCKED) == 0) {
                lock_show();
            }
            next1.SetActive(true);

        }
        else if(carIndex == 1) {

            back1.SetActive(false);
            next1.SetActive(true);
        }
        // Turns the next button back on when forwardCount is exactly 2.
        if(forwardCount == 2) {
            Debug.Log("aya");
            next1.SetActive(true);
        }

        // If forwardCount is 0, carIndex is left unchanged.
        if(forwardCount != 0) {
            carIndex--;
            if(carIndex == 0) {

                lock_main.SetActive(false);
                select1.SetActive(true);
                adbutt.SetActive(false);
            }

            else if(carIndex == 1) {

            }
        }
    }

    /// <summary>
    /// Steps back one car and mirrors next: the same positions, camera stops and ratings for the
    /// car arrived at. The first car needs no lock check because it is always free, and it hides
    /// the back button to stop carIndex going below 0.
    /// </summary>
    public void back() { 
        adimage.SetActive(false);
        carIndex--;

        // Arriving at car 3 from car 4: car 4 drives out to x 83.55 and car 3 returns to 78.86,
        // with the camera at car 3's stop.
        if(carIndex == 3) {

            iTween.MoveTo(carmodel[4], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback5", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[3], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre4", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(camera, iTween.Hash("z", 285.8f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));

            // Each branch turns off every overlay but the one for the locked car arrived at, so no
            // overlay from an earlier screen stays visible.
            if(PlayerPrefs.GetInt(CAR4_UNLOCKED) == 0) {
                unlockimg1.SetActive(false);
                unlockimg2.SetActive(false);
                unlockimg3.SetActive(true);
                unlockimg4.SetActive(false);
                lock_show();

            }
            else {
                unlockimg1.SetActive(false);
                unlockimg2.SetActive(false);
                unlockimg3.SetActive(false);
                unlockimg4.SetActive(false);
                GameManager.instance.carsno = 3;
                unlock_show();
            }
            Debug.Log(carIndex);
            speed1.value = 65;
            stering1.value = 80;
            break1is.value = 70;
            // Any car below 4 has a later car, so next is shown again after car 4 hid it.
            next1.SetActive(true);
            back1.SetActive(true);
        }
        // These are separate ifs rather than else-ifs. Only one can match because carIndex changes
        // only once per call.
        if(carIndex == 2) {

            iTween.MoveTo(carmodel[3], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback4", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[2], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre3", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(camera, iTween.Hash("z", 290.89f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));

            if(PlayerPrefs.GetInt(CAR3_UNLOCKED) == 0) {
                unlockimg1.SetActive(false);
                unlockimg2.SetActive(true);
                unlockimg3.SetActive(false);
                unlockimg4.SetActive(false);
                lock_show();
            }
            else {
                GameManager.instance.carsno = 2;
                unlockimg1.SetActive(false);
                unlockimg2.SetActive(false);
                unlockimg3.SetActive(false);
                unlockimg4.SetActive(false);
                unlock_show();
            }
            Debug.Log(carIndex);
            speed1.value = 50;
            stering1.value = 60;
            break1is.value = 45;
            next1.SetActive(true);
            back1.SetActive(true);
        }
        // Arriving at car 1 moves car 2 out and car 1 in, with car 1's camera stop and ratings as
        // in next.
        if(carIndex == 1) {

            iTween.MoveTo(carmodel[2], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback3", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[1], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre2", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(camera, iTween.Hash("z", 295.95f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));

            if(PlayerPrefs.GetInt(CAR2_UNLOCKED) == 0) {
                unlockimg1.SetActive(true);
                unlockimg2.SetActive(false);
                unlockimg3.SetActive(false);
                unlockimg4.SetActive(false);
                lock_show();
            }

            else {


                GameManager.instance.carsno = 1;
                unlockimg1.SetActive(false);
                unlockimg2.SetActive(false);
                unlockimg3.SetActive(false);
                unlockimg4.SetActive(false);
                unlock_show();
            }
            Debug.Log(carIndex);
            speed1.value = 40;
            stering1.value = 50;
            break1is.value = 30;
            next1.SetActive(true); 
            back1.SetActive(true);
        }
        else if(carIndex == 0) {

            // Back at car 0: car 1 drives out, car 0 returns and the camera goes back to its
            // starting z of 300.
            iTween.MoveTo(carmodel[1], iTween.Hash("X", 83.55f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyreback2", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(carmodel[0], iTween.Hash("X", 78.86f, "delay", 0.1f, "easetype", "easeinlinear", "onstart", "rotatetyre1", "onstarttarget", gameObject, "time", 5.0f));
            iTween.MoveTo(camera, iTween.Hash("z", 300.0f, "delay", 0.1f, "easetype", "easeinlinear", "time", 5.0f));

            // Car 0 is selected with no lock check, as Start also does.
            GameManager.instance.carsno = 0;
            unlockimg1.SetActive(false);
            unlockimg2.SetActive(false);
            unlockimg3.SetActive(false);
            unlockimg4.SetActive(false);
            unlock_show();
            Debug.Log(carIndex);
            speed1.value = 40;
            stering1.value = 30;
            break1is.value = 35;
            next1.SetActive(true);
            back1.SetActive(false); 
        }
    }
    /// <summary>
    /// Paints both renderers of the current car and stores the choice as 1 green, 2 red, 3 blue
    /// or 4 yellow under color[carIndex]. Start reads the same numbers, and 0 or any other value
    /// leaves the material colour as it is.
    /// </summary>
    public void greencolor() {
        // Only the branch equal to carIndex runs; for car 2 it paints CarRend[2] green and saves 1
        // under "color[2]".
        if(carIndex == 0) {
            CarRend[0].material.color = Color.green;
            PlayerPrefs.SetInt("color[0]", 1);
        }
        if(carIndex == 1) {
            CarRend[1].material.color = Color.green;
            PlayerPrefs.SetInt("color[1]", 1);
        }
        if(carIndex == 2) {
            CarRend[2].material.color = Color.green;
            PlayerPrefs.SetInt("color[2]", 1);
        }
        if(carIndex == 3) {
            CarRend[3].material.color = Color.green;
            PlayerPrefs.SetInt("color[3]", 1);
        }
        if(carIndex == 4) {
            CarRend[4].material.color = Color.green;
            PlayerPrefs.SetInt("color[4]", 1);
        }
        if(carIndex == 5) {
            CarRend[5].material.color = Color.green;
            PlayerPrefs.SetInt("color[5]", 1);
        }
        if(carIndex == 6) {
            CarRend[6].material.color = Color.green;
            PlayerPrefs.SetInt("color[6]", 1);
        }
        if(carIndex == 7) {
            CarRend[7].material.color = Color.green;
            PlayerPrefs.SetInt("color[7]", 1);
        }
        if(carIndex == 8) {
            CarRend[8].material.color = Color.green;
            PlayerPrefs.SetInt("color[8]", 1);
        }
        if(carIndex == 9) {
            CarRend[9].material.color = Color.green;
            PlayerPrefs.SetInt("color[9]", 1);
        }
        // Copies whatever CarRend now shows to the matching CarRend2 entry, so both renderers of
        // the car have the same colour.
        CarRend2[carIndex].material.color = CarRend[carIndex].material.color;
    }

    /// <summary>
    /// Same as greencolor but paints red and saves code 2.
    /// </summary>
    public void redcolor() {
        if(carIndex == 0) {
            CarRend[0].material.color = Color.red;
            PlayerPrefs.SetInt("color[0]", 2);
        }
        if(carIndex == 1) {
            CarRend[1].material.color = Color.red;
            PlayerPrefs.SetInt("color[1]", 2);
        }
        if(carIndex == 2) {
            CarRend[2].material.color = Color.red;
            PlayerPrefs.SetInt("color[2]", 2);
        }
        if(carIndex == 3) {
            CarRend[3].material.color = Color.red;
            PlayerPrefs.SetInt("color[3]", 2);
        }
        if(carIndex == 4) {
            CarRend[4].material.color = Color.red;
            PlayerPrefs.SetInt("color[4]", 2);
        }
        if(carIndex == 5) {
            CarRend[5].material.color = Color.red;
            PlayerPrefs.SetInt("color[5]", 2);
        }
        if(carIndex == 6) {
            CarRend[6].material.color = Color.red;
            PlayerPrefs.SetInt("color[6]", 2);
        }
        if(carIndex == 7) {
            CarRend[7].material.color = Color.red;
            PlayerPrefs.SetInt("color[7]", 2);
        }
        if(carIndex == 8) {
            CarRend[8].material.color = Color.red;
            PlayerPrefs.SetInt("color[8]", 2);
        }
        if(carIndex == 9) {
            CarRend[9].material.color = Color.red;
            PlayerPrefs.SetInt("color[9]", 2);
        }
        CarRend2[carIndex].material.color = CarRend[carIndex].material.color;
    }

    /// <summary>
    /// Same as greencolor but paints blue and saves code 3.
    /// </summary>
    public void bluecolor() {
        if(carIndex == 0) {
            CarRend[0].material.color = Color.blue;
            PlayerPrefs.SetInt("color[0]", 3);
        }
        if(carIndex == 1) {
            CarRend[1].material.color = Color.blue;
            PlayerPrefs.SetInt("color[1]", 3);
        }
        if(carIndex == 2) {
            CarRend[2].material.color = Color.blue;
            PlayerPrefs.SetInt("color[2]", 3);
        }
        if(carIndex == 3) {
            CarRend[3].material.color = Color.blue;
            PlayerPrefs.SetInt("color[3]", 3);
        }
        if(carIndex == 4) {
            CarRend[4].material.color = Color.blue;
            PlayerPrefs.SetInt("color[4]", 3);
        }
        if(carIndex == 5) {
            CarRend[5].material.color = Color.blue;
            PlayerPrefs.SetInt("color[5]", 3);
        }
        if(carIndex == 6) {
            CarRend[6].material.color = Color.blue;
            PlayerPrefs.SetInt("color[6]", 3);
        }
        if(carIndex == 7) {
            CarRend[7].material.color = Color.blue;
            PlayerPrefs.SetInt("color[7]", 3);
        }
        if(carIndex == 8) {
            CarRend[8].material.color = Color.blue;
            PlayerPrefs.SetInt("color[8]", 3);
        }
        if(carIndex == 9) {
            CarRend[9].material.color = Color.blue;
            PlayerPrefs.SetInt("color[9]", 3);
        }
        CarRend2[carIndex].material.color = CarRend[carIndex].material.color;
    }
    /// <summary>
    /// Same as greencolor but paints yellow and saves code 4.
    /// </summary>
    public void yellowcolor() {
        if(carIndex == 0) {
            CarRend[0].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[0]", 4);
        }
        if(carIndex == 1) {
            CarRend[1].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[1]", 4);
        }
        if(carIndex == 2) {
            CarRend[2].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[2]", 4);
        }
        if(carIndex == 3) {
            CarRend[3].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[3]", 4);
        }
        if(carIndex == 4) {
            CarRend[4].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[4]", 4);
        }
        if(carIndex == 5) {
            CarRend[5].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[5]", 4);
        }
        if(carIndex == 6) {
            CarRend[6].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[6]", 4);
        }
        if(carIndex == 7) {
            CarRend[7].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[7]", 4);
        }
        if(carIndex == 8) {
            CarRend[8].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[8]", 4);
        }
        if(carIndex == 9) {
            CarRend[9].material.color = Color.yellow;
            PlayerPrefs.SetInt("color[9]", 4);
        }
        CarRend2[carIndex].material.color = CarRend[carIndex].material.color;
    }
}
