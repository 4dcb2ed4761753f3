using UnityEngine;

public class BreakScript : MonoBehaviour {

	public GameObject BreakObject;

	public float radius;
	public float power;
	public float upwards;

	public Collider[] colliders;

	void Update() {
		if (Input.GetKeyDown(KeyCode.A)) {
		}
	}

	public void Blast() {
		//Instantiate explosion of instantiated broken cube and set its scale to 1
		GameObject ex = (GameObject)Instantiate(BreakObject, transform.position, transform.rotation);
		// Spawned copy starts at unit scale and takes this object's scale below.
		ex.transform.localScale = new Vector3(1f, 1f, 1f);
		//Destroy it after 5 seconds to save memory
		Destroy(ex, 5.0f);
		//Assign your scale to the spawned break object
		ex.transform.localScale = transform.localScale;
		//set the point from where pieces of cube will be thrown
		Vector3 explosionPos = transform.position + new Vector3(0f, .5f, 0f); //(+ .5f at Y axis)
		//Explosing will affect objects with Collider component in your set radius
		colliders = Physics.OverlapSphere(explosionPos, radius);
		//Here we are cheking every collider that was affected
		foreach (Collider hit in colliders) {
			//assign random power of explosion
			radius = Random.Range(10, 50);
			// Integer Range excludes the max, so upwards is -50..49 and power 10000..39999,
			// re-rolled per collider. The overlap already used the earlier radius, so the new one
			// only sets force falloff.
			upwards = Random.Range(-50, 50);
			power = Random.Range(10000, 40000);
			// if affected object has got rigidbody component
			if (hit.GetComponent<Rigidbody>())
			{
				//push it with explosion from it's position
				hit.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upwards);
			}
		}
		//Finally destroy your cube that isn't broken at all
		Destroy(gameObject);
	}
}
