/*
 * Controls a stag or an elephant, chosen by the object's tag, and reacts to hits reported through
 * static flags and counters. While its Gen flag is false, the animal patrols through Animal_Patrol
 * at its own speed. A hit with a low count makes it charge the object named FPSController, and
 * reaching that object sets MenuScript.LevelDone. A hit past the limit plays death and destroys it
 * about 3.4 seconds later. Every field except dear, ele and the two position objects is static, so
 * all instances share the flags.
 */
using UnityEngine;
using System.Collections;

public class TowardsPlayer : MonoBehaviour {
	/// <summary>
	/// Shared by both animals: after a stag hit sets it, an elephant whose ElehitNumber is 1 to 3
	/// also charges.
	/// </summary>
	public static bool MoveTowardPlayer;
	public static bool Staghit;
	public static bool Elehit;

	public static int StaghitNumber;
	public static int ElehitNumber;


//	**GENERATE NOW VAR**//
	public static bool Genstag;
	public static bool GenEle;
	
	private GameObject StagInstantpos;
	private GameObject EleInstantpos;

	private  bool dear;
	private bool ele;

	// Use this for initialization
	void Start () {
		// These are shared statics, so each newly started instance clears the hit state for all
		// the others.
		Elehit=false;
		Staghit = false;
		GenEle=false;
		Genstag=false;
		MoveTowardPlayer= false;
		StaghitNumber=0;
		ElehitNumber=0;
		
		StagInstantpos = GameObject.Find("Pos");
		EleInstantpos = GameObject.Find("pos2");
		
		dear=false;
		ele= false;
	}
	
	// Update is called once per frame
	void Update () {

		if(this.gameObject.tag=="Stag")
		{
			if(Genstag)
			{
			}
		else{
		// Once dear is set, the stag turns kinematic with patrol speed 0, so the charge below
		// moves it only through Translate.
		if(!dear)
		{
			GetComponent<Rigidbody>().isKinematic=false;
			this.gameObject.GetComponent<Animal_Patrol>().Speed=4f;
		}
		else
		{
				GetComponent<Rigidbody>().isKinematic=true;
			this.gameObject.GetComponent<Animal_Patrol>().Speed=0;
		}
		}
	}
		
		if(this.gameObject.tag=="Elephant")
		{
			if(GenEle)
			{
			}
		else{
		if(!ele)
		{
			GetComponent<Rigidbody>().isKinematic=false;
			this.gameObject.GetComponent<Animal_Patrol>().Speed=2f;
		}
		else
		{
				GetComponent<Rigidbody>().isKinematic=true;
			this.gameObject.GetComponent<Animal_Patrol>().Speed=0;
		}
		}
		}
		
		if(this.gameObject.tag=="Stag")
		{
			if(Staghit)
			{
				// A count of 0 or 1 starts a charge, and 2 or more plays death. The movement below
				// needs a count of exactly 1, so a count of 0 plays run but does not move the
				// stag.
				if(StaghitNumber <=1)
				{
					GetComponent<Animation>().Play("run");
					dear=true;
					MoveTowardPlayer=true;
			 		Staghit=false;
					
				}
				
				else
				{
					// With Genstag true, the patrol block above no longer changes the Rigidbody or
					// the speed.
					Genstag =true;
					dear=true;
					GetComponent<Animation>().Play("death");
					StartCoroutine(DearDestroy());
				}
				
			}
			else
			{
				GetComponent<Animator>().SetBool("walk",true);
			}
			
			
			if(MoveTowardPlayer && StaghitNumber >0 && StaghitNumber <=1)
			{
				// The player is looked up by name every frame; the level ends within 1 unit here
				// and within 2 units for the elephant.
				if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("FPSController").transform.position)<=1)
				{
					
					MenuScript.LevelDone = true;
					
					Destroy(this.gameObject);
					Staghit=false;
					Genstag=true;
				}				
				else
				{
					this.gameObject.transform.LookAt(GameObject.Find("FPSController").transform);	
					this.gameObject.transform.Translate(Vector3.forward  * Time.deltaTime*3);
				}
			}		
		}

		if(this.gameObject.tag=="Elephant")
		{
			if(Elehit)
			{
				// The elephant survives counts up to 3; for example, an ElehitNumber of 4 plays
				// death.
				if(ElehitNumber <=3)
				{		
					GetComponent<Animation>().Play("ambleTuskAttack");
					ele=true;
					MoveTowardPlayer=true;
					Elehit=false;
				}
				
				else
				{
					GenEle=true;
					ele=true;
					GetComponent<Animation>().Play("death");
					StartCoroutine(EleDestroy());
				}
			}
			
			if(MoveTowardPlayer && ElehitNumber >0 && ElehitNumber <=3)
			{
				if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("FPSController").transform.position)<=2)
				{
					
					MenuScript.LevelDone = true;
					
					Destroy(this.gameObject);
					Elehit=false;
					GenEle=true;
				}
				else
				{
				{
					// The attack animation is replayed every frame while the elephant closes in at
					// 4 units per second; the stag moves at 3.
					GetComponent<Animation>().Play("ambleTuskAttack");
					this.gameObject.transform.LookAt(GameObject.Find("FPSController").transform);	
					this.gameObject.transform.Translate(Vector3.forward  * Time.deltaTime*4);
				}
				
					
				}
			}		
		}
				
		
	}
	
	IEnumerator DearDestroy()
	{
		// Clearing Staghit at once keeps the death branch from starting another coroutine next
		// frame.
		Staghit=false;
		yield return new WaitForSeconds(3.433f);
		
		// Removes one object named STAG, or failing that one named STAG(Clone), and then the first
		// object found with this object's name.
		if(GameObject.Find("STAG"))
		{
			Destroy(GameObject.Find("STAG"));
		}
		else if(GameObject.Find("STAG(Clone)"))
		{
			Destroy(GameObject.Find("STAG(Clone)"));
		}
		Destroy(GameObject.Find(this.gameObject.name));
	}
	
	
	IEnumerator EleDestroy()
	{
		
		Elehit=false;
		yield return new WaitForSeconds(3.433f);
		
	
		if(GameObject.Find("Ele1"))
		{
			Destroy(GameObject.Find("Ele1"));
		}
		else if(GameObject.Find("Ele1(Clone)"))
		{
			Destroy(GameObject.Find("Ele1(Clone)"));
		}
		Destroy(GameObject.Find(this.gameObject.name));
		
	}
	
}
