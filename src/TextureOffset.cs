/*
 * Each frame, scrolls the main texture horizontally by the object's world x times movespeed, e.g.
 * x = 100 gives an offset of 1.
 */
using UnityEngine;

public partial class TextureOffset : MonoBehaviour {
	public float movespeed;

	public TextureOffset () {
		movespeed = 0.01f;
	}


	// Update is called once per frame
	void Update () {
		Vector3 pos = transform.position;
		Material mat = GetComponent<Renderer>().material;
		mat.SetTextureOffset ("_MainTex", new Vector2 (pos.x * movespeed, 0));
	}
}
