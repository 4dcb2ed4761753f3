using UnityEngine;

public class FlyDemo : MonoBehaviour {

	Transform t;
	float time;
	public float Speed = 1.0f;
	public float Height = 1.0f;

	// Use this for initialization
	void Start () {
		t = transform;
	}
	
	// Update is called once per frame
	void Update () {
				time += Time.deltaTime;
				// Larger Speed means slower bobbing; y swings between -Height and Height.
				float y = Mathf.Cos(time/Speed);
				t.localPosition = new Vector3(
					transform.localPosition.x,
						y*Height,
						transform.localPosition.z);
	}
}
