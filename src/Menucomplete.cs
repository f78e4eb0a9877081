/*
 * Draws an immediate-mode main menu on every GUI event, with buttons to start, share, show help
 * and toggle music and sound, plus a quit dialog and an objective panel that loads a scene. Music
 * and sound settings are kept in PlayerPrefs as the strings "True" and "False", and muting music
 * also sets AudioListener.volume to zero. The static isQuit1 flag, raised by Escape, takes
 * priority: while it is set, only the quit dialog is drawn and OnGUI returns early. The first
 * button sets start, which shows the objective panel and clears first, so the main menu stops
 * drawing.
 */
using UnityEngine;

public class Menucomplete : MonoBehaviour {


	public AudioSource music;
	public bool sound_disable=true;
	public Texture sound;
	public Texture music1;
	public Texture TextureButton;
	public Texture TextureButton1;
	public bool music_disable =true;
	public GUISkin guiSkin;
	public Texture p;
	public GUIStyle play;
	public bool issetting;
	public bool first=true;
	public Texture soundDialogue;
	public Texture BG;
	public Texture BG1;
	public Texture Quit;
	/// <summary>
	/// Static, so every instance shares the quit state and it survives scene loads.
	/// </summary>
	public static bool isQuit1=false;
	public Texture helpimage;
	public bool help;
	public bool start;
	public Texture objective;
	public Texture objective1;

	void Awake(){


		TextureButton = sound;
		TextureButton1 = music1;
	}
	
	void Start ()
	{
		first=true;
		// Any stored value other than "False", a missing key included, is rewritten as "True"; a
		// stored "False" also mutes the listener at startup.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
			AudioListener.volume =0;
		}
		
		else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}

	}
	
	void OnGUI(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			isQuit1=true;
		}

		if(isQuit1==false)

		{	if (first==true){
			GUI.DrawTexture (new Rect(Screen.width*0f,Screen.height*0f,Screen.width,Screen.height), BG);
			GUI.skin.button = play;
			GUILayout.Button (p);
			// Each button draws with a fixed customStyles index of guiSkin, so the skin must
			// define at least fourteen custom styles (indices 1 to 13 are used).
			if (GUI.Button (new Rect (Screen.width*0.12f,Screen.height*0.25f,Screen.width*0.3f,Screen.height*0.13f), "", guiSkin.customStyles[1])) {
				start=true;
			}

			if (GUI.Button (new Rect (Screen.width*0.12f,Screen.height*0.43f,Screen.width*0.3f,Screen.height*0.13f), "", guiSkin.customStyles[3])&&Application.platform!=RuntimePlatform.WindowsEditor) {

				Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.brabedex.animal.slayer.sniper");
			}

			if (GUI.Button (new Rect (Screen.width*0.12f,Screen.height*0.61f,Screen.width*0.3f,Screen.height*0.13f), "", guiSkin.customStyles[2])) {
				help=true;
			}
			if(help){
				GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height), helpimage);
				// Any held key or mouse button closes the help overlay.
				if(Input.anyKey){help=false;}
				
			}

			// The music button's style shows the current state, 4 while on and 5 while off; a
			// press flips the preference and the listener volume together.
			if(PlayerPrefs.GetString("MusicOn")=="True"){ 

				if (GUI.Button (new Rect (Screen.width*0.73f,Screen.height*0.82f,Screen.width*0.1f,Screen.height*0.12f), "", guiSkin.customStyles[4])) {
					music_disable=false;
					sound_disable=true;
					PlayerPrefs.SetString ("MusicOn","False");
					AudioListener.volume =0;
				}
			} 
			
			
			else {
				if (GUI.Button (new Rect (Screen.width*0.73f,Screen.height*0.82f,Screen.width*0.1f,Screen.height*0.12f), "", guiSkin.customStyles[5])) {
					AudioListener.volume =1;
					PlayerPrefs.SetString ("MusicOn", "True");
					music_disable=true;
					sound_disable=true;
				}

			}


			// The sound button only flips and saves the "SoundOn" preference; it leaves the
			// listener volume alone.
			if(PlayerPrefs.GetString("SoundOn")=="True"){ 
				
				if (GUI.Button (new Rect (Screen.width*0.85f,Screen.height*0.82f,Screen.width*0.1f,Screen.height*0.12f), "", guiSkin.customStyles[6])) {
					PlayerPrefs.SetString ("SoundOn","False");
					PlayerPrefs.Save ();
					sound_disable=true;
				}

			} 
			
			
			else {
				if (GUI.Button (new Rect (Screen.width*0.85f,Screen.height*0.82f,Screen.width*0.1f,Screen.height*0.12f), "", guiSkin.customStyles[7])) {
					
					PlayerPrefs.SetString ("SoundOn", "True");
					PlayerPrefs.Save ();
					
					sound_disable=true;
				}
				
			}

		}


				GUI.skin.button = play;
				GUILayout.Button (p);


		}

		if (isQuit1==true) {	
			
			
			GUI.DrawTexture (new Rect(Screen.width*0f,Screen.height*0f,Screen.width,Screen.height), BG1);
			
			GUI.DrawTexture (new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.7f), Quit);
			if (GUI.Button (new Rect (Screen.width*0.42f,Screen.height*0.55f,Screen.width*0.2f,Screen.height*0.1f), "", guiSkin.customStyles[13])) {
				Application.Quit();
			}
			
			
			
			if (GUI.Button (new Rect (Screen.width*0.42f,Screen.height*0.7f,Screen.width*0.2f,Screen.height*0.1f), "", guiSkin.customStyles[12])) {
				
				
				isQuit1=false;
			}
			
			print("Yes button clicked");
			GUI.skin.button = play;
			GUILayout.Button (p);
			return;
			
		}

		// start is never cleared here, so once set the objective panel keeps drawing; its buttons
		// load scene 1 or scene 0.
		if(start==true){

			first=false;
			GUI.DrawTexture (new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.7f), objective);
			GUI.DrawTexture (new Rect(Screen.width*0.35f,Screen.height*0.32f,Screen.width*0.3f,Screen.height*0.14f), objective1);
			if (GUI.Button (new Rect (Screen.width*0.4f,Screen.height*0.55f,Screen.width*0.2f,Screen.height*0.1f), "", guiSkin.customStyles[8])) {

				Application.LoadLevel(1);
			}
			
			
			
			if (GUI.Button (new Rect (Screen.width*0.4f,Screen.height*0.68f,Screen.width*0.2f,Screen.height*0.1f), "", guiSkin.customStyles[9])) {

				Application.LoadLevel(0);
			}
		}
		
	}
	

	
}
