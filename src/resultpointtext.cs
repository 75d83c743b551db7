using UnityEngine;

/// <summary>
/// Shows the slot's unspent points.
/// </summary>
public class resultpointtext : MonoBehaviour {
	private TextMesh textmesh;
	private int datan;
	private int point;
	private string pointstr;

	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		textmesh = gameObject.GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame so the number drops right after a stat button spends a point.
		pointstr = string.Format ("{0}", PlayerPrefs.GetInt ("point_" + datan));
		textmesh.text = pointstr;
	}
}
