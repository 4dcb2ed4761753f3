/*
 * Spawns one duck at a time. Each frame it rolls a new height and depth, and while the static
 * Duckhit flag is set it moves itself there, instantiates a duck prefab and clears the flag until
 * other code sets it again.
 */
using UnityEngine;

public class DuckSpawner : MonoBehaviour {

	private float posz; 
	private float posy;
	public static bool Duckhit;

	public GameObject Duck1;
	public GameObject Duck2;
	public GameObject Duck3;

	void Start () 
	{
		Duckhit = true;
	}
	
	void Update () 
	{
		posy = Random.Range(8f, 24f);
		posz = Random.Range(25.4f, 42.2f);
		if (Duckhit) 
		{
			Spawn(); 
		}
	}

	void Spawn()
	{
		//Spawningthe script of spawnning birds
		if (posy >= 8 && posy <14 ) 
		{
			if(posz > 25 && posz < 30) 
			{
				print ("Duck3");
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, posy, posz);
				Instantiate(Duck3, gameObject.transform.position, gameObject.transform.rotation);
				Duckhit = false; 
			}
		}
		else if (posy >= 15 && posy <= 19) 
		{
			if (posz > 30 && posz < 35) 
			{
				print ("Duck2");
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, posy, posz);
				Instantiate(Duck2, gameObject.transform.position, gameObject.transform.rotation);
				Duckhit = false; 
			}

		}
		else
		{
			print ("Duck1");
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, posy, posz);
			Instantiate(Duck1, gameObject.transform.position, gameObject.transform.rotation);
			Duckhit = false; 
		}
	}
}
