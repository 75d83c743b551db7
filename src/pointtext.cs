/*
 * Shows the slot's saved point value as text, and rewrites the TextMesh only when the value
 * differs from the last one shown.
 */
using UnityEngine;

public class pointtext : MonoBehaviour {
	
	TextMesh textmesh;
	int datan;

	int point;
	int oldpoint;
	
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		
		textmesh = gameObject.GetComponent<TextMesh> ();
		// oldpoint starts at 0, so a saved value of 0 never triggers a rewrite; this line shows 0
		// anyway.
		textmesh.text = "0";
		
	}
	
	
	
	
	
	void Update () {
		point = PlayerPrefs.GetInt ("point_" + datan);

		if (point != oldpoint) {
			textmesh.text = string.Format ("{0}", point);
			oldpoint = point;
		}
	}
	
	
	
}
