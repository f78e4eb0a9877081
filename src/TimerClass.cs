/*
 * Runs a 30-second countdown for one level and draws its timer, win, failure and next-objective
 * panels with Unity's immediate-mode GUI. Start resets the shared static state. Update subtracts
 * frame time and derives whole minutes and seconds. OnGUI reads those values on every GUI event to
 * choose a panel. A win is taken when Status.died equals 2 while time remains, and a timeout
 * without that value shows the failure panel. Once a panel is up, OnGUI pins myTimer to a fixed
 * value, so the countdown no longer decides anything.
 */
using UnityEngine;

public class TimerClass : MonoBehaviour {
	public AdmobMIRETRA_Interstitial x;
	public GameObject player;
	/// <summary>
	/// Static, so every instance shares one countdown, and its value outlives a scene load until
	/// Start sets it again.
	/// </summary>
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	public static bool LevelClear = true;
	/// <summary>
	/// Start sets this true, so the failure interstitial is requested at most once per level load.
	/// </summary>
	public static bool Death_Ad = true;
	int minutes;
	int seconds;
	int fraction;
	bool isInMyTimer;
	public bool indication;
	public bool startnow;
	public static int died ;
	public static bool achieved;
	public bool next = true;
	public Texture  time;
	public GUISkin guiSkin ;
	public Texture  missioncomplete;
	public Texture  missioncomplete1;
	public Texture  levelfail;
	public Texture  levelfail1;
	public GameObject cam;
	public bool level_second;
	public Texture  objective_level2;
	public Texture  objective2;


	void Start () {
		next = true;
		player.SetActive (true);

		cam.SetActive (false); 
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// Level length in seconds; keep it under 60 because the HUD prints only the seconds part.
		myTimer = 30f;
		LevelClear = true;
		Death_Ad = true;
		// Status.died is a static counter; zeroing it here stops a value left from an earlier
		// level from counting as a win at once.
		Status.died = 0;
	}

	void Update () {

		myTimer -= Time.deltaTime;
		isInMyTimer = true;
		// The cast truncates before the integer division: 29.7 becomes 29, giving minutes 0 and
		// seconds 29, and -0.3 truncates to 0.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;



	}

	void dead(){
	
	}

	void delay (){
		achieved = true ;

	}
	void timestart(){
		indication = false ;
		startnow = true ;
	}

	void OnGUI (){

		GUI.DrawTexture(new Rect(Screen.width * 0.88f, Screen.height * 0.01f, Screen.width * 0.1f, Screen.height * 0.06f), time) ;

		if (Status.died == 2 &&  myTimer > 0.0f) {

                // LevelClear, set true in Start, lets one interstitial request through each time the
                // level is won.
                if(LevelClear){
                    x.showInterstitial();
                    LevelClear = false;

                }

            if (next) {
				// Reset after every Update, so unless one frame lasts over a second the time stays
				// above zero and the failure branch cannot fire.
				myTimer = 1f;
				cam.SetActive(true);
				player.SetActive (false);
				
				GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height *0.15f, Screen.width * 0.6f, Screen.height *0.7f), missioncomplete);
				GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height *0.32f, Screen.width * 0.3f, Screen.height *0.14f), missioncomplete1);

                // The button has no text, so its look comes wholly from the custom style at this
                // index, which must exist in guiSkin.
                if (GUI.Button(new Rect(Screen.width * 0.4F, Screen.height * 0.55F, Screen.width * 0.2F, Screen.height * 0.1F), string.Empty, guiSkin.customStyles[11]))
                {

                    level_second = true;
                }

                if (GUI.Button(new Rect(Screen.width * 0.4F, Screen.height * 0.68F, Screen.width * 0.2F, Screen.height * 0.1F), string.Empty, guiSkin.customStyles[9])) {
                    Application.LoadLevel(0);
                }
        }
		}

		// Setting myTimer to 0 inside keeps this true on later passes, so the panel stays until a
		// button loads a scene.
		if (myTimer <= 0.0f && Status.died != 2){

                if (Death_Ad)
                {
                    x.showInterstitial();
                    Death_Ad = false;

                }

			myTimer = 0f ;
			cam.SetActive(true);
			player.SetActive (false);
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height *0.15f, Screen.width * 0.6f, Screen.height *0.7f), levelfail);
			GUI.DrawTexture(new Rect(Screen.width * 0.41f, Screen.height *0.33f, Screen.width * 0.2f, Screen.height *0.05f), levelfail1);

			if (GUI.Button(new Rect(Screen.width * 0.4F, Screen.height * 0.55F, Screen.width * 0.2F, Screen.height * 0.1F), string.Empty, guiSkin.customStyles[10] ))
			{
				
				// A fixed build index, so reordering scenes in the build changes what this retry
				// opens.
				Application.LoadLevel(1);
			}
			if (GUI.Button(new Rect(Screen.width * 0.4F, Screen.height * 0.68F, Screen.width * 0.2F, Screen.height * 0.1F), string.Empty ,guiSkin.customStyles[9] )) {
				Application.LoadLevel(0);
			}
		}

		if (level_second) {
			// Clearing next stops the win panel drawing under this one, and myTimer at 1 keeps the
			// failure branch off.
			next = false;
			myTimer = 1f;

			GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height *0.15f, Screen.width * 0.6f, Screen.height *0.7f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height *0.32f, Screen.width * 0.3f, Screen.height *0.14f), objective2);


            if (GUI.Button(new Rect(Screen.width * 0.4F, Screen.height * 0.55F, Screen.width * 0.2F, Screen.height * 0.1F), string.Empty, guiSkin.customStyles[8]))
            {

                Status.died = 0;
                 Application.LoadLevel(Application.loadedLevel + 1);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4F, Screen.height * 0.68F, Screen.width * 0.2F, Screen.height * 0.1F), string.Empty, guiSkin.customStyles[9])) {
                Application.LoadLevel(0);
            }

        }	

		if (isInMyTimer) {
			// Only argument 1 is printed, so the label shows seconds as two digits, e.g. 7 as
			// "07"; minutes and fraction are ignored.
			textTime = string.Format(  "{1:00}", minutes, seconds, fraction);
			GUI.Label(new Rect(Screen.width * 0.95f, Screen.height * 0.03f, Screen.width * 3, Screen.height * 3), textTime, guiSkin.customStyles[0] );
		}
	}
}
