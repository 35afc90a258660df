/*
 * Each frame, eases the camera's x toward the target's x, leaving y and z unchanged.
 */
using UnityEngine;

public partial class CameraFollowPlayer : MonoBehaviour {
	public float followspeed;
	public GameObject target;

	public CameraFollowPlayer () {
		followspeed = 2;
	}

	void Update () {
		float dt = Time.deltaTime;
		// Clamped to 1 so a long frame lands on the target instead of overshooting; at speed 2 and
		// dt 0.1, 20% of the gap closes.
		float t = Mathf.Min (1, followspeed * dt);

		Vector3 cur = transform.position;
		Vector3 pos = cur;
		pos.x = target.transform.position.x;
		pos = cur + (pos - cur) * t;
		transform.position = pos;
	}
}
