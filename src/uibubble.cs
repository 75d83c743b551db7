/*
 * Bubble pickup that removes itself after 5 seconds, or on touching the object named "0_Monster",
 * in which case it first spawns the hpup or mpup prefab chosen in Start, 0.3 above its spawn
 * point.
 */
using UnityEngine;

public class uibubble : MonoBehaviour {

	float gametime;
	float x;
	float y;
	public GameObject up;

	// Use this for initialization
	void Start () {
		// Clone names other than these four leave up as set in the Inspector.
		if(transform.name=="hpbubble_0(Clone)"){
			up = Resources.Load("Prefabs/UI/hpup") as GameObject; 
		}
		else if(transform.name=="hpbubble_1(Clone)"){
			up = Resources.Load("Prefabs/UI/hpup") as GameObject; 
		}
		else if(transform.name=="mpbubble_0(Clone)"){
			up = Resources.Load("Prefabs/UI/mpup") as GameObject; 
		}
		else if(transform.name=="mpbubble_1(Clone)"){
			up = Resources.Load("Prefabs/UI/mpup") as GameObject; 
		}
		x=transform.localPosition.x;
		y=transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
		gametime+=Time.deltaTime;
		if(gametime>5){
			Destroy(this.gameObject);
		}
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.transform.name=="0_Monster") {
			Instantiate(up, new Vector3(x, y+0.3f,-3f), Quaternion.identity);
			Destroy(this.gameObject);
		}	
	}
}
