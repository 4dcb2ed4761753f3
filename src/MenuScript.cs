/*
 * Drives the in-level pause, fail and completion flow. Start resets static flags that other
 * scripts read and write, and hides the menus. Update watches isgameover, iscompleted and
 * LevelDone each frame: when exactly one of the first two is set, the matching panel appears after
 * a short delay and the scrollmenu scene loads 1.85 seconds later, while LevelDone freezes time,
 * shows the fail panel and saves Score_Manager's scores to PlayerPrefs. The button handlers put
 * Time.timeScale back to 1 before resuming or loading a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MenuScript : MonoBehaviour {

	public GameObject PauseMenu;
	public GameObject LvlFailed;
	public GameObject loadingcontainer;
	public AudioClip Menusound;
	public AudioClip ClickSound;
	public Text RequiredStar;
	public Text HighestScoreLF;	public GameObject Maincamera;
	/// <summary>
	/// Static so other scripts can end the level: Score_Manager and TowardsPlayer set it, and
	/// levelIndicator reads it.
	/// </summary>
	public static bool LevelDone;
	public static bool GamePausedvar;
	public static bool SpawnOnArrowKill;
	public static bool RayaFire;
	public static bool Ducka;

	public  bool isgameover;
	public  bool iscompleted;
	public GameObject levelcompobj;
	public GameObject levelfailobj;
	
	// Use this for initialization
	void Start () {
		isgameover = false;
		iscompleted= false;
		PlayerPrefs.SetInt("intcount",0);
		if(loadingcontainer.activeSelf)
		{
			loadingcontainer.SetActive(false);
		}
		SpawnOnArrowKill = true;
		RayaFire = true;
		Ducka = true;
		GamePausedvar = false;
		HighestScoreLF = HighestScoreLF.GetComponent<Text>();
		LevelDone = false;
		PauseMenu.SetActive(false);
		LvlFailed.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Neither flag is cleared here, so while one stays set every frame starts another pair of
		// coroutines until the scene changes.
		if(isgameover && (!iscompleted))
		{
			callgover();
			print("callgover is called");
		}
		// When both flags are set, neither branch runs.
		if(iscompleted && (!isgameover))
		{
			callcomp();
		}
		
		if(LevelDone)
		{
			// A timeScale of 0 also freezes scaled-time waits such as those in enumlevelfail and
			// enumloadscroll.
			Time.timeScale=0;
			LvlFailed.SetActive(true);
			PlayerPrefs.SetInt("TotalCoins",Score_Manager.TotalScore);
			PlayerPrefs.SetInt("LevelScore",Score_Manager.LevelScore);
			// RequiredStar shows this level's score, and HighestScoreLF shows the total that was
			// just saved.
			RequiredStar.text=""+Score_Manager.LevelScore.ToString();
			HighestScoreLF.text=""+PlayerPrefs.GetInt("TotalCoins");
		}
	
	}

	public void callgover()
	{
			print("callgov called");
			StartCoroutine(enumlevelfail());
			StartCoroutine(enumloadscroll());
	}
	
	public void callcomp()
	{ 
		print("callcomp called");
		StartCoroutine(enumlevelcomp());
		StartCoroutine(enumloadscroll());

	}
	
	
	public void GoToMainMenu()
	{
		//Must Unpause Game :-
		//Must LoadMainMenu Level
		Time.timeScale=1;
		GetComponent<AudioSource>().clip = ClickSound;
		GetComponent<AudioSource>().Play();
		Application.LoadLevel("scrollmenu");
		
	
	}
	
	public void Restart()
	
	
	{
		//Must Unpause Game:-
		//must RestartLevel
		PlayerPrefs.SetInt("intcount",0);
		// Time.timeScale carries across scene loads, so it must be 1 before the reload or the
		// level would start frozen.
		Time.timeScale=1;	
		GamePausedvar=false;
		PauseMenu.SetActive(false);
		loadingcontainer.SetActive(true);
		print("restart called");
		GetComponent<AudioSource>().clip = ClickSound;
		GetComponent<AudioSource>().Play();
	
		// Execution continues after this call, so LevelDone and DuckPatrol.DuckSpawned are reset
		// before the reloaded scene starts.
		Application.LoadLevel(Application.loadedLevel);
		LevelDone = false;
		DuckPatrol.DuckSpawned=0;
		
	}
	
	
	public void Resume()
	{
		//must Disable PauseMenu Obj
		//Must Unpause Game;
		GetComponent<AudioSource>().clip = ClickSound;
		GetComponent<AudioSource>().Play();

		PauseMenu.SetActive(false);
		Time.timeScale=1;
		
		
	}
	
	
	
	public void GamePaused()	
	{
		GetComponent<AudioSource>().clip = ClickSound;
		GetComponent<AudioSource>().Play();
		
		// The toggle compares exact values: any other scale, such as 0.5, matches neither branch,
		// and the click only plays the sound.
		if(Time.timeScale==0)
		{
			GamePausedvar=false;
			PauseMenu.SetActive(false);
			
			Time.timeScale=1;
			
		}
		else if(Time.timeScale==1)
		{
			
			GamePausedvar=true;
			PauseMenu.SetActive(true);
			// Pausing saves only TotalCoins, not LevelScore.
			PlayerPrefs.SetInt("TotalCoins",Score_Manager.TotalScore);
			Time.timeScale=0;
			
		}

	}
	
	

	
	private IEnumerator WaitForFrameEnd( )
	{
		
		yield return new WaitForEndOfFrame();
	}
	
	
	
	public IEnumerator enumlevelcomp()
	{
		
		print("enumlevelcomp called");
		// This 0.55 s delay is shorter than the 1.85 s in enumloadscroll, so the panel shows for
		// about 1.3 s before the scene changes.
		yield return new WaitForSeconds(0.55f);
		levelcompobj.SetActive(true);
		
		
	}

	public IEnumerator enumlevelfail()
	{
		print("hello htis need to work");
		print("enumlevelfail called");
		// Because this delay is 0.01 s, the fail panel stays up for about 1.84 s before
		// enumloadscroll loads the menu.
		yield return new WaitForSeconds(0.01f);
		print("enumlevelfail called after delay");
		levelfailobj.SetActive(true);
		
		
	}
	

	
	
	
	public IEnumerator enumloadscroll()
	{
		
		print("enumscroll called");
		yield return new WaitForSeconds(1.85f);
		
		print("enumscroll called after delay");
		Application.LoadLevel("scrollmenu");
		
	}
	
}
