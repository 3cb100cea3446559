/*
 * Times a level by counting up while pause is false, shows the elapsed time as mm:ss, and grades
 * it into a 0–3 star rating against three ascending thresholds. Each frame it looks up the
 * "gamecontroller" object and grades or ends the round only while that controller's timeoverchk is
 * true. Past 200 seconds it ends the round by showing ads, clearing the controller's flags,
 * freezing the player, opening the time-over dialog and setting Time.timeScale to 0. Start leaves
 * the clock paused, so other code must clear pause to start it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class timeManager : MonoBehaviour
{

    public Text timer;
    public float settime;
    public float ThirdStarTime;
    public float SecondStarTime;
    public float firstStarTime;
    public float fourthStarTimef;
    public bool timepause=true;
    public int star=3;
    public float LevelTime = 100.0f;
    public bool pause = true;

    public timeManager(float levelT)
    {
        this.LevelTime = levelT;
    }
    void init(float levelT)
    {
        this.LevelTime = levelT;
    }
    // Use this for initialization
    void Start()
    {
        pause = true;
    }
    void Update()
    {
        if (!pause)
        {
            // While the round runs the rating is recomputed from 3 every frame; once it stops
            // (level complete, pause, time over) the last rating is kept. A time exactly equal to
            // a threshold matches none of the strict comparisons, so for that frame it keeps the
            // higher rating.
            if (GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk == true)
                star = 3;
            // Later checks override earlier ones. With thresholds 30, 60 and 90, a time of 45
            // gives 2 stars, 75 gives 1 and 95 gives 0.
            if(this.LevelTime > this.firstStarTime && this.LevelTime<this.SecondStarTime && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk == true)
            {
                star = 2;
            }
            if (this.LevelTime > this.SecondStarTime && this.LevelTime<this.ThirdStarTime && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk == true)
            {
                star = 1;
            }
            if (this.LevelTime > this.ThirdStarTime && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk == true)
                star = 0;
            // timeoverfun clears timeoverchk, so from the next frame on none of these checks match
            // and it is not called again.
            if (this.LevelTime > 200.0f && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk == true)
            {
                this.timeoverfun();
            }
            // The time is added after the checks, so they grade the previous frame's total.
            this.LevelTime = this.LevelTime + Time.deltaTime;

            // For example, 125.7 seconds gives 2 minutes and 5 seconds, shown as "02:05".
            float minutes = Mathf.FloorToInt(LevelTime / 60);
            float seconds = Mathf.FloorToInt(LevelTime % 60);

            timer.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }
    void timeoverfun() {
        AdsManager.Instance.showUnityApplovinAdmob();
        AdsManager.Instance.showBanner();
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
        AudioListener.pause = true;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().levelcompltchk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().gameoverchk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().pausechk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().Main_player.GetComponent<Rigidbody>().isKinematic = true;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverdialog.SetActive(true);
        // With timeScale at 0, Time.deltaTime is 0, so LevelTime stops growing even though pause
        // stays false.
        Time.timeScale = 0.0f;
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so the delay never ends while Time.timeScale is 0.
    /// </summary>
    IEnumerator timeoverdely(float duration) {
        yield return new WaitForSeconds(duration);
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverdialog.SetActive(true);
        Time.timeScale = 0.0f;
    }
}
