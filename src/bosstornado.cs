/*
 * Moves a tornado down the screen on one of three paths, chosen by where it spawned, and destroys
 * it once y drops below -7.
 */
using UnityEngine;

public class bosstornado : MonoBehaviour {


	private BoxCollider2D boxcollider;
	private int tornadonumber;
	private float x;
	private float y;
	public int Dmg;

	// Use this for initialization
	void Start () {
		boxcollider = gameObject.GetComponent<BoxCollider2D>();
		// A spawn with y above 6.5 falls straight down at 0.7 scale, and x of exactly -4 or 4
		// moves diagonally toward the centre. Any other spawn point leaves tornadonumber at 0, so
		// the tornado never moves.
		if(transform.localPosition.y>6.5){
			tornadonumber = 1;
			transform.localScale=new Vector2(0.7f,0.7f);
		}else if(transform.localPosition.x == -4f){
			tornadonumber = 2;
		}else if(transform.localPosition.x == 4f){
			tornadonumber = 3;
		}
		Dmg = 300;
		x = transform.localPosition.x;
		y = transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==1){
			if(tornadonumber == 1){
				y -= 0.04f;
				transform.localPosition = new Vector3(x,y,-3);
				if(y < -7){
					Destroy(gameObject);
				}
			}else if(tornadonumber == 2){
				// Movement is per frame. From bossskillstart's spawn at (-4, 5), it takes about
				// 240 frames to pass y = -7, ending near x = 8.
				x += 0.05f;
				y -= 0.05f;
				transform.localPosition = new Vector3(x,y,-3);
				if(y < -7){
					Destroy(gameObject);
				}
			}else if(tornadonumber == 3){
				x -= 0.05f;
				y -= 0.05f;
				transform.localPosition = new Vector3(x,y,-3);
				if(y < -7){
					Destroy(gameObject);
				}
			}
		}
	}
				void OnTriggerEnter2D(Collider2D other){
		if(other.transform.name == "0_Monster"){
			// Shrinking the collider on contact with 0_Monster limits each tornado to one hit.
			boxcollider.size = new Vector2(0,0);
		}
	}
}
