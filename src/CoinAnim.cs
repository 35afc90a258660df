using UnityEngine;

public partial class CoinAnim : MonoBehaviour {
	public float moveSpeed, moveDist, rotateSpeed;
	private Vector3 center;

	public CoinAnim () {
		moveSpeed = 10;
		moveDist = 0.5f;
		rotateSpeed = 360;
	}
	
	// Use this for initialization
	void Start () {
		center = transform.position;
	}

	
	// Update is called once per frame
	void Update () {
		float t = Time.time;
		// Absolute time, not accumulated, so the bob stays ±moveDist around the start position.
		transform.position = center + moveDist * Mathf.Sin (t * moveSpeed) * Vector3.up;
		transform.eulerAngles = new Vector3 (0, rotateSpeed * t, 0);
	}
}
