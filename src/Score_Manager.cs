/*
 * Tracks a level's score and misses in static fields that other scripts update, and redraws them
 * each frame. TotalScore is recomputed every frame as the saved TotalCoins read at Start plus
 * LevelScore, and one of four icons is shown for zero to three misses. On the third miss it sets
 * MenuScript.LevelDone and resets MissedBird.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score_Manager : MonoBehaviour {
	
	public static int LevelScore;
	
	public static int hit;
	
	public static bool LevelFinished;

	public static int TotalScore;
	public static int LateScore;
	public static bool Levelup;
	public static int MissedBird;
	private bool takeshot;
	public Text Hits;
	public Text MissedCount;
	public static int Dhit;

	public Image No_Miss;
	public Image Miss1;
	public Image Miss2;
	public Image Miss3;
	
	void Start () {
		takeshot = false;
		hit = 0;
		LevelFinished = false;
		Hits = Hits.GetComponent<Text>();
		MissedCount = MissedCount.GetComponent<Text>();
		// This is a snapshot taken once at level start, so when MenuScript saves TotalScore back
		// to TotalCoins, this level's score is not counted twice.
		LateScore = PlayerPrefs.GetInt("TotalCoins");
		LevelScore = 0;
		PlayerPrefs.DeleteKey("HighScore");
		MissedBird=0;
		Dhit=0;
		
		
		No_Miss = No_Miss.GetComponent<Image>();
		Miss1 = Miss1.GetComponent<Image>();
		Miss2 = Miss2.GetComponent<Image>();
		Miss3 = Miss3.GetComponent<Image>();
		
		No_Miss.enabled = true;
		Miss1.enabled = false;
		Miss2.enabled = false;
		Miss3.enabled = false;		
	}
	
	void Update () {
		
		Hits.text = ""+  LevelScore;
		MissedCount.text = ""+  MissedBird;
		
		TotalScore =   LateScore+LevelScore;
		
		// No branch handles a MissedBird of 0, so the No_Miss icon is only switched on in Start.
		if(MissedBird ==1)
		{
			No_Miss.enabled = false;
			Miss1.enabled = true;
			Miss2.enabled = false;
			Miss3.enabled = false;
		}
		else if(MissedBird ==2)
		{
			No_Miss.enabled = false;
			Miss1.enabled = false;
			Miss2.enabled = true;
			Miss3.enabled = false;
		}
		else if(MissedBird ==3)
		{
			No_Miss.enabled = false;
			Miss1.enabled = false;
			Miss2.enabled = false;
			Miss3.enabled = true;
		}
		
			 if(MissedBird == 3)
			{
				MenuScript.LevelDone =true;
				// After this reset to 0 no branch matches, so the Miss3 icon stays shown.
				MissedBird =0;
			}
	
				
		   }

}
