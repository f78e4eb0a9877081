/*
 * Runs a 70-second level countdown and draws the HUD and end screens with immediate-mode GUI.
 * Start resets the static timer, both static flags and the shared Status.died counter; Update
 * subtracts frame time. OnGUI then shows a win panel when Status.died equals 6 with time left, or
 * a fail panel once myTimer reaches zero. Either panel swaps the player object for cam and offers
 * one button loading build index 5 and one loading index 0.
 */
using UnityEngine;


public class TimerClass4 : MonoBehaviour {
	public AdmobMIRETRA_Interstitial x;
	public GameObject player;
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer;
	public bool indication;
	public bool startnow;
	public static int died;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public GameObject cam;
	
	public bool level_second;
	public Texture objective_level2;
	public Texture objective2;
	public static bool LevelClear = true;
	public static bool Death_Ad = true;
	void Start () {
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// Static, so it must be set on every scene start; this level allows 70 seconds.
		myTimer = 70.00f;
		LevelClear = true;
		Death_Ad = true;
		Status.died = 0;
	}
	

	void Update () {
				myTimer = myTimer - Time.deltaTime;
			isInMyTimer = true;
			// Divides by 70, not 60: with 65.3 seconds left minutes is 0 and seconds is 65.
			minutes = ((int)myTimer / 70);
			seconds = ((int)myTimer % 70);
		
		
	}
	
	
	
	void dead()
	{
		
	}
	
	
	void delay()
	{
		achieved = true;
	}
	
	
	void timestart()
	{
		indication = false;
		startnow = true;
	}
	
	void OnGUI()
	{
		GUI.DrawTexture (new Rect (Screen.width * 0.88f, Screen.height * 0.01f, Screen.width * 0.10f, Screen.height * 0.06f), time);
		
		// A win needs Status.died at exactly 6 while time remains.
		if (Status.died == 6 && myTimer>0)
		{
				if (LevelClear)
				{
					x.showInterstitial();
					LevelClear = false;
				}
			// Set to 1 on each GUI pass so Update cannot run the timer to zero and open the fail
			// panel behind the win panel.
			myTimer = 1;
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.15f, Screen.width * 0.6f, Screen.height * 0.7f), missioncomplete);
			GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.32f, Screen.width * 0.3f, Screen.height * 0.14f), missioncomplete1);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [10])) 
			{
				Application.LoadLevel (5);
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.68f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [9])) 
			{
				Application.LoadLevel (0);
				
			}
			
		}
		
		// Death_Ad, set true in Start, lets one interstitial request through each time the level
		// fails, however long this screen shows.
		if(myTimer<=0 && Status.died!=6)
		{
		if (Death_Ad) {
			x.showInterstitial ();
			Death_Ad = false;
		}
			// Pins a negative value left by Update at 0.
			myTimer=0;
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.15f, Screen.width * 0.6f, Screen.height * 0.7f), levelfail);
			GUI.DrawTexture (new Rect (Screen.width * 0.41f, Screen.height * 0.33f, Screen.width * 0.2f, Screen.height * 0.05f), levelfail1);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [10])) 
			{
				Application.LoadLevel (5);
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.68f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [9])) 
			{
				Application.LoadLevel (0);
			}
		}
	
		if (isInMyTimer) {
			// Only argument 1, the seconds, is printed, with at least two digits.
			textTime = string.Format("{1:00}", minutes,seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.95f, Screen.height * 0.03f, Screen.width * 3f, Screen.height * 3f), textTime, guiSkin.customStyles [0]);
		}
	}
}
