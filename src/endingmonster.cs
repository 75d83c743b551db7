/*
 * Swaps this object's sprite for the slime, bat or ghost picture that matches the monster type
 * stored for the current save slot.
 */
using UnityEngine;

public class endingmonster : MonoBehaviour {

	SpriteRenderer spriteRenderer;

	int datan;
	int monster;

	public Sprite slime;
	public Sprite bat;
	public Sprite ghost;

	// Use this for initialization
	void Start () {
		spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();

		datan = PlayerPrefs.GetInt ("datanumber");
		monster = PlayerPrefs.GetInt ("monster_" + datan);

		// Values outside 0–2 keep whatever sprite the renderer already had.
		if (monster == 0) {
			spriteRenderer.sprite = slime;
		} else if (monster == 1) {
			spriteRenderer.sprite = bat;
		} else if (monster == 2) {
			spriteRenderer.sprite = ghost;
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
