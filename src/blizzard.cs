/*
 * Sets Dmg once at Start to the slot's saved sp times 3.5, truncated, so sp 7 gives 24.
 */
using UnityEngine;

public class blizzard : MonoBehaviour {

	public int Dmg;
	int Sp;
	float colx;
	float coly;
	int datan;

	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		Sp = PlayerPrefs.GetInt ("sp_" + datan);
		Dmg = (int)(Sp * 3.5f);
	}

	void Update () {

	}
}
