/*
 * Runs a car selection menu. selectcarint is the index of the car on show (0 to 3) and nextclick
 * cycles it; play starts the finalworld scene only when the static unlockedcar is at least that
 * index, and saves the choice under the selectedcar key. Labels and sounds are looked up by name
 * on every call, so the scene needs objects named goallbl, warninglbl and btnselectsound.
 */
using UnityEngine;
using System.Collections;

public class MenuScript2 : MonoBehaviour {
	
	public GameObject loadingobj;
	public GameObject btnplaynight;
	public GameObject btnmoregames;
	public AudioClip cheersound;
	public int selectcarint;
	/// <summary>
	/// As a static int with no initializer it starts at 0, so only car 0 passes the lock check in
	/// play until it is raised.
	/// </summary>
	public static int unlockedcar;    
	public GameObject car0;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	
	// Use this for initialization
	void Start () {
		selectcarint=0;
		// nextclick only hides the car it moves away from, so cars 1 to 3 need to start inactive
		// in the scene.
		car0.SetActiveRecursively(true);
		GameObject.Find("goallbl").GetComponent<GUIText> ().text = "";
		GameObject.Find("warninglbl").GetComponent<GUIText> ().text = "";
	
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void  play (){
		Debug.Log(unlockedcar);
		// Example: with unlockedcar 1, selectcarint 2 shows the locked warning, while selectcarint
		// 1 goes on to load the level.
		if(unlockedcar<selectcarint){
			GameObject.Find("warninglbl").GetComponent<GUIText> ().text = "";
			GameObject.Find("warninglbl").GetComponent<GUIText> ().text = "Car Is Locked";
			
		}else{
			
			GameObject.Find("btnselectsound").GetComponent<AudioSource> ().Play ();
			
			loadingobj.SetActiveRecursively (true);
			btnplaynight.SetActiveRecursively (false);
			btnmoregames.SetActiveRecursively (false);
			
			// The choice is written before loading so the next scene can read it from PlayerPrefs.
			PlayerPrefs.SetInt ("selectedcar", selectcarint);
			Debug.Log ("Call The Load");
			StartCoroutine (LoadSelectLevel ());
		}
	
	}
	private void   moregames (){

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");

	}
	
	private void  quit (){
		GameObject.Find("btnselectsound").GetComponent<AudioSource> ().Play ();
		Application.Quit ();
	}
	private void  setting (){
		
		GameObject.Find("btnselectsound").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel ("finalsettings");
	}
	private void  rate (){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
		
	}
	/// <summary>
	/// Each step hides the current car and shows the next. Cars 1, 2 and 3 set their hint only
	/// while they are locked (unlockedcar below their index); car 0 clears any hint shown.
	/// </summary>
	private void   nextclick (){
		
		if(selectcarint==0){
			car0.SetActiveRecursively(false);
			car1.SetActiveRecursively(true);
			selectcarint=1;
			if(unlockedcar<1){
				GameObject.Find("goallbl").GetComponent<GUIText> ().text = "10 Min Drive to unlock this";
			}
			
		}else{
			if(selectcarint==1){
				car1.SetActiveRecursively(false);
				car2.SetActiveRecursively(true);
				
				if(unlockedcar<2){
					GameObject.Find("goallbl").GetComponent<GUIText> ().text = "20 Min Drive to unlock this";	
				}
				
				selectcarint=2;
			}else{
				if(selectcarint==2){
					
					car2.SetActiveRecursively(false);
					car3.SetActiveRecursively(true);
					if(unlockedcar<3){
						GameObject.Find("goallbl").GetComponent<GUIText> ().text = "30 Min Drive to unlock this";	
					}
					selectcarint=3;
					
				}else{
					if(selectcarint==3){
						
						car3.SetActiveRecursively(false);
						car0.SetActiveRecursively(true);
						// The label is cleared only when unlockedcar is below 3; when every car is
						// unlocked no hint was set, so there is nothing to clear.
						if(unlockedcar<3){
							GameObject.Find("goallbl").GetComponent<GUIText> ().text = "";	
						}
						selectcarint=0;
					}	
				}
				
			}
		}	
		
		Debug.Log (selectcarint);
	}
	private IEnumerator LoadSelectLevel ()
	{
		// Starts the platform's busy indicator before the scene load is requested.
		Handheld.StartActivityIndicator ();

		Application.LoadLevel ("finalworld");

		// The load was requested before this yield, so the zero wait only ends the coroutine.
		yield return new WaitForSeconds (0);


	}
}
