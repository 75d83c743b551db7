/*
 * Fades its sprite in by 0.02 per frame for the first second and holds until 1.5 seconds. It then
 * fades out by 0.03 per frame and destroys itself once alpha is below zero. Alpha starts at the
 * default 0.
 */
using UnityEngine;

public class bufftext : MonoBehaviour {

	SpriteRenderer spriteRenderer;

	float a;
	float gametime;

	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		spriteRenderer.color = new Color (1, 1, 1, a);
	}
	
	void Update () {

		gametime = gametime + Time.deltaTime;
		
		if (gametime < 1) {
			a = a + 0.02f; 
		}
		
		else if (gametime > 1.5f) {
			a = a - 0.03f;
		}
		
		spriteRenderer.color = new Color (1, 1, 1, a);
		
		if (a <0) {
			Destroy (gameObject);
		}
	}
}
