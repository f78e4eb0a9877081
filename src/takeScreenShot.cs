using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	string resolution;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown fires once per press, so one press saves one screenshot.
		if(Input.GetKeyDown(KeyCode.G))
		{
			Screen.SetResolution (640,1136, false);
			resolution=""+Screen.width+"X"+Screen.height;
			// The stored counter keeps file names unique across app restarts.
			Application.CaptureScreenshot ("ScreenShot-"+resolution+"-"+PlayerPrefs.GetInt("number",0)+".png",2);
			PlayerPrefs.SetInt("number",PlayerPrefs.GetInt("number",0)+1);
		}
	}
}
