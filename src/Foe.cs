using UnityEngine;

public class Foe : MonoBehaviour {

	private GameObject par;

	// Use this for initialization
	void Start () {
		// Needs a parent, else throws; push strength grows with distance from it.
		par = transform.parent.gameObject;
		// Push away from the parent
		GetComponent<Rigidbody>().AddForce (-(par.transform.position - gameObject.transform.position) * 200000);
	}
}
