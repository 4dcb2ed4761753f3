/*
 * Destroys its object 4 seconds after Start; until then, each entry into a trigger tagged water
 * spawns EffectsOfWater at the object's position.
 */
using UnityEngine;
using System.Collections;

public class SelfDestroyBired : MonoBehaviour {
	public GameObject EffectsOfWater;
	// Use this for initialization
	void Start () {
		StartCoroutine(SelfDestruct());
	}

	private IEnumerator SelfDestruct(){
		yield return new WaitForSeconds(4f);
		Destroy(this.gameObject);
	}
	
		void OnTriggerEnter  (Collider col){
			
			if (col.gameObject.tag =="water" ){
				Instantiate(EffectsOfWater, gameObject.transform.position, gameObject.transform.rotation);
			}
		}
	
	

}
