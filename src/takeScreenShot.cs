/*
 * Pressing G switches to a 1280x720 window and saves a screenshot whose name carries a counter
 * kept under "number" in PlayerPrefs; setting reset clears that counter at start.
 */
using UnityEngine;

public class takeScreenShot : MonoBehaviour 
{


	public  bool reset; 
	string resolution;
	// Use this for initialization
	void Start () 
	{
		if (reset) 
		{
			PlayerPrefs.DeleteKey ("number");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.G) ) 
		{
			Screen.SetResolution (1280, 720, false);
			resolution = "1280X720";
			Application.CaptureScreenshot ("ScreenShot-"+resolution+"-"+PlayerPrefs.GetInt("number",0)+".png");
			PlayerPrefs.SetInt ("number", PlayerPrefs.GetInt("number",0) + 1);
		}
	}
}
