/*
 * Chooses the input scheme from the Control preference, which is read once in Start. An empty or
 * Touchpad value enables the touch pad, Tilt enables AccelometerScript, and both are disabled
 * while MenuScript.LevelDone is set.
 */
using UnityEngine;

public class levelIndicator : MonoBehaviour {

	public static int LevelNumber;
	public ETCTouchPad Touchpad;
	string Control;

	// Use this for initialization
	void Start () {
		
		print("i am on "+transform.name);
		// GetString returns an empty string for a missing key, so a player with no saved choice
		// gets the touch pad.
		Control=PlayerPrefs.GetString("Control");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Any other stored value matches neither branch and leaves both components as they were.
		if(Control==string.Empty|| Control=="Touchpad")
		{
			if(MenuScript.LevelDone)
			{
				Touchpad.enabled=false;
				this.gameObject.GetComponent<AccelometerScript>().enabled=false;
			}
			else
			{
				Touchpad.enabled=true;
				this.gameObject.GetComponent<AccelometerScript>().enabled=false;
			}
		}
		else if(Control=="Tilt")
		{
			if(MenuScript.LevelDone)
			{
				Touchpad.enabled=false;
				this.gameObject.GetComponent<AccelometerScript>().enabled=false;
			}
			else
			{
				
				Touchpad.enabled=false;
				this.gameObject.GetComponent<AccelometerScript>().enabled=true;
			}
		}
			
		
		
	
	}
}
