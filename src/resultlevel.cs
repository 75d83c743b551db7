using UnityEngine;

/// <summary>
/// Shows the level of the save slot chosen by "datanumber".
/// </summary>
public class resultlevel : MonoBehaviour {
	private TextMesh textmesh;
	private string levels;

	private int datan;
	// Use this for initialization
	void Start () {
		textmesh = gameObject.GetComponent<TextMesh>();
		datan = PlayerPrefs.GetInt("datanumber");
		// Slot 2 reads "level_2"; a missing key shows level 0.
		levels = string.Format("{0}", PlayerPrefs.GetInt("level_"+datan));
		textmesh.text = "LV    "+levels;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
