using UnityEngine;
using System.Collections;

public class DolphinSpawn : MonoBehaviour {

	//SpawnPoints
	public GameObject SpawnPoint1;
	public GameObject SpawnPoint2;
	public GameObject SpawnPoint3;
	public GameObject SpawnPoint4;
	public GameObject SpawnPoint5;
	public GameObject SpawnPoint6;
	private GameObject Sp;
	//prefab
	public GameObject Dolphin;
	
	private int Number;
	
	void Start () 
	{
		StartCoroutine(SpawnIt());
	}

	void Update () 
	{
		Number = Random.Range(0, 6); //Randomize Between 6 SpawnPoints
		if (Number == 0)
		Sp = SpawnPoint1;
		else if (Number == 1)
		Sp = SpawnPoint2;
		else if (Number == 2)
		Sp = SpawnPoint3;
		else if (Number == 3)
		Sp = SpawnPoint4;
		else if (Number == 4)
		Sp = SpawnPoint5;
		else if (Number == 5)
		Sp = SpawnPoint6;
	}
	IEnumerator SpawnIt () 
	{
		yield return new WaitForSeconds(4); //the spawn happen after how many seconds of game start 
		//Spawn The Dolphin
		GameObject o = Instantiate(Dolphin, Sp.transform.position,Sp.transform.rotation) as GameObject;
		o.GetComponent<Rigidbody>().velocity = Sp.transform.TransformDirection(Vector3.forward * 20);
		yield return new WaitForSeconds(4); // destory the dolphin after how many seconds
		Destroy (o); //Destory the Dolphin
		StartCoroutine(SpawnIt());
	}
}
