/*
 * Spawns EleSpawn at this object's transform at start on level 0, then once each time
 * TowardsPlayer.GenEle is raised.
 */
using UnityEngine;

public class EleSpawner : MonoBehaviour {
	public GameObject EleSpawn;
	void Start () {
		if (levelIndicator.LevelNumber == 0) {
			Instantiate(EleSpawn,gameObject.transform.position,gameObject.transform.rotation);
		}
	}

	void Update () {
		if (TowardsPlayer.GenEle) {
			Instantiate(EleSpawn,gameObject.transform.position,gameObject.transform.rotation);
			TowardsPlayer.GenEle=false;
		}
	}
}
