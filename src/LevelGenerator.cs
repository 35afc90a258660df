/*
 * Builds a random level once at start across 100 unit-wide columns. Each column may get a ground
 * tile, and may independently get a level block with a possible second block above it. Each placed
 * tile or block then gets at most one coin, box or monster rolled on its level.
 */
using UnityEngine;

public partial class LevelGenerator : MonoBehaviour {
	public float groundProb, level1Prob, level2Prob, coinProb, boxProb, monsterProb;
	public GameObject groundPrefab, levelPrefab, coinPrefab, boxPrefab, monsterPrefab;

	public LevelGenerator () {
		groundProb = 0.7f;
		level1Prob = 0.3f;
		level2Prob = 0.3f;
		coinProb = 0.1f;
		
		boxProb = 0.2f;
		monsterProb = 0.2f;		
	}
		
	/// <summary>
	/// The three rolls cascade, so later items only get a chance if earlier ones fail. With the
	/// defaults, that gives a coin 10%, a box 0.9×0.2 = 18% and a monster 0.9×0.8×0.2 = 14.4%.
	/// </summary>
	void generateGameObjects (int i, int level) {
		float x = Random.value;
		if (x < coinProb) {
			GameObject o = Instantiate (coinPrefab);
			o.transform.Translate (new Vector3 (i, level, 0));
		} else {
			x = Random.value;
			if (x < boxProb) {
				GameObject o = Instantiate (boxPrefab);
				o.transform.Translate (new Vector3 (i, level, 0));
			} else {
				x = Random.value;
				if (x < monsterProb) {
					GameObject o = Instantiate (monsterPrefab);
					o.transform.Translate (new Vector3 (i, level, 0));				
				}
			}		
	}
	}
	
		
	// Use this for initialization
	void Start () {
	for (int i = 0 ; i < 100 ; i++) {
		float x = Random.value;
		
		if (x < groundProb) {
			// Translate offsets the new copy from the prefab's own placement by the column index.
			GameObject o = Instantiate (groundPrefab);
			o.transform.Translate (new Vector3 (i, 0, 0));
			generateGameObjects (i, 0);
		}	
		
		x = Random.value;

			if (x < level1Prob) {
				GameObject o = Instantiate (levelPrefab);
				o.transform.Translate (new Vector3 (i, 0, 0));
				generateGameObjects (i, 1);
				x = Random.value;
				// The second block is rolled only when the first exists, so it is never left
				// floating.
				if (x < level2Prob) {
					GameObject o2 = Instantiate (levelPrefab);
					o2.transform.Translate (new Vector3 (i, 1, 0));
					generateGameObjects (i, 2);
				}
		}
			
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
