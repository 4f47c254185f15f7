/*
 * Runs the car selection screen: it shows one of four car objects at a time, cycles through them
 * with next and Previous, and stores the chosen index under the "Mycar" preference. Start resets
 * "car" to 0, applies first-run defaults for sound and controller, and syncs the sound buttons
 * with the background audio on the "SOUND" object. It also records each car's starting local
 * position and marks the saved controller choice with one of four check images. The controller and
 * sound handlers rewrite those preferences and images together, so the screen and the stored
 * values stay matched. Other handlers open or close the settings canvas or load another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class choosecar : MonoBehaviour {

    
    /// <summary>
    /// Indexed 0 to 3; next and Previous act on the first active entry in that order and do nothing
    /// if none is active.
    /// </summary>
    public GameObject[] car;
    public Canvas settingcan;
    public RawImage tiltcheck;
    public RawImage arrowcheck;
    public RawImage wheelcheck;
	public RawImage joystickcheck;
    /// <summary>
    /// Start local positions: startpos is car[1], startpos1 car[2], startpos2 car[3] and startpos3
    /// car[0], restored whenever that car is shown again.
    /// </summary>
    private Vector3 startpos,startpos1,startpos2,startpos3;
	
	
	public RawImage on_bt,off_bt;
	public RawImage lockimg;
	
	void Start()
    {
		on_bt.enabled = true;
		// "car" is written as 0 here, so the SetLockOnCar call below takes its else branch and
		// hides lockimg.
		PlayerPrefs.SetInt ("car",0);
		SetLockOnCar();
		// A zero reading means the flag was never set; writing 100 makes sound default to on only
		// on the first run.
		if(PlayerPrefs.GetInt("Not") == 0){
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetInt("Not",100);
		}
		
		// "sound" 0 means off: show the off button and stop both background tracks; otherwise
		// start the splash track and stop the play track.
		if(PlayerPrefs.GetInt("sound") == 0){
			off_bt.enabled = true;
			on_bt.enabled = false;
			
			GameObject BGsound = GameObject.Find("SOUND");
			BGSound bg = BGsound.GetComponent<BGSound>();
			bg.StopSplashBG();
			bg.StopPlayBG();
			
		}else{
			off_bt.enabled = false;
			on_bt.enabled = true;
			
			GameObject BGsound = GameObject.Find("SOUND");
			BGSound bg = BGsound.GetComponent<BGSound>();
			bg.StartSplashBG();
			bg.StopPlayBG();
		}
		
		GameObject BGsound1 = GameObject.Find("SOUND");
		BGSound bg1 = BGsound1.GetComponent<BGSound>();
		if(BGsound1)
        {
        	bg1.policesirestop();
        }
		
	
		
		// Captured before any switching so next and Previous can put each car back where it
		// started.
		startpos = car[1].transform.localPosition;
		startpos1 = car[2].transform.localPosition;
		startpos2 = car[3].transform.localPosition;
		startpos3 = car[0].transform.localPosition;
	
	
		PlayerPrefs.SetInt("car", 0);
		// The wheel check is shown by default; on the first run "Controller" becomes 3, which
		// matches none of the branches below, so this default stays.
		wheelcheck.enabled = true;
		if(PlayerPrefs.GetInt("firstcon") == 0){
            PlayerPrefs.SetInt("Controller", 3);
            PlayerPrefs.SetInt("firstcon", 100);
        }
		
		// Controller values map to check images: 0 wheel, 1 arrow, 2 tilt, 4 joystick.
		if(PlayerPrefs.GetInt("Controller")==1)
			{
				tiltcheck.enabled=false;
				wheelcheck.enabled=false;
				arrowcheck.enabled=true;
				joystickcheck.enabled=false;
			}
			else if(PlayerPrefs.GetInt("Controller")==4)
			{
				tiltcheck.enabled=false;
				wheelcheck.enabled=false;
				arrowcheck.enabled=false;
				joystickcheck.enabled=true;
			}
			else if(PlayerPrefs.GetInt("Controller")==0)
			{
				tiltcheck.enabled=false;
				wheelcheck.enabled=true;
				arrowcheck.enabled=false;
				joystickcheck.enabled=false;
			}
			else if(PlayerPrefs.GetInt("Controller")==2)
			{
				tiltcheck.enabled=true;
				wheelcheck.enabled=false;
				arrowcheck.enabled=false;
				joystickcheck.enabled=false;
			}
		
			StartCoroutine(HideAds());
	}
	/// <summary>
	/// Waits one second before finding the "adds" object and hiding both banner ads.
	/// </summary>
	IEnumerator HideAds(){
		yield return new WaitForSeconds (1f);
		GameObject Ads = GameObject.Find ("adds");
		GoogleMobileAdsDemoScript ad = Ads.GetComponent <GoogleMobileAdsDemoScript>();
		ad.HideBannerAds ();
		ad.HideBannerAds_bottom();
	}
	
	/// <summary>
	/// For car n from 1 to 3, lockimg is hidden only if level 20 of car n-1 has stars, e.g. car 2
	/// reads "Level_1_20_Star"; car 0 is never locked.
	/// </summary>
	void SetLockOnCar(){
		
		if(PlayerPrefs.GetInt("car") != 0){
			
				
				if(PlayerPrefs.GetInt("car") == 1){
					
				string str = "Level_0_20_Star";
				
					var stars = PlayerPrefs.GetInt(str);
					
					if(stars > 0){
						lockimg.enabled = false;
					}
					else{
						lockimg.enabled = true;
					}
				}
				
				
				else if(PlayerPrefs.GetInt("car") == 2){
					
				string str = "Level_1_20_Star";
				
					var stars = PlayerPrefs.GetInt(str);
					
					if(stars > 0){
						lockimg.enabled = false;
					}
					else{
						lockimg.enabled = true;
					}
				}
				
				
				else if(PlayerPrefs.GetInt("car") == 3){		
					
				string str = "Level_2_20_Star";
				
					var stars = PlayerPrefs.GetInt(str);
					
					if(stars > 0){
						lockimg.enabled = false;
					}
					else{
						lockimg.enabled = true;
					}
				}
				
		}else{
			lockimg.enabled = false;
		}
		
	}
	
	
    /// <summary>
    /// Cycles forward 0→1→2→3→0: hides the active car, resets the next one to its stored position,
    /// shows it, writes its index to "Mycar" and 0 to "car".
    /// </summary>
    public void next()
    {
        if(car[0].activeSelf)
        {
            car[0].SetActive(false);
			car[1].transform.localPosition = startpos;
            car[1].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 1);
        }else if(car[1].activeSelf)
        {
            car[1].SetActive(false);
			car[2].transform.localPosition = startpos1;
            car[2].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 2);
        }else if(car[2].activeSelf)
        {
            car[2].SetActive(false);
			car[3].transform.localPosition = startpos2;
            car[3].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 3);
        }else if(car[3].activeSelf)
        {
            car[3].SetActive(false);
			car[0].transform.localPosition = startpos3;
            car[0].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 0);
        }
    }

    /// <summary>
    /// Same cycle in reverse, 0→3→2→1→0, with the same preference writes.
    /// </summary>
    public void Previous()
    {
        if(car[0].activeSelf)
        {
			
            car[0].SetActive(false);
			car[3].transform.localPosition = startpos2;
            car[3].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 3);
        }else
		if(car[1].activeSelf)
        {
            car[1].SetActive(false);
			car[0].transform.localPosition = startpos3;
            car[0].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 0);
        }else if(car[2].activeSelf)
        {
            car[2].SetActive(false);
			car[1].transform.localPosition = startpos;
            car[1].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 1);
        }else if(car[3].activeSelf)
        {
            car[3].SetActive(false);
			car[2].transform.localPosition = startpos1;
            car[2].SetActive(true);
            PlayerPrefs.SetInt("car", 0);
            PlayerPrefs.SetInt("Mycar", 2);
        }
    }

    public void Lestgo()
    {
        if(PlayerPrefs.GetInt("car") == 1)
        {
		   
        }else if (PlayerPrefs.GetInt("car") == 2)
        {
        } else if (PlayerPrefs.GetInt("car") == 3)
        {
        }
		
		// Loads the level choice scene whatever the stored car is.
		Application.LoadLevel("chooselevel");
    }

   
    public void setting(){
        settingcan.enabled = true;

    }

    public void back(){
        settingcan.enabled = false;
    }
	
	public void Back_Splash(){
		Application.LoadLevel("Splash");
	}
	
	// button controller Wheel And Arrow //
	
	public void tiltarrow(){
		
		// Switches to tilt (Controller 2) only when tilt is not already shown and another check
		// is; if no check is shown the press does nothing.
		if(!tiltcheck.enabled){
			if (wheelcheck.enabled == true||arrowcheck.enabled==true||joystickcheck.enabled == true){
				PlayerPrefs.SetInt("Controller", 2);
				tiltcheck.enabled = true;
				wheelcheck.enabled = false;
				arrowcheck.enabled = false;
				joystickcheck.enabled = false;
			}
		}
	}
	
	public void arrowright(){
		
		// Same rule for arrow, stored as Controller 1.
		if(!arrowcheck.enabled){
			if (wheelcheck.enabled == true||tiltcheck.enabled == true||joystickcheck.enabled == true){
				PlayerPrefs.SetInt("Controller", 1);
				tiltcheck.enabled = false;
				wheelcheck.enabled = false;
				arrowcheck.enabled = true;
				joystickcheck.enabled = false;
			}
		}
	}
	
	
	public void wheelarrow(){
		
		// Same rule for wheel, stored as Controller 0.
		if(!wheelcheck.enabled){
			if (arrowcheck.enabled == true||tiltcheck.enabled == true||joystickcheck.enabled == true){
				PlayerPrefs.SetInt("Controller", 0);
				tiltcheck.enabled = false;
				wheelcheck.enabled = true;
				arrowcheck.enabled = false;
				joystickcheck.enabled = false;
			}
		}
	}
	
	// Sound On Of button //
	
	public void SoundOff()
	{
		// Acts only while "sound" reads 1 and then writes 0, so a second press does nothing.
		if(PlayerPrefs.GetInt("sound") == 1){
							
			off_bt.enabled = true;
			on_bt.enabled = false;
			
			Debug.Log ("SoundOff");
			
			GameObject BGsound = GameObject.Find("SOUND");
			BGSound bg = BGsound.GetComponent<BGSound>();
			bg.StopSplashBG();
			bg.StopPlayBG();
			
			PlayerPrefs.SetInt("sound",0);
		}
	}
	
	public void SoundOn()
	{
		// Acts only while "sound" reads 0 and then writes 1.
		if(PlayerPrefs.GetInt("sound") == 0){
			
				off_bt.enabled = false;
				on_bt.enabled = true;
				
				Debug.Log ("Soundon");
					
				GameObject BGsound = GameObject.Find("SOUND");
				BGSound bg = BGsound.GetComponent<BGSound>();
				// Turning sound on restarts only the splash track; the play track stays stopped on
				// this screen.
				bg.StartSplashBG();
				bg.StopPlayBG();
				
				PlayerPrefs.SetInt("sound",1);

		}
	}
	
	public void moregame()
	   {
		  // Opens a fixed store page through the system URL handler.
		  Application.OpenURL("https://play.google.com/store/apps/developer?id=Zenrofen+Studios");
	   }

}
