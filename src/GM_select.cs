/*
 * Each frame, stores 0, 1 or 2 under "monster_" plus the start-time datanumber, according to which
 * animator flag is set.
 */
using UnityEngine;

public class GM_select : MonoBehaviour {

	public Animator _anislime;
	public Animator _anibat;
	public Animator _anighost;

	private int datan;

	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt("datanumber");
	}
	
	// Update is called once per frame
	void Update () {
		// Slime is checked first, so it wins when several flags are set; with no flag set nothing
		// is written.
		if(_anislime.GetBool("slimeanibool"))
		{
			PlayerPrefs.SetInt("monster_" + datan, 0);
		}
		else if (_anibat.GetBool("batanibool"))
		{
			PlayerPrefs.SetInt("monster_" + datan, 1);
		}
		else if (_anighost.GetBool("ghostanibool"))
		{
			PlayerPrefs.SetInt("monster_" + datan, 2);
		}
	}
}
