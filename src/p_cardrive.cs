/*
 * Runs a two-stop vehicle mission: each physics step it aims an arrow at the current target zone
 * and polls the four wheel colliders to see whether the car has come to rest on a zone tagged
 * PARK1 (pickup) or Drop. The private counter pickedup moves from 0 to 1 at pickup and from 1 to 2
 * at drop, and checkbol and checkboldrop end each poll once its stage fires. On levels 1–5 and the
 * odd levels 7–19 pickup finishes as soon as the car stops, while the even levels 6–20 first run a
 * shooting phase until Board.killed reaches a per-level count. Coroutines started by name freeze
 * and release the car, clear carani and time the on-screen message. PlayerPrefs keys startpos,
 * instapos and instapos2 guard one-time placement and spawning, and Start zeroes them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class p_cardrive : MonoBehaviour
{

    /// <summary>
    /// The four wheels that are polled; a zone check only runs in a physics step where all four
    /// report a ground hit.
    /// </summary>
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;

    /// <summary>
    /// Contact results filled by GetGroundHit and shared by coldetection and coldetectionatdrop;
    /// only the collider tag is read from them.
    /// </summary>
    private WheelHit WheelHitRL;
    private WheelHit WheelHitRR;
    private WheelHit WheelHitFL;
    private WheelHit WheelHitFR;

    /// <summary>
    /// Driving joystick that is hidden while policejoy is shown during the shooting phase.
    /// </summary>
    public GameObject joystick;
    public Transform JoyStickValue;
   
    /// <summary>
    /// checkbol turns true when pickup completes, which stops FixedUpdate calling coldetection;
    /// checkboldrop does the same for coldetectionatdrop.
    /// </summary>
    bool checkbol;
    bool checkboldrop;
    /// <summary>
    /// Stage counter: 0 before pickup, 1 after pickup, 2 after drop. It chooses the arrow target,
    /// and a drop is only accepted while it is 1.
    /// </summary>
    int pickedup = 0;
    /// <summary>
    /// Rotated each physics step with LookAt toward the current target zone.
    /// </summary>
    public GameObject arrow;
    /// <summary>
    /// Object with its own Camera that is activated for the shooting phase and moved to the level's
    /// polpos marker on first entry.
    /// </summary>
    public GameObject firepolice;
    public GameObject maincam;
    public RawImage fire;
    public GameObject policejoy;
    /// <summary>
    /// Made kinematic to hold the car still during a stop and made non-kinematic again to release
    /// it.
    /// </summary>
    public Rigidbody carrigid;

    /// <summary>
    /// Static, so these flags keep their values across scene loads; Start resets each one. carani
    /// is true from a stop until camactivefalse clears it 5 seconds later; counter1 is set on
    /// arrival at pickup and reset only in Start; timerstop turns true when the drop completes;
    /// pickcomplite turns true at pickup and lets the arrow switch to the drop zone.
    /// </summary>
    public static bool carani;
    public static bool counter1;
    public static bool timerstop;
    public static bool pickcomplite = false;
    /// <summary>
    /// Held true between braketordown and braketorup; while true FixedUpdate applies brakelog every
    /// step.
    /// </summary>
    bool brakedown;
    public Text arrestcriminal;
    /// <summary>
    /// Assigned from this object in Start, which replaces any inspector value; its speed decides
    /// whether the car counts as stopped.
    /// </summary>
    public RCC_CarControllerV3 RCCV3;
  
    /// <summary>
    /// Static flags and PlayerPrefs keys are reset here so that a replayed level starts fresh. The
    /// prompt is cleared by arrestgangster after 4 seconds. Coroutines are started by name string,
    /// so renaming a coroutine method makes these calls stop finding it.
    /// </summary>
    void Start()
    {
        
        RCCV3 = GetComponent<RCC_CarControllerV3>();
        arrestcriminal.text = "Arrest the criminal";
        StartCoroutine("arrestgangster");
        timerstop = false;
        carani = false;
        counter1 = false;
        pickcomplite= false;
      PlayerPrefs.SetInt("startpos", 0);
      PlayerPrefs.SetInt("instapos", 0);
      PlayerPrefs.SetInt("instapos2", 0);

        // Plays the siren, removes the AudioListener from the SOUND object, and adds a new
        // listener to the object holding RCC_Camera.
        GameObject sound = GameObject.Find("SOUND");
        BGSound sndscrpt = sound.GetComponent<BGSound>();
        if (sound)
        {

            sndscrpt.policesire();
          Destroy(sndscrpt.GetComponent<AudioListener>());
          FindObjectOfType<RCC_Camera>().gameObject.AddComponent<AudioListener>();
        }
        // SOUND is looked up by name a second time to play the engine start effect.
        BGSound sndscrpt1 = GameObject.Find("SOUND").GetComponent<BGSound>();
        sndscrpt1.EngineStartEfect();
    }
   
    
    /// <summary>
    /// Order per step: manual braking, arrow aiming for the current stage, then the pickup and drop
    /// polls that have not fired yet.
    /// </summary>
    void FixedUpdate()
    {
        if (brakedown)
        {
            brakelog();
            
        }

        // Before pickup the arrow points at the PARK1 object. The tag is searched every step.
        if (pickedup == 0)
        {
            Transform park = GameObject.FindWithTag("PARK1").transform;
            if (park)
            {
                arrow.transform.LookAt(park);
            }
        }
       



        // After pickup the arrow points at the Drop object. Once the drop completes pickedup is 2,
        // so neither branch runs and the arrow keeps its last heading.
        if (pickedup == 1 && pickcomplite)
        {
            Transform dropp = GameObject.FindWithTag("Drop").transform;
            if (dropp)
            {
                arrow.transform.LookAt(dropp);
            }

        }
        // Both polls can run in the same step, but a drop only counts when pickedup is 1.
        if (!checkbol)
        {
            coldetection();
        }
        if (!checkboldrop)
        {
            coldetectionatdrop();
        }




    }

    /// <summary>
    /// Moves the car to a fixed world position with identity rotation; the rigidbody velocity is
    /// left unchanged.
    /// </summary>
    public void ResetMe()
    {
        transform.position = new Vector3(527.6f, 1.41f, 35f);
        transform.rotation = Quaternion.identity;
    }

    /// <summary>
    /// Pickup check. It needs all four wheels grounded, then either the left pair (front and rear)
    /// or the right pair both on PARK1, since &amp;&amp; binds tighter than ||. With FL and RL on
    /// PARK1 and the right wheels on road, the check passes. The level number from PlayerPrefs then
    /// picks one of two paths; a level matching neither list does nothing.
    /// </summary>
    void coldetection()
    {
        // GetGroundHit fills each WheelHit as it is called, and the && chain stops at the first
        // wheel that is off the ground.
        if (FrontLeftWheel.GetGroundHit(out WheelHitFL) && FrontRightWheel.GetGroundHit(out WheelHitFR) && RearLeftWheel.GetGroundHit(out WheelHitRL) && RearRightWheel.GetGroundHit(out WheelHitRR))

            if (WheelHitFL.collider.gameObject.tag == "PARK1" && WheelHitRL.collider.gameObject.tag == "PARK1" || WheelHitFR.collider.gameObject.tag == "PARK1" && WheelHitRR.collider.gameObject.tag == "PARK1"
                )

            {


                // Levels 1–5 and the odd levels 7–19: pickup completes in the first step where the
                // car is parked and slow.
                if (PlayerPrefs.GetInt("level") == 1 || PlayerPrefs.GetInt("level") == 2 || PlayerPrefs.GetInt("level") == 3 || PlayerPrefs.GetInt("level") == 4 || PlayerPrefs.GetInt("level") == 5 || PlayerPrefs.GetInt("level") == 7 || PlayerPrefs.GetInt("level") == 9 || PlayerPrefs.GetInt("level") == 11 || PlayerPrefs.GetInt("level") == 13 || PlayerPrefs.GetInt("level") == 15 || PlayerPrefs.GetInt("level") == 17 || PlayerPrefs.GetInt("level") == 19)
                {

                    // A speed of 1 or less counts as stopped; a faster car on the zone is checked
                    // again next step.
                    if (RCCV3.speed <= 1)
                    {
                        // Freezes the car. waitforpickup releases it after 7 seconds and
                        // camactivefalse clears carani after 5.
                        counter1 = true;
                        carani = true;
                        carrigid.isKinematic = true;
                        StartCoroutine("waitforpickup");
                        StartCoroutine("camactivefalse");

              // For level 3 this builds "/CheckPointPickup/picklevel3/pickup1", the marker that is
              // then hidden.
              string s = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";


              GameObject d = GameObject.Find(s);
                        d.SetActive(false);
                        // Spawns the cop and enemy prefabs at the instapos and instapos2 markers.
                        // Setting the key to 10 blocks a second spawn until Start zeroes it.
                        if (PlayerPrefs.GetInt("instapos") == 0)
                        {
                            Transform insta = GameObject.Find("instapos").transform;
                            Transform instacop = GameObject.Find("instapos2").transform;
                            Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                            Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                            PlayerPrefs.SetInt("instapos", 10);
                        }



                        // Turns on getincar for every object tagged enemy at this moment.
                        foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                    
                    {
                        enemies.GetComponent<getincar>().enabled = true;
                        
                    }
                       

                    // pickedup goes from 0 to 1, checkbol ends this poll, and pickcomplite
                    // switches the arrow to the drop zone.
                    pickedup++;
                        checkbol = true;
                        pickcomplite = true;

                    }
                }
                // Even levels 6–20: shooting phase. checkbol stays false until the kill count is
                // met, so this block repeats every physics step while the car sits slowly on the
                // zone. Each pass again disables the main camera, shows firepolice, enables every
                // gangster's enemyshoot and swaps the joysticks.
                if (PlayerPrefs.GetInt("level") == 6 || PlayerPrefs.GetInt("level") == 8 || PlayerPrefs.GetInt("level") == 10 || PlayerPrefs.GetInt("level") == 12 || PlayerPrefs.GetInt("level") == 14 || PlayerPrefs.GetInt("level") == 16 || PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 20)
                {
                    if (RCCV3.speed <= 1)
                    {
                        counter1 = true;
                        carani = true;
                        carrigid.isKinematic = true;

                        maincam.GetComponent<Camera>().enabled = false;
                        // For level 8 this builds "/CheckPointPickup/picklevel8/polpos", the
                        // marker where firepolice is placed.
                        string s = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/polpos";
                        GameObject d = GameObject.Find(s);
                        firepolice.SetActive(true);
                        GameObject sound = GameObject.Find("SOUND");
                       // The SOUND listener is off for the whole phase and is turned back on in
                       // whichever completion block runs.
                       sound.GetComponent<AudioListener>().enabled=false;
                        foreach (GameObject gangster in GameObject.FindGameObjectsWithTag("gangster"))

                        {
                            gangster.GetComponent<enemyshoot>().enabled = true;

                        }
                        // startpos keeps firepolice from being moved back to polpos on every
                        // repeated step. It is set to 10 here and reset to 0 when the phase
                        // completes.
                        if (PlayerPrefs.GetInt("startpos") == 0)
                        {
                            firepolice.transform.position = d.transform.position;
                            PlayerPrefs.SetInt("startpos", 10);
                        }


                        // Steer is true while shooting and false again on completion.
                        RCC_MobileButtons.Steer = true;
                        joystick.SetActive(false);
                        policejoy.SetActive(true);
                        fire.enabled = true;

                        // Kill thresholds per level: 6→2, 8→3, 10→4, 12→4, 14→5, 16→6, 18→7, 20→8.
                        // Below the threshold the phase keeps running. A completion block hides
                        // the shooting UI and camera, brings back the SOUND listener, runs the
                        // pickup steps of the odd-level path, and also releases the car at once
                        // instead of waiting for waitforpickup.
                        if (PlayerPrefs.GetInt("level") == 6 && Board.killed >= 2)
                        {
                            policejoy.SetActive(false);
                            fire.enabled = false;
                            firepolice.GetComponent<Camera>().enabled = false;
                            firepolice.SetActive(false);
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");
                            maincam.GetComponent<Camera>().enabled = false;

                            sound.GetComponent<AudioListener>().enabled = true;

                            RCC_MobileButtons.Steer = false;
                    string b = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";

                    GameObject r = GameObject.Find(b);
                            r.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }

                        
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                       
                        

                        // Zeroing startpos lets the next entry place firepolice again, and zeroing
                        // Board.killed starts the next count from nothing.
                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;

                        }

                        // Level 8 completes at 3 kills. Same steps as the level 6 block; here
                        // Steer is cleared before fire is hidden.
                        if (PlayerPrefs.GetInt("level") == 8 && Board.killed >= 3)
                        {
                            policejoy.SetActive(false);
                            firepolice.GetComponent<Camera>().enabled = false;
                            RCC_MobileButtons.Steer = false;
                            fire.enabled = false;
                            firepolice.SetActive(false);
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");
                            maincam.GetComponent<Camera>().enabled = false;

                            sound.GetComponent<AudioListener>().enabled = true;
                    string s1 = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";


                    GameObject d1 = GameObject.Find(s1);
                            d1.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }

                        
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                       

                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;
                        }



                        // Level 10 completes at 4 kills.
                        if (PlayerPrefs.GetInt("level") == 10 && Board.killed >= 4)
                        {
                            policejoy.SetActive(false);
                            fire.enabled = false;
                            firepolice.GetComponent<Camera>().enabled = false;
                            RCC_MobileButtons.Steer = false;
                            firepolice.SetActive(false);
                            maincam.GetComponent<Camera>().enabled = false;
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");

                            sound.GetComponent<AudioListener>().enabled = true;

                    string s2 = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";
                    GameObject d2 = GameObject.Find(s2);
                            d2.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }
                         
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                       


                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;
                        }


                        // Level 12 also completes at 4 kills.
                        if (PlayerPrefs.GetInt("level") == 12 && Board.killed >= 4)
                        {
                            policejoy.SetActive(false);
                            fire.enabled = false;
                            firepolice.GetComponent<Camera>().enabled = false;
                            RCC_MobileButtons.Steer = false;
                            firepolice.SetActive(false);
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");
                            maincam.GetComponent<Camera>().enabled = false;

                            sound.GetComponent<AudioListener>().enabled = true;
                    string s3 = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";
                    GameObject d3 = GameObject.Find(s3);
                            d3.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }

                           
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                       


                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;
                        }

                        // Level 14 completes at 5 kills. For example, Board.killed reaching 5
                        // while parked runs this block, and pickedup becomes 1.
                        if (PlayerPrefs.GetInt("level") == 14 && Board.killed >= 5)
                        {
                            policejoy.SetActive(false);
                            fire.enabled = false;
                            firepolice.GetComponent<Camera>().enabled = false;
                            RCC_MobileButtons.Steer = false;
                            firepolice.SetActive(false);
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");
                            maincam.GetComponent<Camera>().enabled = false;

                            sound.GetComponent<AudioListener>().enabled = true;

                    string s4 = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";
                    GameObject d4 = GameObject.Find(s4);
                            d4.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }

                          
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                      


                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;
                        }

                        // Level 16 completes at 6 kills.
                        if (PlayerPrefs.GetInt("level") == 16 && Board.killed >= 6)
                        {
                            policejoy.SetActive(false);
                            fire.enabled = false;
                            firepolice.GetComponent<Camera>().enabled = false;
                            RCC_MobileButtons.Steer = false;
                            firepolice.SetActive(false);
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");
                            maincam.GetComponent<Camera>().enabled = false;

                            sound.GetComponent<AudioListener>().enabled = true;
                    string s5 = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";
                    GameObject d5 = GameObject.Find(s5);
                            d5.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }

                            
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                       


                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;
                        }
                        // Level 18 completes at 7 kills.
                        if (PlayerPrefs.GetInt("level") == 18 && Board.killed >= 7)
                        {
                            policejoy.SetActive(false);
                            fire.enabled = false;
                            firepolice.GetComponent<Camera>().enabled = false;
                            RCC_MobileButtons.Steer = false;
                            firepolice.SetActive(false);
                            maincam.GetComponent<Camera>().enabled = false;
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");

                            sound.GetComponent<AudioListener>().enabled = true;
                    string s6 = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";
                    GameObject d6 = GameObject.Find(s6);
                            d6.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }

                            
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                       

                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;
                        }


                        // Level 20 completes at 8 kills. The SOUND listener is re-enabled before
                        // the coroutines start, unlike most other blocks.
                        if (PlayerPrefs.GetInt("level") == 20 && Board.killed >= 8)
                        {
                            policejoy.SetActive(false);
                            fire.enabled = false;
                            firepolice.GetComponent<Camera>().enabled = false;
                            RCC_MobileButtons.Steer = false;
                            firepolice.SetActive(false);
                            maincam.GetComponent<Camera>().enabled = false;

                            sound.GetComponent<AudioListener>().enabled = true;
                            StartCoroutine("waitforpickup");
                            StartCoroutine("camactivefalse");
                    string s7 = "/CheckPointPickup/picklevel" + PlayerPrefs.GetInt("level") + "/pickup1";
                    GameObject d7 = GameObject.Find(s7);
                            d7.SetActive(false);

                            if (PlayerPrefs.GetInt("instapos") == 0)
                            {
                                Transform insta = GameObject.Find("instapos").transform;
                                Transform instacop = GameObject.Find("instapos2").transform;
                                Instantiate(Resources.Load("cop"), insta.transform.position, Quaternion.identity);
                                Instantiate(Resources.Load("enemy"), instacop.transform.position, Quaternion.identity);
                                PlayerPrefs.SetInt("instapos", 10);
                            }
                            
                            foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                        
                        {
                           
                            enemies.GetComponent<getincar>().enabled = true;
                        }
                       
                        PlayerPrefs.SetInt("startpos", 0);
                            carrigid.isKinematic = false;
                            pickedup++;
                            checkbol = true;
                            pickcomplite = true;
                            Board.killed = 0;
                        }

                    }
                }


            }


    }
    /// <summary>
    /// Drop check. It uses the same four-wheel and same-side pair test as the pickup, but with the
    /// Drop tag, and it only acts while pickedup is 1 and the car is stopped. The level number only
    /// picks which marker to hide.
    /// </summary>
    void coldetectionatdrop()
    {
        if (FrontLeftWheel.GetGroundHit(out WheelHitFL) && FrontRightWheel.GetGroundHit(out WheelHitFR) && RearLeftWheel.GetGroundHit(out WheelHitRL) && RearRightWheel.GetGroundHit(out WheelHitRR))

            if (WheelHitFL.collider.gameObject.tag == "Drop" && WheelHitRL.collider.gameObject.tag == "Drop" || WheelHitFR.collider.gameObject.tag == "Drop" && WheelHitRR.collider.gameObject.tag == "Drop")

            {
                if (pickedup == 1)
                {
                    if (RCCV3.speed <= 1)
                    {
                        carani = true;
                  // For level 3 this builds "/CheckPointDrop/droplevel3/pickup1".
                  string s = "/CheckPointDrop/droplevel" + PlayerPrefs.GetInt("level") + "/pickup1";


                  GameObject d = GameObject.Find(s);
                  d.SetActive(false);

                        carrigid.isKinematic = true;
                        // waitforpickup runs here too, so 7 seconds after the drop the car is
                        // released and the police-station prompt is shown.
                        StartCoroutine("waitforpickup");
                        StartCoroutine("camactivefalse");

                        // Spawns enemydrop and copdrop at their markers once; instapos2 is set to
                        // 100 until Start zeroes it.
                        if (PlayerPrefs.GetInt("instapos2") == 0)
                        {
                            Transform insta = GameObject.Find("instaposdrop").transform;
                            Transform instacop = GameObject.Find("instaposdrop2").transform;
                            Instantiate(Resources.Load("enemydrop"), insta.transform.position, Quaternion.identity);
                            Instantiate(Resources.Load("copdrop"), instacop.transform.position, Quaternion.identity);
                            PlayerPrefs.SetInt("instapos2", 100);
                        }

                        // Turns on dropenemy for every object tagged enemy at this moment.
                        foreach (GameObject enemies in GameObject.FindGameObjectsWithTag("enemy"))
                    {
                        enemies.GetComponent<dropenemy>().enabled = true;
                    }
                   
                    
                    // pickedup goes from 1 to 2, which stops both arrow branches. checkboldrop
                    // ends this poll, and timerstop is raised.
                    pickedup++;
                        checkboldrop = true;
                        timerstop = true;
                      
                    }
                }
            }
    }



    /// <summary>
    /// Starts manual braking; the effect is applied in FixedUpdate until braketorup is called.
    /// </summary>
    public void braketordown()
    {
        brakedown = true;
    }

    public void braketorup()
    {
        brakedown = false;
    }
    /// <summary>
    /// Reduces speed along the current direction of travel by 10 × delta time per call. Inside
    /// FixedUpdate delta time is the fixed step, so at 0.02 s each step removes 0.2, about 10 units
    /// per second each second. A velocity of zero normalizes to zero, so nothing changes then.
    /// </summary>
    public void brakelog()
    {
        GetComponent<Rigidbody>().velocity -= GetComponent<Rigidbody>().velocity.normalized * 10 * Time.deltaTime;
    }
/// <summary>
/// Started at pickup (including kill-phase completion) and at drop. After 7 seconds it releases the
/// car, shows the police-station prompt, and starts arrestgangster so the prompt clears 4 seconds
/// later.
/// </summary>
IEnumerator waitforpickup()
    {
        yield return new WaitForSeconds(7);
        carrigid.isKinematic = false;
        arrestcriminal.text= "go to near police station";
        StartCoroutine("arrestgangster");
        
    }

    /// <summary>
    /// Clears carani 5 seconds after a stop began; it does not touch the cameras.
    /// </summary>
    IEnumerator camactivefalse()
    {

        yield return new WaitForSeconds(5);
        carani = false;

    }
    /// <summary>
    /// Clears the prompt 4 seconds after it was set, both the opening prompt from Start and the one
    /// from waitforpickup.
    /// </summary>
    IEnumerator arrestgangster()
    {

        yield return new WaitForSeconds(4);
        arrestcriminal.text = string.Empty;

    }

}
