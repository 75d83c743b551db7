/*
 * Picks a sprite once at Start from the slot's saved monster type. "1_pointball" gets bubble,
 * blood or soul, and "1_energybar" gets slime, bat or ghost, for types 0, 1 and 2. Any other type
 * or object name keeps the prefab's sprite.
 */
using UnityEngine;

public class point : MonoBehaviour {

	public Sprite bubble;
	public Sprite  blood;
	public Sprite  soul;
	public Sprite  slime;
	public Sprite  bat;
	public Sprite  ghost;
	SpriteRenderer spriteRenderer;
	int datan;

	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");

		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();

		if (transform.name == "1_pointball") {
			// A missing key reads as 0, so a slot with no saved monster shows the type-0 sprite.
			if (PlayerPrefs.GetInt ("monster_" + datan) == 0) {
				spriteRenderer.sprite = bubble;
			}
			else if (PlayerPrefs.GetInt ("monster_" + datan) == 1) {
				spriteRenderer.sprite = blood;
			}
			else if (PlayerPrefs.GetInt ("monster_" + datan) == 2) {
				spriteRenderer.sprite = soul;
			}
		} else if (transform.name == "1_energybar") {
			if (PlayerPrefs.GetInt ("monster_" + datan) == 0) {
				spriteRenderer.sprite = slime;
			}
			else if (PlayerPrefs.GetInt ("monster_" + datan) == 1) {
				spriteRenderer.sprite = bat;
			}
			else if (PlayerPrefs.GetInt ("monster_" + datan) == 2) {
				spriteRenderer.sprite = ghost;
			}
		}


	}





	void Update () {

	}



}
