/*
 * Runs the level selection screen for the car stored under "car": twenty level buttons split over
 * two canvases, with star and lock images fed from per-level preferences. Start hides both banner
 * ads, marks the saved controller among three check images, sets background audio from "sound",
 * disables the previous page button, then fills stars and locks. Star counts are read from keys
 * built as "Level_" + car + "_" + level + "_Star", so car 0's fifth level reads "Level_0_5_Star".
 * Each LevelN handler stores N under "level", saves, and loads the "loading" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class chooselevel : MonoBehaviour {

    public Canvas level1to10,level11to20;
    public Button next,previous;
    public RawImage tiltcheck;
    public RawImage arrowcheck;
    public RawImage wheelcheck;
    public Canvas setting1;
	/// <summary>
	/// Level buttons by zero-based index; index i is enabled once level i has stars.
	/// </summary>
	public Button[] lvl_bt;
	public RawImage[] StarImg ;
	/// <summary>
	/// Indexed by stored star count, so it needs an entry for every count a level can hold, zero
	/// included.
	/// </summary>
	public Texture[] StarSetImg ;
	/// <summary>
	/// LockImg[i-1] covers the level whose button is lvl_bt[i].
	/// </summary>
	public RawImage[] LockImg;
	
	
	void Start()
    {
		GameObject Ads = GameObject.Find ("adds");
		GoogleMobileAdsDemoScript ad = Ads.GetComponent <GoogleMobileAdsDemoScript>();
		ad.HideBannerAds ();
		ad.HideBannerAds_bottom();
		
		// Only controller values 0, 1 and 2 are handled; 3 or 4 leave the check images as set in
		// the scene.
		if(PlayerPrefs.GetInt("Controller")==1)
        {
            tiltcheck.enabled=false;
            wheelcheck.enabled=false;
            arrowcheck.enabled=true;
        }else
		if(PlayerPrefs.GetInt("Controller")==0)
        {
            tiltcheck.enabled=false;
            wheelcheck.enabled=true;
            arrowcheck.enabled=false;
        }else if(PlayerPrefs.GetInt("Controller")==2)
        {
            tiltcheck.enabled=true;
            wheelcheck.enabled=false;
            arrowcheck.enabled=false;
        }
		
		
		// Both branches stop the siren; sound off then stops both tracks, sound on starts the
		// splash track and stops the play track.
		if(PlayerPrefs.GetInt("sound") == 0){
			GameObject BGsound1 = GameObject.Find("SOUND");
			BGSound bg1 = BGsound1.GetComponent<BGSound>();
			if(BGsound1)
			{
				bg1.policesirestop();
			}
			GameObject BGsound = GameObject.Find("SOUND");
			BGSound bg = BGsound.GetComponent<BGSound>();
			bg.StopSplashBG();
			bg.StopPlayBG();
			
		}else{
			
			GameObject BGsound1 = GameObject.Find("SOUND");
			BGSound bg1 = BGsound1.GetComponent<BGSound>();
			
			if(BGsound1)
			{
				bg1.policesirestop();
			}
			
			GameObject BGsound = GameObject.Find("SOUND");
			BGSound bg = BGsound.GetComponent<BGSound>();
			
			
			bg.StartSplashBG();
			bg.StopPlayBG();
		}
		
		
		// Page one (levels 1 to 10) is shown first, so there is no earlier page to go to.
		previous.interactable = false;
		
		
		SetStarEvery();
		SetLockEvery();
		
		
    }
	
	
	void SetStarEvery(){
		
		int SelectedPlayer = PlayerPrefs.GetInt("car");
		
			// Covers all twenty levels; a level never played reads 0 stars and gets StarSetImg[0].
			for(int i = 0;i<20;i++){
				
				
				string LevelSelected = "Level_" + SelectedPlayer + "_" + (i+1) + "_Star";
				var stars = PlayerPrefs.GetInt(LevelSelected);
				StarImg[i].texture = StarSetImg[stars];
			}
	}

	void SetLockEvery(){
		
		int SelectedPlayer = PlayerPrefs.GetInt("car");
		
			// Starts at 1 because level 1 has no lock; stars on level i unlock the next level,
			// e.g. "Level_0_3_Star" above 0 hides LockImg[2] and enables lvl_bt[3]. Level 20's
			// stars are not read, and locks are only removed here, never set.
			for(int i = 1;i<20;i++){
				
				
				string LevelSelected = "Level_" + SelectedPlayer + "_" + (i) + "_Star";
				var stars = PlayerPrefs.GetInt(LevelSelected);
				
				if(stars > 0){
					
					LockImg[i-1].enabled = false;
					lvl_bt[i].enabled = true;
				}
			}
	}
	
    public void setting(){
        setting1.enabled = true;

    }

    public void back(){
        setting1.enabled = false;

    }

    public void letsgo()
    {
        // Same effect as Level1.
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.Save();
        Application.LoadLevel("loading");
    }

    public void gotochoosecar()
    {
		
		GameObject Ads = GameObject.Find ("adds");
		GoogleMobileAdsDemoScript ad = Ads.GetComponent <GoogleMobileAdsDemoScript>();
		// Calls showI on the "adds" object before returning to car selection.
		ad.showI ();
		
        Application.LoadLevel("choosecar");
    }

    public void next1()
    {
        // Moves from levels 1–10 to 11–20 and swaps which page button works; does nothing if the
        // first page is already hidden.
        if(level1to10.enabled )
        {
			
			next.interactable = false;
			previous.interactable = true;
			
            level1to10.enabled = false;
            level11to20.enabled = true;

        }
		
    }

    public void previous1()
    {
        // Reverse of next1: back to levels 1–10, only if the second page is shown.
        if(level11to20.enabled)
        {
            level11to20.enabled = false;
            level1to10.enabled = true;
			
			previous.interactable = false;
			next.interactable = true;
        }

    }
	
	
	public void tiltarrow(){
		
		if(!tiltcheck.enabled){
			// Switches to tilt (Controller 2) only if wheel or arrow is currently shown.
			if (wheelcheck.enabled == true||arrowcheck.enabled==true){
				PlayerPrefs.SetInt("Controller", 2);
				tiltcheck.enabled = true;
				wheelcheck.enabled = false;
				arrowcheck.enabled = false;
			}
		}
	}
	
	public void arrowright(){
		
		if(!arrowcheck.enabled){
			if (wheelcheck.enabled == true||tiltcheck.enabled == true){
				PlayerPrefs.SetInt("Controller", 1);
				tiltcheck.enabled = false;
				wheelcheck.enabled = false;
				arrowcheck.enabled = true;
			}
		}
	}
	
	
	public void wheelarrow(){
		
		if(!wheelcheck.enabled){
			if (arrowcheck.enabled == true||tiltcheck.enabled == true){
				PlayerPrefs.SetInt("Controller", 0);
				tiltcheck.enabled = false;
				wheelcheck.enabled = true;
				arrowcheck.enabled = false;
			}
		}
	}
	
	
	public void Level1()
	{
		// Level1 to Level20 differ only in the number stored; Save flushes preferences to storage
		// before the scene change.
		PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	
	public void Level2()
	{
		PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	public void Level3()
	{
		PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level4()
	{
		PlayerPrefs.SetInt("level", 4);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level5()
	{
		PlayerPrefs.SetInt("level", 5);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level6()
	{
		PlayerPrefs.SetInt("level", 6);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level7()
	{
		PlayerPrefs.SetInt("level", 7);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	public void Level8()
	{
		PlayerPrefs.SetInt("level", 8);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level9()
	{
		PlayerPrefs.SetInt("level", 9);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level10()
	{
		PlayerPrefs.SetInt("level", 10);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level11()
	{
		PlayerPrefs.SetInt("level", 11);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level12()
	{
		PlayerPrefs.SetInt("level", 12);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level13()
	{
		PlayerPrefs.SetInt("level", 13);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level14()
	{
		PlayerPrefs.SetInt("level", 14);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level15()
	{
		PlayerPrefs.SetInt("level", 15);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level16()
	{
		PlayerPrefs.SetInt("level", 16);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level17()
	{
		PlayerPrefs.SetInt("level", 17);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	public void Level18()
	{
		PlayerPrefs.SetInt("level", 18);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level19()
	{
		PlayerPrefs.SetInt("level", 19);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void Level20()
	{
		PlayerPrefs.SetInt("level", 20);
        PlayerPrefs.Save();
		Application.LoadLevel("loading");
	}
	
	public void moregame()
	   {
		  // Opens a fixed store page through the system URL handler.
		  Application.OpenURL("https://play.google.com/store/apps/developer?id=Zenrofen+Studios");
	   }

}
