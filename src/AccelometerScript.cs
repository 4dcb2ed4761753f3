using UnityEngine;

/// <summary>
/// Turns this object (the player) by the device tilt: acceleration.x turns it left and right,
/// acceleration.y up and down. levelIndicator enables it when Control is Tilt.
/// </summary>
public class AccelometerScript : MonoBehaviour {

	public float Speed = 60f;

	void Update () {
		Vector3 angles = transform.rotation.eulerAngles;
		angles.x -= Input.acceleration.y * Speed * Time.deltaTime;
		angles.y += Input.acceleration.x * Speed * Time.deltaTime;
		transform.rotation = Quaternion.Euler (angles.x, angles.y, angles.z);
	}
}
