/*
 * Tints and sizes a sprite from values saved for the slot in "datanumber", and removes it after 20
 * seconds when its parent is "0_Monster". Under that parent the buff flags are checked in a fixed
 * order, and each later flag that is 1 overwrites the colour, so "allbuff" wins over the others;
 * the scale follows the evolution value. Under any other parent only stage 3 changes the colour,
 * and this script never destroys the object.
 */
using UnityEngine;

public class aura : MonoBehaviour {

	SpriteRenderer spriteRenderer;
	float gametime=0;
	int datan;
	int evolution;
	int stage;

	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		stage = PlayerPrefs.GetInt ("stage_" + datan);
		evolution = PlayerPrefs.GetInt ("evolution_" + datan);

		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

		if (transform.parent.name == "0_Monster") {
			if (PlayerPrefs.GetInt("dmgbuff") == 1){
				spriteRenderer.color = new Color(1f,0f,0f,1f);
			}
			
			if(PlayerPrefs.GetInt("armbuff") == 1){
				spriteRenderer.color = new Color(0f,0f,1f,1f);
			}
			
			if(PlayerPrefs.GetInt("spbuff") == 1){
				spriteRenderer.color = new Color(0f,0f,0.4f,1f);
			}
			
			if(PlayerPrefs.GetInt("expbuff") == 1){
				spriteRenderer.color = new Color(1f,0.9f,0f,1f);
			}
			
			if(PlayerPrefs.GetInt("allbuff") == 1){
				spriteRenderer.color = new Color(0.5f,0.9f,0f,1f);
			}


			// Evolution values below 3 or above 10 match no branch and keep the prefab's scale; 6
			// and 7 both give 0.8.
			if (evolution == 3) {
				transform.localScale = new Vector3(0.6f,0.6f,1f);
			}

			else if (evolution == 4) {
				transform.localScale = new Vector3(0.7f,0.7f,1f);
			}

			else if (evolution == 5) {
				transform.localScale = new Vector3(0.75f,0.75f,1f);
			}
			
			else if (evolution == 6) {
				transform.localScale = new Vector3(0.8f,0.8f,1f);
			}
			
			else if (evolution == 7) {
				transform.localScale = new Vector3(0.8f,0.8f,1f);
			}
			
			else if (evolution == 8) {
				transform.localScale = new Vector3(0.85f,0.85f,1f);
			}
			
			else if (evolution == 9) {
				transform.localScale = new Vector3(0.9f,0.9f,1f);
			}

			else if (evolution == 10) {
				transform.localScale = new Vector3(1f,1f,1f);
			}



		}
		


		else {

			if(stage == 3){
				spriteRenderer.color = new Color(0f,0f,1f,1f);
			}
			
		}


	}



	void Update () {

		gametime = gametime + Time.deltaTime;

		if (transform.parent.name == "0_Monster") {
			// gametime sums Time.deltaTime, so while Time.timeScale is 0 the 20-second count
			// stops.
			if (gametime > 20) {
				Destroy (this.gameObject);
			}
		}
	}
}
