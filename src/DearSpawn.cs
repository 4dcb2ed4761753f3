/*
 * Spawns StagSpawner at this object's pose: once at Start on level 0, after turning ten degrees
 * about Y, and again on each frame that TowardsPlayer.Genstag is set.
 */
using UnityEngine;

public class DearSpawn : MonoBehaviour {

    public GameObject StagSpawner;


	// Use this for initialization
	void Start () {

        if (levelIndicator.LevelNumber == 0)
        {
            gameObject.transform.rotation = Quaternion.Euler(gameObject.transform.rotation.eulerAngles.x, gameObject.transform.rotation.eulerAngles.y+10, gameObject.transform.rotation.eulerAngles.z);
            Instantiate(StagSpawner, gameObject.transform.position, gameObject.transform.rotation);
        }
		
	}

    // Update is called once per frame
    void Update () {
		if (TowardsPlayer.Genstag == true) {
            Instantiate(StagSpawner, gameObject.transform.position, gameObject.transform.rotation);
			// Cleared so one request yields one spawn rather than one per frame.
			TowardsPlayer.Genstag = false;
		}


    }
}
