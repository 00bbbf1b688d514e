/*
 * Locks landscape, sorts the device by screen width into shared flags, then loads the matching
 * menu scene.
 */
using UnityEngine;

public class Startup : MonoBehaviour
{	
	void Awake ()
	{
		Screen.orientation = ScreenOrientation.Landscape;
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeLeft = false;
		iPhoneKeyboard.autorotateToLandscapeRight = false;
		
		
		// A screen 1024 pixels wide sets isPad, so Start loads Menu_iPad; other widths clear all
		// three flags.
		if (Screen.width == 960) {
			GlobalVars.HD = true;
		} else if (Screen.width == 1024){
			GlobalVars.isPad = true;
		} else if (Screen.width == 854) {
			GlobalVars.XD = true;
		} else {
			GlobalVars.isPad = false;
			GlobalVars.HD = false;
			GlobalVars.XD = false;
		}
		
	}
	
	void Start()
	{
		// With only HD set, Start still loads Menu.
		if(GlobalVars.isPad)
		{
			Application.LoadLevel("Menu_iPad");
		} else if(GlobalVars.XD)
		{
			Application.LoadLevel("Menu_XD");
		} else
		{
			Application.LoadLevel("Menu");
		}
	}
}
