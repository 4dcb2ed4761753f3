/*
 * Clamps this object's yaw and pitch in LateUpdate, after other scripts have rotated it that
 * frame. Euler angles read back in 0 to 360, so the bands just past each limit snap back to the
 * limit.
 */
using UnityEngine;

public class FpsRoationControl : MonoBehaviour {

	void LateUpdate () {

				// Yaw 50 snaps to 40 and yaw 310 snaps to 320. Values beyond these bands, such as
				// 70, are left unchanged.
				if (gameObject.transform.rotation.eulerAngles.y >= 40 && gameObject.transform.rotation.eulerAngles.y <= 60) {
						
					gameObject.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, 40, transform.rotation.eulerAngles.z);
				
				}
				else if (gameObject.transform.rotation.eulerAngles.y <= 320 && gameObject.transform.rotation.eulerAngles.y > 300) {
			
						gameObject.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, 320, transform.rotation.eulerAngles.z);
				}
		

				if (gameObject.transform.rotation.eulerAngles.x >= 20 && gameObject.transform.rotation.eulerAngles.x <= 60) {
						gameObject.transform.rotation = Quaternion.Euler (20, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);

				}
				else if (gameObject.transform.rotation.eulerAngles.x >= 314 && gameObject.transform.rotation.eulerAngles.x <= 320) {
						gameObject.transform.rotation = Quaternion.Euler (320, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
				
				}

	}
}
