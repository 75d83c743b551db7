/*
 * Shows one of six tutorial sprites, chosen each frame from the saved "tutorialnum" value, so any
 * script that writes that key changes the picture; values outside 1 to 6 leave the last sprite in
 * place.
 */
using UnityEngine;

public class uitutorial : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	public Sprite tu1;
	public Sprite tu2;
	public Sprite tu3;
	public Sprite tu4;
	public Sprite tu5;
	public Sprite tu6;
	
	int number = 1;
	
	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
	}
	
	void Update () {
		number = PlayerPrefs.GetInt ("tutorialnum");
		
		if (number == 1) {
			spriteRenderer.sprite = tu1;
		} else if (number == 2) {
			spriteRenderer.sprite = tu2;
		} else if (number == 3) {
			spriteRenderer.sprite = tu3;
		} else if (number == 4) {
			spriteRenderer.sprite = tu4;
		} else if (number == 5) {
			spriteRenderer.sprite = tu5;
		} else if (number == 6) {
			spriteRenderer.sprite = tu6;
		}

	}
}
