/*
 * Shows L1 on level 0 and L2 on level 1, hides both on level 2, and leaves them unchanged
 * otherwise.
 */
using UnityEngine;

public class LevelSelector : MonoBehaviour {
	public GameObject L1;
	public GameObject L2;
	void Update () {
		if(levelIndicator.LevelNumber==0){
			L1.SetActive (true);
			L2.SetActive (false);
		}
		else if (levelIndicator.LevelNumber==1) {

			L1.SetActive (false);
			L2.SetActive (true);
		}
		else if (levelIndicator.LevelNumber==2) {
			
			L1.SetActive (false);
			L2.SetActive (false);
		}
		
	}
}
