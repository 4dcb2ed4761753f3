/*
 * Each frame casts a ray forward from this object; when the nearest hit is tagged Duck, it fires
 * an arrow copy along that direction, plays a break effect, makes the hit duck fall and spawns a
 * replacement duck. On a shot, the bow animator's Fire flag and ArrowModel are switched off, and
 * the Rearm coroutine switches both back on one second later.
 */
using UnityEngine;
using System.Collections;

public class Main_PageShootArrow : MonoBehaviour {
	public GameObject BirdBreakEffect;
	GameObject HittedObj;
	public GameObject SpawnpointForRayCastGun;
	GameObject ar1;
	public GameObject SpawnPointsForDuck;
	public GameObject Duck;
	public Transform PositionOfhit;
	public GameObject Arrow;
	public bool Go;
	public GameObject ArrowModel;
	
	// Use this for initialization
    void Start(){
		// Overwrites the Inspector value, so the ray always starts from this object.
		SpawnpointForRayCastGun = this.gameObject;
		Go=false;
		GameObject.Find("Bow and Arrow5").GetComponent<Animator>().SetBool("Fire",true);
		
    }

	void Update() {
		        int dist = 10000;

		       RaycastHit hit;
		       Vector3 fwd = SpawnpointForRayCastGun.transform.TransformDirection(Vector3.forward);
		       Debug.DrawLine(SpawnpointForRayCastGun.transform.position, fwd, Color.cyan);
       
		       // Raycast reports only the nearest collider within 10000 units, so a Duck behind
		       // another collider is not shot.
		       if (Physics.Raycast(SpawnpointForRayCastGun.transform.position, fwd, out hit, dist) && hit.collider.CompareTag("Duck")){
					GameObject.Find("Bow and Arrow5").GetComponent<Animator>().SetBool("Fire",false);

			         ArrowModel.SetActive(false);

					ar1 =   Instantiate(Arrow,SpawnpointForRayCastGun.transform.position,SpawnpointForRayCastGun.transform.rotation) as GameObject;
					ar1.GetComponent<Arrow_Script>().enabled = false;

				         // Go gates ForceToArrow, which clears it again, so each hit launches one
				         // arrow.
				         Go = true;
				         ForceToArrow();

				         PositionOfhit = hit.collider.gameObject.transform;

			         Instantiate(BirdBreakEffect, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
               
			         // Disabling the collider keeps the next frame's ray from hitting this duck
			         // again and repeating the shot.
			         hit.collider.enabled = false;
       
               		  hit.collider.gameObject.GetComponent<DuckMainPagePatrol>().Speed=0;
	   			      hit.collider.gameObject.GetComponent<DuckMainPagePatrol>().enabled = false;
				      hit.collider.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
				      hit.collider.gameObject.GetComponent<Rigidbody>().useGravity = true;
               
					  hit.collider.gameObject.GetComponent<Rigidbody>().constraints =RigidbodyConstraints.FreezeRotationY;

					  // Sets a fixed x 90, y 270 orientation and keeps only this object's z angle;
					  // with gravity on and mass 2000 the duck then drops.
					  hit.collider.gameObject.transform.rotation = Quaternion.Euler(90,270,gameObject.transform.rotation.eulerAngles.z);
				         hit.collider.gameObject.GetComponent<Rigidbody>().mass = 2000f;
				         Instantiate(Duck, SpawnPointsForDuck.transform.position, SpawnPointsForDuck.transform.rotation);
					 	 // Each hit starts its own Rearm, so two hits within a second each restore
					 	 // Fire and ArrowModel one second after their own hit.
					 	 StartCoroutine(Rearm());
			}
	}///update
	
	void ForceToArrow()
	{
		if(Go)
		{
			// Velocity is this object's forward direction scaled to 50 units per second; Start
			// made this the same object as the ray origin.
			ar1.GetComponent<Rigidbody>().velocity =transform.TransformDirection(Vector3.forward* 50) ;   
			Go = false;        
	

	   }
	}
	

	
	IEnumerator Rearm()
	{
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the re-arm waits until time
		// resumes.
		yield return new WaitForSeconds(1f);
		GameObject.Find("Bow and Arrow5").GetComponent<Animator>().SetBool("Fire",true);
					ArrowModel.SetActive(true);

	}
	
}
