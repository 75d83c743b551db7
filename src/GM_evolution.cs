/*
 * On click, adds one to the current slot's evolution count and loads 8_result, except at stage 10,
 * where it saves stage 11 and loads 6_ingame.
 */
using UnityEngine;

public class GM_evolution : MonoBehaviour {
	
	int datan;
	int evolution;
	int stage;
	
	void Start () {
		datan = PlayerPrefs.GetInt("datanumber");
		evolution = PlayerPrefs.GetInt ("evolution_" +datan);
		stage = PlayerPrefs.GetInt ("stage_" +datan);
	}
	
	void Update () {
	
	}
	
	public void OnMouseDown(){
		
		evolution ++;
		PlayerPrefs.SetInt ("evolution_" +datan, evolution);

		if (stage != 10) {
		Application.LoadLevel ("8_result");
		} else
		{
			PlayerPrefs.SetInt("stage_" +datan, 11);
			Application.LoadLevel ("6_ingame");
		}
	}
}
