/*
 * Runs a 60-second level countdown and draws the HUD and end screens with immediate-mode GUI.
 * Start resets the static timer and the shared Status.died counter. Update subtracts frame time,
 * and OnGUI reads both values to pick a screen. It shows a win panel when Status.died is 5 with
 * time left, a fail panel once myTimer reaches zero, and an objective panel after the win panel's
 * first button. Each end screen swaps the player object for cam and loads scenes by build index.
 */
using UnityEngine;


public class TimerClass3 : MonoBehaviour {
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
	/// <summary>
	/// Screenshot file-name suffix, raised after each capture so later shots get new names.
	/// </summary>
	public int i;
	/// <summary>
	/// Cleared once level_second is set, which stops the win panel drawing so the objective panel
	/// shows alone.
	/// </summary>
	public bool next=true;


	/// <summary>
	/// Static flags persist across scene loads, so Start sets LevelClear and Death_Ad back to true:
	/// one ad for each win and one for each failure.
	/// </summary>
	public static bool LevelClear = true;
	public static bool Death_Ad = true;

	void Start () {
	next = true;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 60.00f;
		LevelClear = true;
		Death_Ad = true;
		// Zeroed here because OnGUI compares this shared counter with 5 to detect a win.
		Status.died = 0;
	}


	void Update () {
		{
			// Not clamped here; it can dip below zero until the fail branch in OnGUI sets it to 0.
			myTimer = myTimer - Time.deltaTime;
			isInMyTimer = true;
			// Truncates to whole seconds first: 75.4 gives minutes 1 and seconds 15.
			minutes = ((int)myTimer / 60);
			seconds = ((int)myTimer % 60);

			// GetKey is true on every frame the key is held, so holding Z writes one file per
			// frame at twice screen resolution.
			if(Input.GetKey(KeyCode.Z))
				{
					Application.CaptureScreenshot("ScreenShot"+i+".png",2);
					i++;
				}	
		}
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

		if (Status.died == 5 && myTimer>0)
		{
				if (LevelClear)
				{
					x.showInterstitial();
					LevelClear = false;
				}
			if(next)
			{

			// Resetting to 1 on every GUI pass keeps the countdown above zero while this panel is
			// open, so the fail branch stays off.
			myTimer=1;
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.15f, Screen.width * 0.6f, Screen.height * 0.7f), missioncomplete);
			GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.32f, Screen.width * 0.3f, Screen.height * 0.14f), missioncomplete1);
			// Sets level_second instead of loading a scene; the objective panel below then takes
			// over.
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [11])) 
			{
					level_second=true;
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.68f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [9])) 
			{
				Application.LoadLevel (0);

			}
			}
					
		}

		// Death_Ad, set true in Start, lets one interstitial request through each time the level
		// fails, however long this screen shows.
		if(myTimer<=0 && Status.died!=5)
		{
		if (Death_Ad) {
			x.showInterstitial ();
			Death_Ad = false;
		}
			// Pins the value at 0 while the fail panel shows.
			myTimer=0;
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.15f, Screen.width * 0.6f, Screen.height * 0.7f), levelfail);
			GUI.DrawTexture (new Rect (Screen.width * 0.41f, Screen.height * 0.33f, Screen.width * 0.2f, Screen.height * 0.05f), levelfail1);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [10])) 
			{
				Application.LoadLevel (4);
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.68f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [9])) 
			{
				Application.LoadLevel (0);
			}
		}

		if (level_second) {
						next = false;
						// Keeps the fail branch off; Status.died is still 5, but next is false, so
						// the win panel is skipped.
						myTimer = 1;
						GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.15f, Screen.width * 0.6f, Screen.height * 0.7f), objective_level2);
						GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.32f, Screen.width * 0.3f, Screen.height * 0.14f), objective2);
						if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [8])) {
					Status.died=0;
							Application.LoadLevel (Application.loadedLevel + 1);
						}
						if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.68f, Screen.width * 0.2f, Screen.height * 0.1f), "", guiSkin.customStyles [9])) {
								Application.LoadLevel (0);
						}
		}

		if (isInMyTimer) {
			// Only argument 1 is printed, so the label shows whole seconds as two digits, for
			// example 15 at 75.4.
			textTime = string.Format("{1:00}", minutes,seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.95f, Screen.height * 0.03f, Screen.width * 3f, Screen.height * 3f), textTime, guiSkin.customStyles [0]);
		}
	}
}
