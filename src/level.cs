using UnityEngine;

/// <summary>
/// Shows the saved level of the slot stored under "datanumber".
/// </summary>
public class level : MonoBehaviour
{
	private TextMesh textmesh;
	int datan;
	string levelstr;
	// Use this for initialization
	void Start () 
	{
		// The slot number is read once, so a slot change needs a fresh Start.
		datan = PlayerPrefs.GetInt ("datanumber");
		
		textmesh = gameObject.GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Re-read every frame so the label follows level changes; a missing key shows 0.
		levelstr = string.Format("{0}", PlayerPrefs.GetInt("level_"+datan));

		textmesh.text = levelstr;

	
	}
}
