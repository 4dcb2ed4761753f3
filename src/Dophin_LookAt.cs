using UnityEngine;

public class Dophin_LookAt : MonoBehaviour {


	public GameObject Effect;
	private bool EffectInst; // check if its enable or not

	void Start () 
	{
		EffectInst = false; //IF True the Effect Prefab will Instantiate on this script respons
	}

	void Update () 
	{
		this.transform.LookAt(this.transform.position + this.gameObject.GetComponent<Rigidbody>().velocity);
		/*
		 * Just a simple script 
		 * But this what makes the Dolphin face the way its moving
		 */

		if (EffectInst)
		{
			Instantiate(Effect, this.gameObject.transform.position, this.gameObject.transform.rotation);
			EffectInst = false; // Turn off the Script till its triggered again
		}
		//Between Those two we Instantiate the Effect Prefab at the position that we hit the trigger		
	}

	void OnTriggerEnter (Collider col) 
	{
		if (col.gameObject.tag == "water") //What should the Dolphin Hit to Enter the Scope 
		{
			GetComponent<BoxCollider>().isTrigger = true;
			// When Hit the trigger change the Physic Collider Component to a Trigger Collidre thats Automaticly
			EffectInst = true;
		}
	}

	void OnTriggerExit (Collider col)
	{
		GetComponent<BoxCollider>().isTrigger = false;
		//When Getting Back Out True the Physic Collider Reborn
		if (col.gameObject.tag == "water") 
		{
		}
	}
	}
