/*
 * Sets an earthquake skill object's damage and size from the active save slot's stats, read from
 * PlayerPrefs keys suffixed with the "datanumber" slot index.
 */
using UnityEngine;

public class earthquake : MonoBehaviour {
	private int datan;
	private int evolution;
	public int Dmg;
	private int Sp;
	private int Str;
	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt("datanumber");
		evolution = PlayerPrefs.GetInt("evolution_"+datan);
		Sp = PlayerPrefs.GetInt("sp_"+datan);
		Str =  PlayerPrefs.GetInt("str_"+datan);
		// For example, sp 5 and str 3 give 5*4 + 3*2 = 26.
		Dmg = Sp*4+Str*2;
		// Scale grows by 0.1 per evolution level, from 0.6 at level 0 to 1.6 at level 10; any
		// other level leaves the prefab's own scale unchanged.
		if(evolution == 0){
			transform.localScale = new Vector3(0.6f, 0.6f, 1);
		}else if(evolution == 1){
			transform.localScale = new Vector3(0.7f, 0.7f, 1);
		}else if(evolution == 2){
			transform.localScale = new Vector3(0.8f, 0.8f, 1);
		}else if(evolution == 3){
			transform.localScale = new Vector3(0.9f, 0.9f, 1);
		}else if(evolution == 4){
			transform.localScale = new Vector3(1f, 1f, 1);
		}else if(evolution == 5){
			transform.localScale = new Vector3(1.1f, 1.1f, 1);
		}else if(evolution == 6){
			transform.localScale = new Vector3(1.2f, 1.2f, 1);
		}else if(evolution == 7){
			transform.localScale = new Vector3(1.3f, 1.3f, 1);
		}else if(evolution == 8){
			transform.localScale = new Vector3(1.4f, 1.4f, 1);
		}else if(evolution == 9){
			transform.localScale = new Vector3(1.5f, 1.5f, 1);
		}else if(evolution == 10){
			transform.localScale = new Vector3(1.6f, 1.6f, 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void delete(){
		Destroy(gameObject);
	}
}
