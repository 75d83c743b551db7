/*
 * Spawns a cloud prefab at x = 4 when the scene starts, then again each time its timer passes the
 * interval, at a random height that depends on which manager object this is.
 */
using UnityEngine;

public class cloudcreat : MonoBehaviour {
	float gametime;
	float createcloud;
	float y;
	// Use this for initialization
	void Start () 
	{

		if (transform.name == "GM_main") {
			// On the main screen, y runs from 1.00 to 6.49 with a 5 s interval; on the stage
			// screen, from -6.50 to 6.49 every 3 s.
			y = Random.Range (100, 650) * 0.01f;
			createcloud = 5;
		} else if (transform.name == "GM_stage") {
			y = Random.Range (-650, 650) * 0.01f;
			createcloud = 3;
		}

		GameObject _cloud = Resources.Load("Prefabs/UI/cloud") as GameObject;
		Instantiate(_cloud,new Vector3(4,y,-1),Quaternion.identity);

	}
	
	// Update is called once per frame
	void Update () {
		gametime += Time.deltaTime;
		
		if (gametime > createcloud)
		{
			if (transform.name == "GM_main") {
				y = Random.Range (100, 650) * 0.01f;}
			else if (transform.name == "GM_stage") {
				y = Random.Range (-650, 650) * 0.01f;}

			GameObject _cloud = Resources.Load("Prefabs/UI/cloud") as GameObject;
			Instantiate(_cloud,new Vector3(4,y,-1),Quaternion.identity);
			
			// Reset to zero, so any time past the interval is dropped rather than carried over.
			gametime = 0;
		}
	}
}
