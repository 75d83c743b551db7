/*
 * Shows a buff sprite that fades in while rising, holds, then fades out and destroys itself. Start
 * picks a scale and a per-frame rise, yplus, either from the evolution value under "0_Monster" or
 * from stage 3 under other parents. Under "0_Monster" the "expbuff(Clone)" object gets the larger
 * table. Update then steps the alpha a and the height posy.
 */
using UnityEngine;

public class buffeffect : MonoBehaviour {
	
	SpriteRenderer spriteRenderer;
	int datan;
	
	int evolution;
	int stage;
	float a;
	float posy;
	float gametime;
	float yplus;

	
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		
		evolution = PlayerPrefs.GetInt ("evolution_" + datan);
		stage = PlayerPrefs.GetInt ("stage_" + datan);

		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		// a is still its default 0 here, so the sprite starts fully transparent.
		spriteRenderer.color = new Color (1, 1, 1, a);
		
		// posy is the prefab's y. Update keeps x and rewrites y as posy every frame.
		posy = transform.localPosition.y;
		
		if (transform.parent.name == "0_Monster") {
			
			if (transform.name == "expbuff(Clone)") {
				// This sets y to 0, but Update rewrites y from posy, which was read before this
				// line, so only the x of 0.9 lasts.
				transform.localPosition = new Vector2(0.9f,0);
				
				
				// Both tables raise scale by 0.05 and yplus by 0.002 per evolution step, so
				// evolution 4 rises 0.023 per frame. Values outside 0 to 10 keep the prefab scale
				// and leave yplus at 0, so the sprite fades without rising.
				if (evolution == 0) {
					transform.localScale = new Vector3 (0.9f, 0.9f, 1);
					yplus = 0.015f;
				} else if (evolution == 1) {
					transform.localScale = new Vector3 (0.95f, 0.95f, 1);
					yplus = 0.017f;
				} else if (evolution == 2) {
					transform.localScale = new Vector3 (1f,1f, 1);
					yplus = 0.019f;
				} else if (evolution == 3) {
					transform.localScale = new Vector3 (1.05f, 1.05f, 1);
					yplus = 0.021f;
				} else if (evolution == 4) {
					transform.localScale = new Vector3 (1.1f, 1.1f, 1);
					yplus = 0.023f;
				} else if (evolution == 5) {
					transform.localScale = new Vector3 (1.15f, 1.15f, 1);
					yplus = 0.025f;
				} else if (evolution == 6) {
					transform.localScale = new Vector3 (1.2f, 1.2f, 1);
					yplus = 0.027f;
				} else if (evolution == 7) {
					transform.localScale = new Vector3 (1.25f, 1.25f, 1f);
					yplus = 0.029f;
				} else if (evolution == 8) {
					transform.localScale = new Vector3 (1.3f, 1.3f, 1);
					yplus = 0.031f;
				} else if (evolution == 9) {
					transform.localScale = new Vector3 (1.35f, 1.35f, 1f);
					yplus = 0.033f;
				} else if (evolution == 10) {
					transform.localScale = new Vector3 (1.4f, 1.4f, 1);
					yplus = 0.035f;
				}
			} 
				
			else {
					
				if (evolution == 0) {
					transform.localScale = new Vector3 (0.5f, 0.5f, 1);
					yplus = 0.015f;
				} else if (evolution == 1) {
					transform.localScale = new Vector3 (0.55f, 0.55f, 1);
					yplus = 0.017f;
				} else if (evolution == 2) {
					transform.localScale = new Vector3 (0.6f, 0.6f, 1);
					yplus = 0.019f;
				} else if (evolution == 3) {
					transform.localScale = new Vector3 (0.65f, 0.65f, 1);
					yplus = 0.021f;
				} else if (evolution == 4) {
					transform.localScale = new Vector3 (0.7f, 0.7f, 1);
					yplus = 0.023f;
				} else if (evolution == 5) {
					transform.localScale = new Vector3 (0.75f, 0.75f, 1);
					yplus = 0.025f;
				} else if (evolution == 6) {
					transform.localScale = new Vector3 (0.8f, 0.8f, 1);
					yplus = 0.027f;
				} else if (evolution == 7) {
					transform.localScale = new Vector3 (0.85f, 0.85f, 1);
					yplus = 0.029f;
				} else if (evolution == 8) {
					transform.localScale = new Vector3 (0.9f, 0.9f, 1);
					yplus = 0.031f;
				} else if (evolution == 9) {
					transform.localScale = new Vector3 (0.95f, 0.95f, 1);
					yplus = 0.033f;
				} else if (evolution == 10) {
					transform.localScale = new Vector3 (1, 1, 1);
					yplus = 0.035f;
				}
			}
		}
		
		else{
			
			// Other stages set nothing, so the sprite keeps its prefab scale and does not rise.
			if(stage == 3){
				transform.localScale = new Vector3 (0.7f,0.7f,1);
				yplus = 0.023f;
			}
		}
		
	}
	
	
	
	void Update () {
		
		gametime = gametime + Time.deltaTime;
		
		// The steps are per frame and not scaled by deltaTime, so the result depends on frame
		// rate. At 60 fps, a reaches about 1.2 in the first second. Nothing changes between 1 and
		// 1.5 seconds. After that, a falls 0.03 per frame and goes below zero about 40 frames
		// later.
		if (gametime < 1) {
			posy = posy + yplus;
			a = a + 0.02f; 
		}
		
		else if (gametime > 1.5f) {
			a = a - 0.03f;
		}

		spriteRenderer.color = new Color (1, 1, 1, a);
		transform.localPosition = new Vector2 (transform.localPosition.x, posy);
		
		// Destruction waits for a below zero, which cannot happen before the 1.5-second mark.
		if (a <0) {
			Destroy (gameObject);
		}
	}
}
