/*
 * Runs one timed level out of twenty. Start reads the level number from PlayerPrefs and sets that
 * level's time limit and reward. It also moves the four car objects to the start point, spawns
 * extra prefabs on some even-numbered levels and shows the matching pickup checkpoint. Update
 * redraws the result texts, shows the drop checkpoint once the static p_cardrive.pickcomplite flag
 * is set, and counts the clock down while p_cardrive.timerstop is false. Reaching 0:0 calls
 * Level_failed, while a true levelbool on any frame pays the reward, records the level and keeps
 * the best star rating. The public next, restart and home methods load the following level, the
 * same level or the choosecar scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Board : MonoBehaviour {

    /// <summary>
    /// Every public Canvas, Text and array field is only read, never assigned, in this class, so
    /// each must be set before Start and Update first use it, or the access throws.
    /// </summary>
    public Canvas levelcomplited;

    /// <summary>
    /// Read once in Start and used as the switch key there and in the completion branch of Update;
    /// next does not use it but reads the saved levelcomplited key instead.
    /// </summary>
    int level;
    /// <summary>
    /// One index serves both checkpointpickup and checkpointdrop, so the same slot in the two
    /// arrays pairs the objects of one level; neither array is ever deactivated here.
    /// </summary>
    int checkpoint;
    public GameObject[] checkpointpickup;
    public GameObject[] checkpointdrop;
    /// <summary>
    /// minutes and seconds together hold the time left. Both are floats but only ever take whole
    /// values, because Update only adds or subtracts whole units and assigns whole numbers.
    /// </summary>
    float minutes = 3f;
    public static int killed;

    /// <summary>
    /// Every starting value set in Start lies between 0 and 59, which the rollover to 59 in Update
    /// relies on to keep the display consistent.
    /// </summary>
    float seconds;
    /// <summary>
    /// Hundredths of the current second, counting down from 100 to 0. Starting at 0 makes the first
    /// Update take one second off at once, so a 2:30 limit shows 2:29 on the first frame.
    /// </summary>
    float miliseconds;

    public Text timertxt;

    /// <summary>
    /// Start writes car[0] to car[3], so the array needs at least four entries; each level moves
    /// all four to the same point.
    /// </summary>
    public GameObject[] car;

    public Canvas levelfailed;

    /// <summary>
    /// Static, so it keeps its value across scene loads; Start clears it for that reason. While it
    /// is true on a frame, Update runs the completion payout and clears it again in the same frame.
    /// </summary>
    public static bool levelbool = false;

    /// <summary>
    /// Reward added to the saved totalmoney on completion, and shown each frame in moneyearned; it
    /// stays 0 for a level number outside 1 to 20.
    /// </summary>
    int givemoney;


    /// <summary>
    /// These three texts pair with the three failed* texts below; Update rewrites all six every
    /// frame, whichever canvas is enabled.
    /// </summary>
    public Text moneyearned;
    public Text timetxt;
    public Text totalmoney;

    public Text failedmoneyearned;
    public Text failedtimetxt;
    public Text failedtotalmoney;

    // Use this for initialization
    void Start () {

        // A static flag left true by an earlier run of the scene would otherwise trigger the
        // completion branch on the very first Update.
        levelbool = false;

        // If the stored level is outside 1 to 20, no case matches: checkpoint stays 0, so the first
        // pickup checkpoint is shown, givemoney stays 0 and the limit keeps the field default of
        // 3:00.
        level = PlayerPrefs.GetInt ("level");
        switch (level) {

                // Each case sets the same four things: a limit as minutes plus seconds, the
                // reward, the start point and the checkpoint index. Level 1 allows 2:30, that is
                // 150 seconds, and pays 100; across all twenty levels the reward rises from 100 to
                // 300 and the limit ranges from 1:47 to 2:40.
                case 1:
                    givemoney = 100;
                    minutes = 2f;
                    seconds = 30f;

                    // X and Z change from level to level while Y is -6.52 in all twenty cases.
                    car [0].transform.position = new Vector3 (-1003.33f, -6.52f, -1.319f);
                    car [1].transform.position = new Vector3 (-1003.33f, -6.52f, -1.319f);
                    car [2].transform.position = new Vector3 (-1003.33f, -6.52f, -1.319f);
                    car [3].transform.position = new Vector3 (-1003.33f, -6.52f, -1.319f);
                    // checkpoint is the zero-based index, level - 1 for every listed level.
                    // checkpointpickup and checkpointdrop therefore need at least twenty entries
                    // each.
                    checkpoint = 0;
                    break;

                case 2:
                    minutes = 2f;
                    seconds = 0f;
                    givemoney = 125;
                    car [0].transform.position = new Vector3 (-934.43f, -6.52f, -1.319f);
                    car [1].transform.position = new Vector3 (-934.43f, -6.52f, -1.319f);
                    car [2].transform.position = new Vector3 (-934.43f, -6.52f, -1.319f);
                    car [3].transform.position = new Vector3 (-934.43f, -6.52f, -1.319f);
                    checkpoint = 1;
                    break;

                case 3:
                    minutes = 2f;
                    seconds = 0f;
                    givemoney = 140;
                    car [0].transform.position = new Vector3 (-824f, -6.52f, -98.2f);
                    car [1].transform.position = new Vector3 (-824f, -6.52f, -98.2f);
                    car [2].transform.position = new Vector3 (-824f, -6.52f, -98.2f);
                    car [3].transform.position = new Vector3 (-824f, -6.52f, -98.2f);
                    checkpoint = 2;
                    break;

                case 4:
                    minutes = 2f;
                    seconds = 5f;
                    givemoney = 150;
                    car [0].transform.position = new Vector3 (-824f, -6.52f, 133.8f);
                    car [1].transform.position = new Vector3 (-824f, -6.52f, 133.8f);
                    car [2].transform.position = new Vector3 (-824f, -6.52f, 133.8f);
                    car [3].transform.position = new Vector3 (-824f, -6.52f, 133.8f);
                    checkpoint = 3;
                    break;

                case 5:
                    minutes = 2f;
                    seconds = 0f;
                    givemoney = 155;

                    car [0].transform.position = new Vector3 (-872.07f, -6.52f, 133.8f);
                    car [1].transform.position = new Vector3 (-872.07f, -6.52f, 133.8f);
                    car [2].transform.position = new Vector3 (-872.07f, -6.52f, 133.8f);
                    car [3].transform.position = new Vector3 (-872.07f, -6.52f, 133.8f);
                    checkpoint = 4;
                    break;

                case 6:
                    minutes = 2f;
                    seconds = 30f;
                    givemoney = 160;
                    car [0].transform.position = new Vector3 (-872.07f, -6.52f, 66.07f);
                    car [1].transform.position = new Vector3 (-872.07f, -6.52f, 66.07f);
                    car [2].transform.position = new Vector3 (-872.07f, -6.52f, 66.07f);
                    car [3].transform.position = new Vector3 (-872.07f, -6.52f, 66.07f);
                    // Levels 6, 8, 10, 12, 14, 16, 18 and 20 also call their matching l-method to
                    // spawn extra prefabs; no other level spawns anything here.
                    l6 ();
                    checkpoint = 5;
                    break;

                case 7:
                    minutes = 1f;
                    seconds = 55f;
                    givemoney = 170;
                    car [0].transform.position = new Vector3 (-934.02f, -6.52f, -168.17f);
                    car [1].transform.position = new Vector3 (-934.02f, -6.52f, -168.17f);
                    car [2].transform.position = new Vector3 (-934.02f, -6.52f, -168.17f);
                    car [3].transform.position = new Vector3 (-934.02f, -6.52f, -168.17f);
                    checkpoint = 6;
                    break;
                case 8:
                    minutes = 2f;
                    seconds = 10f;
                    givemoney = 180;
                    car [0].transform.position = new Vector3 (-872.27f, -6.52f, -78.58f);
                    car [1].transform.position = new Vector3 (-872.27f, -6.52f, -78.58f);
                    car [2].transform.position = new Vector3 (-872.27f, -6.52f, -78.58f);
                    car [3].transform.position = new Vector3 (-872.27f, -6.52f, -78.58f);
                    l8();
                    checkpoint = 7;
                    break;
                case 9:
                    minutes = 1f;
                    seconds = 50f;
                    givemoney = 190;
                    car [0].transform.position = new Vector3 (-969.14f, -6.52f, -169.01f);
                    car [1].transform.position = new Vector3 (-969.14f, -6.52f, -169.01f);
                    car [2].transform.position = new Vector3 (-969.14f, -6.52f, -169.01f);
                    car [3].transform.position = new Vector3 (-969.14f, -6.52f, -169.01f);
                    checkpoint = 8;
                    break;
                case 10:
                    minutes = 2f;
                    seconds = 20f;
                    givemoney = 200;
                    car [0].transform.position = new Vector3 (-969.14f, -6.52f, -100.15f);
                    car [1].transform.position = new Vector3 (-969.14f, -6.52f, -100.15f);
                    car [2].transform.position = new Vector3 (-969.14f, -6.52f, -100.15f);
                    car [3].transform.position = new Vector3 (-969.14f, -6.52f, -100.15f);
                    l10();
                    checkpoint = 9;
                    break;
                case 11:
                    minutes = 1f;
                    seconds = 55f;
                    givemoney = 210;
                    car [0].transform.position = new Vector3 (-872.08f, -6.52f, -85.82f);
                    car [1].transform.position = new Vector3 (-872.08f, -6.52f, -85.82f);
                    car [2].transform.position = new Vector3 (-872.08f, -6.52f, -85.82f);
                    car [3].transform.position = new Vector3 (-872.08f, -6.52f, -85.82f);
                    checkpoint = 10;
                    break;
                case 12:
                    minutes = 2f;
                    seconds = 30f;
                    givemoney = 220;
                    car [0].transform.position = new Vector3 (-935.35f, -6.52f, -171.52f);
                    car [1].transform.position = new Vector3 (-935.35f, -6.52f, -171.52f);
                    car [2].transform.position = new Vector3 (-935.35f, -6.52f, -171.52f);
                    car [3].transform.position = new Vector3 (-935.35f, -6.52f, -171.52f);
                l12();
                    checkpoint = 11;
                    break;
                case 13:
                    minutes = 1f;
                    seconds = 50f;
                    givemoney = 230;
                    car [0].transform.position = new Vector3 (-1005.09f, -6.52f, -109.54f);
                    car [1].transform.position = new Vector3 (-1005.09f, -6.52f, -109.54f);
                    car [2].transform.position = new Vector3 (-1005.09f, -6.52f, -109.54f);
                    car [3].transform.position = new Vector3 (-1005.09f, -6.52f, -109.54f);
                    checkpoint = 12;
                    break;
                case 14:
                    minutes = 2f;
                    seconds = 35f;
                    givemoney = 240;
                    car [0].transform.position = new Vector3 (-934.54f, -6.52f, -74.51f);
                    car [1].transform.position = new Vector3 (-934.54f, -6.52f, -74.51f);
                    car [2].transform.position = new Vector3 (-934.54f, -6.52f, -74.51f);
                    car [3].transform.position = new Vector3 (-934.54f, -6.52f, -74.51f);
                l14();
                    checkpoint = 13;
                    break;
                case 15:
                    minutes = 1f;
                    seconds = 48f;
                    givemoney = 250;
                    car [0].transform.position = new Vector3 (-900.13f, -6.52f, -15.2f);
                    car [1].transform.position = new Vector3 (-900.13f, -6.52f, -15.2f);
                    car [2].transform.position = new Vector3 (-900.13f, -6.52f, -15.2f);
                    car [3].transform.position = new Vector3 (-900.13f, -6.52f, -15.2f);
                    checkpoint = 14;
                    break;
                case 16:
                    minutes = 2f;
                    seconds = 5f;
                    givemoney = 260;
                    car [0].transform.position = new Vector3 (-935.27f, -6.52f, 100.4f);
                    car [1].transform.position = new Vector3 (-935.27f, -6.52f, 100.4f);
                    car [2].transform.position = new Vector3 (-935.27f, -6.52f, 100.4f);
                    car [3].transform.position = new Vector3 (-935.27f, -6.52f, 100.4f);
                l16();
                    checkpoint = 15;
                    break;
                case 17:
                    minutes = 1f;
                    seconds = 47f;
                    givemoney = 270;
                    car [0].transform.position = new Vector3 (-823.92f, -6.52f, 132.3f);
                    car [1].transform.position = new Vector3 (-823.92f, -6.52f, 132.3f);
                    car [2].transform.position = new Vector3 (-823.92f, -6.52f, 132.3f);
                    car [3].transform.position = new Vector3 (-823.92f, -6.52f, 132.3f);
                    checkpoint = 16;
                    break;
                case 18:
                    minutes = 2f;
                    seconds = 0f;
                    givemoney = 280;
                    car [0].transform.position = new Vector3 (-1003.521f, -6.52f, -166f);
                    car [1].transform.position = new Vector3 (-1003.521f, -6.52f, -166f);
                    car [2].transform.position = new Vector3 (-1003.521f, -6.52f, -166f);
                    car [3].transform.position = new Vector3 (-1003.521f, -6.52f, -166f);
                l18();
                    checkpoint = 17;
                    break;
                case 19:
                    minutes = 2f;
                    seconds = 0f;
                    givemoney = 290;
                    car [0].transform.position = new Vector3 (-1065.73f, -6.52f, 81.3f);
                    car [1].transform.position = new Vector3 (-1065.73f, -6.52f, 81.3f);
                    car [2].transform.position = new Vector3 (-1065.73f, -6.52f, 81.3f);
                    car [3].transform.position = new Vector3 (-1065.73f, -6.52f, 81.3f);
                    checkpoint = 18;
                    break;
                case 20:
                    minutes = 2f;
                    seconds = 40f;
                    givemoney = 300;
                    car [0].transform.position = new Vector3 (-823.7f, -6.52f, 130.5f);
                    car [1].transform.position = new Vector3 (-823.7f, -6.52f, 130.5f);
                    car [2].transform.position = new Vector3 (-823.7f, -6.52f, 130.5f);
                    car [3].transform.position = new Vector3 (-823.7f, -6.52f, 130.5f);
                l20();
                    checkpoint = 19;
                    break;

                }
        // Runs for any stored level after the switch, so checkpointpickup must hold an element at
        // this index. The drop object at the same index is shown only later, from Update.
        checkpointpickup [checkpoint].SetActive (true);
        }
    

    // Update is called once per frame
    void Update () {
        // Rebuilt every frame. totalmoney is read from PlayerPrefs each time, so the frame after a
        // completion already shows the total with givemoney added.
        moneyearned.text= "" + givemoney;
        totalmoney.text = "" + PlayerPrefs.GetInt("totalmoney");
        // A failed run pays nothing, so the failure screen always shows 0 earned.
        failedmoneyearned.text = "" + 0;
        failedtotalmoney.text = "" + PlayerPrefs.GetInt("totalmoney");

        // Static flag on p_cardrive. SetActive(true) is repeated on every frame it stays true,
        // which has no further effect once the object is active; the completion cases clear it.
        if (p_cardrive.pickcomplite) {
          
            checkpointdrop [checkpoint].SetActive (true);
        }
        // The clock only runs while p_cardrive.timerstop is false; Level_failed sets it to true,
        // which freezes the values shown at that moment.
        if (!p_cardrive.timerstop) {
            // Each time the hundredths run out, one whole second comes off. With 2:00 left,
            // seconds is 0, so a minute is borrowed and the clock shows 1:59; with 1:05 left it
            // simply becomes 1:04.
            if (miliseconds <= 0) {
                if (seconds <= 0) {
                    minutes--;
                    seconds = 59;
                } else if (seconds >= 0) {

                    seconds--;
                }
                // The counter is refilled to 100 rather than having 100 added, so any amount it
                // went below 0 on that frame is dropped instead of carried into the next second.
                miliseconds = 100;
            }
            // Time.deltaTime is in seconds, so multiplying by 100 turns it into hundredths; at 50
            // frames per second each frame removes 2.
            miliseconds -= Time.deltaTime * 100f;
            // Values are not zero-padded and the cast drops the fraction: 1 minute, 5 seconds and
            // 37.8 hundredths print as 1:5:37.
            timertxt.text = string.Format("{0}:{1}:{2}", minutes, seconds, (int)miliseconds);
            timetxt.text = string.Format("{0}:{1}:{2}", minutes, seconds, (int)miliseconds);
            // Fixed text, since a failure means no time was left.
            failedtimetxt.text = "00:00";

        }

        // With 0:1 left the next tick produces 0:0, and the level fails on that same frame, before
        // any hundredths of the last second are counted down.
        if (minutes <= 0 && seconds <= 0) {
            videoad ();
            // GameObject.Find only returns an active object with this exact name, so a SOUND
            // object carrying BGSound must be active in the scene when the time runs out.
            GameObject GOS = GameObject.Find ("SOUND");
            BGSound p = GOS.GetComponent<BGSound> ();
            if (GOS) {
                p.policesirestop ();
            }
            GameObject GOT = GameObject.Find ("SOUND");
            BGSound p1 = GOT.GetComponent<BGSound> ();
            p1.StopPlayBG ();
            // Level_failed stops the clock, so the reset to 5:00 below keeps this check false from
            // the next frame on. Without it, the ad, the sound calls and the failure would repeat
            // every frame.
            Level_failed ();
            minutes = 5f;
            seconds = 0f;
        }
        // Checked after the timeout block, so on a frame where both hold, the failure runs first
        // and the completion still runs after it with the reset 5:00 as time left.
        if (Board.levelbool) {
                GameObject GO = GameObject.Find ("SOUND");
                BGSound p = GO.GetComponent<BGSound> ();
                if (GO) {
                    p.policesirestop ();
                }
                GameObject GOT = GameObject.Find ("SOUND");
                BGSound p1 = GOT.GetComponent<BGSound> ();
                p1.StopPlayBG ();
                // level is the one read in Start. The twenty cases differ only in their star
                // thresholds, given in seconds left.
                switch (level) {

                    // Each case runs the same steps in the same order. It shows the completion
                    // canvas, clears levelbool, shows the ad, clears the pickup flag, pays
                    // givemoney and saves, records the level for next, then updates the star key;
                    // the cases differ only in their thresholds.
                    case 1:
                        levelcomplited.enabled = true;
                        levelbool = false;
                        videoad ();
                        // pickcomplite is static, so without clearing it here the next loaded
                        // level's Update would show its drop checkpoint from the first frame.
                        p_cardrive.pickcomplite = false;
                        // Reads the stored total and writes it back with the reward added; Save
                        // follows at once so the new total is written to disk before anything else
                        // happens.
                        PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                        PlayerPrefs.Save ();
                        // next reads this key to choose the level to load; it is not followed by
                        // its own Save call.
                        PlayerPrefs.SetInt ("levelcomplited", level);

                        // Star ratings are stored per car and per level: with car 2 on level 1 the
                        // key is Level_2_1_Star. The level part is read again from PlayerPrefs
                        // rather than taken from the field.
                        string key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                    // PlayerPrefs.GetInt returns 0 for a key never written, and n is always at
                    // least 1, so the first completion of a level with a given car always stores a
                    // rating.
                    int value = PlayerPrefs.GetInt (key);
                    // a is the whole seconds left on the frame the flag is seen. On level 1, 1:35
                    // gives 95, which is at least 90, for 3 stars; 1:10 gives 70 for 2 stars; 0:50
                    // gives 50 for 1 star.
                    int a = ((int)minutes * 60) + (int)seconds;
                    int n = 0;
                    if (a >= 90) {
                         n = 3;
                        } else if (a >= 60) {

                         n = 2;
                        } else {
                        n = 1;
                     }
                    // Only a better rating is written, so replaying a level more slowly never
                    // lowers its stored stars.
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    
                    break;


                case 2:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    // Level 2 has a 2:00 limit, so 3 stars need at most 60 of its 120 seconds
                    // used, and 2 stars at most 80.
                    if (a >= 60) {
                        n = 3;
                    } else if (a >= 40) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 3:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);

                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 60) {
                        n = 3;
                    } else if (a >= 40) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 4:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 60) {
                        n = 3;
                    } else if (a >= 45) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 5:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    // Level 5 example: finishing with 0:40 left gives 40, below 50 but at least
                    // 35, so 2 stars.
                    if (a >= 50) {
                        n = 3;
                    } else if (a >= 35) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 6:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 55) {
                        n = 3;
                    } else if (a >= 40) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 7:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 50) {
                        n = 3;
                    } else if (a >= 40) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 8:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 60) {
                        n = 3;
                    } else if (a >= 40) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 9:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    // Level 9 has one of the shortest limits, 1:50, and among the lowest
                    // thresholds: 30 seconds left for 3 stars, 20 for 2.
                    if (a >= 30) {
                        n = 3;
                    } else if (a >= 20) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 10:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 55) {
                        n = 3;
                    } else if (a >= 45) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 11:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 50) {
                        n = 3;
                    } else if (a >= 30) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 12:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    // Here the 2-star band is only five seconds wide: 45 to 49 seconds left gives
                    // 2 stars, 50 or more gives 3.
                    if (a >= 50) {
                        n = 3;
                    } else if (a >= 45) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 13:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 45) {
                        n = 3;
                    } else if (a >= 30) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 14:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 30) {
                        n = 3;
                    } else if (a >= 20) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 15:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 45) {
                        n = 3;
                    } else if (a >= 35) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 16:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 30) {
                        n = 3;
                    } else if (a >= 20) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 17:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 40) {
                        n = 3;
                    } else if (a >= 30) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 18:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    // Level 18 uses the only thresholds that are not multiples of 5: 25 and 18
                    // seconds left.
                    if (a >= 25) {
                        n = 3;
                    } else if (a >= 18) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 19:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    if (a >= 40) {
                        n = 3;
                    } else if (a >= 30) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                case 20:
                    levelcomplited.enabled = true;
                    levelbool = false;
                    videoad ();
                    p_cardrive.pickcomplite = false;
                    PlayerPrefs.SetInt ("totalmoney", PlayerPrefs.GetInt ("totalmoney") + givemoney);
                    PlayerPrefs.Save ();
                    PlayerPrefs.SetInt ("levelcomplited", level);
                     key = "Level_" + PlayerPrefs.GetInt ("car") + "_" + PlayerPrefs.GetInt ("level") + "_Star";
                     value = PlayerPrefs.GetInt (key);
                     a = ((int)minutes * 60) + (int)seconds;
                     n = 0;
                    // Level 20 has the longest limit, 2:40, and the lowest thresholds: finishing
                    // with 0:09 left gives 9, which is below 10, so 1 star.
                    if (a >= 20) {
                        n = 3;
                    } else if (a >= 10) {

                        n = 2;
                    } else {
                        n = 1;
                    }
                    if (n> value) {

                        PlayerPrefs.SetInt (key, n);
                    }
                    break;
                }
                
            // Cleared again after the switch, so a level outside 1 to 20, which matches no case,
            // still runs this branch only once.
            levelbool = false; } }
    /// <summary>
    /// Shows the failure canvas and silences all audio through the global AudioListener.volume. It
    /// also sets the static timerstop so Update stops counting; restart, home and next each set the
    /// volume back to 1.
    /// </summary>
    public void Level_failed()
    {
        levelfailed .enabled = true;
        AudioListener.volume = 0;
        p_cardrive.timerstop = true;
    }
	/// <summary>
	/// Moves to the level after the one last recorded as completed, after moving the audio listener
	/// and restoring the volume.
	/// </summary>
	public void next(){
        GameObject GO = GameObject.Find("SOUND");
        BGSound p = GO.GetComponent<BGSound>();
        if (GO)
        {
            // Unity expects only one AudioListener in a scene, so the one on the RCC_Camera object
            // is destroyed before another is added to the SOUND object.
            Destroy(FindObjectOfType<RCC_Camera>().gameObject.GetComponent<AudioListener>());
            p.gameObject.AddComponent<AudioListener>();
            
        }
        // Restores full volume, which Level_failed sets to 0; the switch below does not change it.
        AudioListener.volume = 1;
        
        // The choice comes from the saved key, not the level field. A recorded 7 sets level to 8
        // and loads playarea, whose Start then reads 8. A recorded 20, or a key never written,
        // matches no case, so no scene is loaded.
        switch (PlayerPrefs.GetInt("levelcomplited")){
         
            case 1:
                PlayerPrefs.SetInt("level", 2);
                PlayerPrefs.Save();
                // Level 1 alone is followed by an asynchronous load; every other case loads with
                // Application.LoadLevel.
                Application.LoadLevelAsync("playarea");

                break;
            case 2:
                PlayerPrefs.SetInt("level", 3);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");

                break;
            case 3:
                PlayerPrefs.SetInt("level", 4);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 4:
                PlayerPrefs.SetInt("level", 5);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 5:
                PlayerPrefs.SetInt("level", 6);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 6:
                PlayerPrefs.SetInt("level", 7);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 7:
                PlayerPrefs.SetInt("level", 8);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 8:
                PlayerPrefs.SetInt("level", 9);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 9:
                PlayerPrefs.SetInt("level", 10);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 10:
                PlayerPrefs.SetInt("level", 11);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 11:
                PlayerPrefs.SetInt("level", 12);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 12:
                PlayerPrefs.SetInt("level", 13);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");

                break;
            case 13:
                PlayerPrefs.SetInt("level", 14);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");
                break;
            case 14:
                PlayerPrefs.SetInt("level", 15);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");

                break;
            case 15:
                PlayerPrefs.SetInt("level", 16);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");

                break;
            case 16:
                PlayerPrefs.SetInt("level", 17);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");

                break;
            case 17:
                PlayerPrefs.SetInt("level", 18);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");

                break;
            case 18:
                PlayerPrefs.SetInt("level", 19);
                PlayerPrefs.Save();

                Application.LoadLevel("playarea");

                break;


            case 19:
                PlayerPrefs.SetInt("level", 20);
                PlayerPrefs.Save();
                Application.LoadLevel("playarea");

                break;
           
            }
        }


    /// <summary>
    /// Each l-method loads the prefabs fireenemy1 and fireenemy2 by name from a Resources folder
    /// and places copies at fixed world points with no rotation; Start calls each only from its
    /// level's case. This one places one copy of each, about 1.3 units apart on X.
    /// </summary>
    public void l6 (){
        
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-963.7f, -7.979f, -33.74f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-962.44f, -7.969f, -33.71f), Quaternion.identity);

        
    }
    /// <summary>
    /// Three copies, fireenemy1 twice and fireenemy2 once, side by side on X near -984 at a Z of
    /// about 5.
    /// </summary>
    public void l8()
    {
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-983.28f, -7.96f, 5.14f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-985.84f, -8.01f, 4.87f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-984.484f, -7.96f, 5.04f), Quaternion.identity);

       
    }

    /// <summary>
    /// Four copies, alternating the two prefabs, spaced along Z from about 121.4 to 125.3 at an X
    /// of about -928.5.
    /// </summary>
    public void l10()
    {

            Instantiate(Resources.Load("fireenemy1"), new Vector3(-928.51f, -7.961f, 122.57f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-928.36f, -7.94f, 121.381f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-928.6f, -7.974f, 123.956f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-928.46f, -7.82f, 125.33f), Quaternion.identity);

       
    }

    /// <summary>
    /// Four copies, alternating the two prefabs, near X -997 with Z between about -161.5 and
    /// -158.1.
    /// </summary>
    public void l12()
    {

            Instantiate(Resources.Load("fireenemy1"), new Vector3(-997.06f, -7.954f, -160.07f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-997.2f, -7.947f, -159.06f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-997.3f, -7.92f, -158.06f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-997.52f, -8f, -161.542f), Quaternion.identity);

        
    }

    /// <summary>
    /// Five copies in a line at X about -905.8, Z stepping from -47.82 down to -51.58, fireenemy1
    /// at both ends and in the middle.
    /// </summary>
    public void l14()
    {

            Instantiate(Resources.Load("fireenemy1"), new Vector3(-905.82f, -7.94f, -47.82f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-905.88f, -7.953f, -48.6f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-905.82f, -7.94f, -49.65f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-905.72f, -7.92f, -50.77f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-905.73f, -7.97f, -51.58f), Quaternion.identity);

       
    }

    /// <summary>
    /// Six copies, three of each prefab, in a line at X about -1011.4, Z between about 129.0 and
    /// 135.1.
    /// </summary>
    public void l16()
    {

            Instantiate(Resources.Load("fireenemy1"), new Vector3(-1011.46f, -7.95f, 130.2731f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-1011.485f, -7.98f, 131.575f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-1011.44f, -7.91f, 132.81f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-1011.29f, -7.97f, 134.113f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-1011.305f, -7.964f, 135.0602f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-1011.55f, -7.965f, 129.038f), Quaternion.identity);


       
    }

    /// <summary>
    /// Seven copies in a line along X from -835.78 to -828.97 at Z about 54 to 55, starting and
    /// ending with fireenemy1.
    /// </summary>
    public void l18()
    {

            Instantiate(Resources.Load("fireenemy1"), new Vector3(-835.78f, -8.02f, 54.18f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-834.71f, -8f, 54.59f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-833.48f, -8.04f, 54.6f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-832.51f, -8.02f, 54.94f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-831.3f, -8.03f, 55.21f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-829.98f, -8.02f, 55.09f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-828.97f, -8.01f, 55.07f), Quaternion.identity);

      
    }

    /// <summary>
    /// Eight copies, four of each, all at X -992.91, alternating prefabs as Z goes from -166.25 to
    /// -160.07, roughly 0.85 apart.
    /// </summary>
    public void l20()
    {

            Instantiate(Resources.Load("fireenemy1"), new Vector3(-992.91f, -7.98f, -166.25f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-992.91f, -7.89f, -165.415f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-992.91f, -7.98f, -164.579f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-992.91f, -7.89f, -163.68f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-992.91f, -7.98f, -162.69f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-992.91f, -7.89f, -161.84f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy1"), new Vector3(-992.91f, -7.98f, -160.97f), Quaternion.identity);
            Instantiate(Resources.Load("fireenemy2"), new Vector3(-992.91f, -7.89f, -160.07f), Quaternion.identity);

       
    }

    /// <summary>
    /// The level key is left unchanged, so playarea's Start sets up the same level again; resetting
    /// the volume undoes the mute from Level_failed.
    /// </summary>
    public void restart()
    {
        AudioListener.volume = 1;
        Application.LoadLevel("playarea");
    }

    /// <summary>
    /// Returns to the choosecar scene with full volume; saved money, stars and level keys are left
    /// as they are.
    /// </summary>
    public void home()
    {

        AudioListener.volume = 1;
        Application.LoadLevel("choosecar");
    }
    /// <summary>
    /// Shows the ad both after a timeout and on each completion, by calling showI on the
    /// GoogleMobileAdsDemoScript component.
    /// </summary>
    public void videoad()
    {
        // GameObject.Find only returns an active object with this exact name, so an active adds
        // object with that component must exist in the scene whenever a level ends.
        GameObject gom = GameObject.Find("adds");
       

        GoogleMobileAdsDemoScript gos = gom.GetComponent<GoogleMobileAdsDemoScript>();
        gos.showI();
    }


}
