/*
 * Writes either the stage number or the area name for the stage stored under stage_ plus
 * datanumber, choosing which by the object's name; each text has a leading space.
 */
using UnityEngine;

public class stagenum : MonoBehaviour {

	private TextMesh textmesh;
	private int datan;
	private int stage;

	// Use this for initialization
	void Start () {
		textmesh = gameObject.GetComponent<TextMesh>();
		datan = PlayerPrefs.GetInt("datanumber");
		stage = PlayerPrefs.GetInt("stage_" + datan);

		// Only 0_stagenum and 1_stagename are handled; objects with any other name keep their
		// text.
		if(transform.name =="0_stagenum")
		{
			// Stage values outside 1 to 10, including 0 from a missing key, leave the TextMesh
			// text unchanged.
			if (stage == 1)
			{
				textmesh.text = " STAGE 1";
			}
			else if(stage == 2)
			{
				textmesh.text = " STAGE 2";
			}
			else if(stage == 3)
			{
				textmesh.text = " STAGE 3";
			}
			else if(stage ==4)
			{
				textmesh.text = " STAGE 4";
			}
			else if(stage ==5)
			{
				textmesh.text = " STAGE 5";
			}
			else if(stage ==6)
			{
				textmesh.text = " STAGE 6";
			}
			else if(stage ==7)
			{
				textmesh.text = " STAGE 7";
			}
			else if(stage ==8)
			{
				textmesh.text = " STAGE 8";
			}
			else if(stage ==9)
			{
				textmesh.text = " STAGE 9";
			}
			else if(stage ==10)
			{
				textmesh.text = " STAGE 10";
			}
		}
		else if(transform.name == "1_stagename")
		{
			// Names follow the same 1 to 10 order as the boss names in stageboss, e.g. stage 3 is
			// DESERT with the poison scorpion.
			if (stage == 1)
			{
				textmesh.text = " CAVE";
			}
			else if(stage == 2)
			{
				textmesh.text = " MOUNTAIN";
			}
			else if(stage == 3)
			{
				textmesh.text = " DESERT";
			}
			else if(stage ==4)
			{
				textmesh.text = " MARSH";
			}
			else if(stage ==5)
			{
				textmesh.text = " FOREST";
			}
			else if(stage ==6)
			{
				textmesh.text = " FIELD";
			}
			else if(stage ==7)
			{
				textmesh.text = " WHEAT FIELD";
			}
			else if(stage ==8)
			{
				textmesh.text = " VILLAGE";
			}
			else if(stage ==9)
			{
				textmesh.text = " TOWN";
			}
			else if(stage ==10)
			{
				textmesh.text = " ROYAL PALACE";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
