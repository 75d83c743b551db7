/*
 * Shows one raw base stat of the current save slot in this object's TextMesh. The object's name
 * picks the stat, and the value is reread from PlayerPrefs every frame.
 */
using UnityEngine;

public class resultstate : MonoBehaviour {

	TextMesh textmesh;
	int datan = 0;
	
	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		textmesh = this.gameObject.GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Unlike the derived stats, no level bonus is added here. An unmatched name leaves the
		// text unchanged.
		if (transform.name == "0_Str") {
			textmesh.text = string.Format ("{0}", PlayerPrefs.GetInt ("str_" + datan));
		} else if (transform.name == "1_Dex"){
			textmesh.text = string.Format ("{0}", PlayerPrefs.GetInt ("dex_" + datan));
		} else if (transform.name == "2_Int"){
			textmesh.text = string.Format ("{0}", PlayerPrefs.GetInt ("int_" + datan));
		} else if (transform.name == "3_Con"){
			textmesh.text = string.Format ("{0}", PlayerPrefs.GetInt ("con_" + datan));
		} else if (transform.name == "4_Soul"){
			textmesh.text = string.Format ("{0}", PlayerPrefs.GetInt ("soul_" + datan));
		}
	}
}
