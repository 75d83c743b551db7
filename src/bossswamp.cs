/*
 * Fades an area in, pulses its trigger collider for three seconds, then fades the area out and
 * destroys it once alpha reaches 0.
 */
using UnityEngine;

public class bossswamp : MonoBehaviour {

	private SpriteRenderer spriteRenderer;
	private BoxCollider2D boxcollider;

	public float gametime;
	private float coltime;
	public float a;
	public int Dmg;
	private bool boxbool;

	private bool abool = true;
	private bool swampbool =true;

	// Use this for initialization
	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		boxcollider = gameObject.GetComponent<BoxCollider2D>();
		Dmg = 300;

	}
	
	// Update is called once per frame
	void Update () {


		// The fades step once per frame. From alpha 0, fading in takes about 143 frames (1/0.007)
		// and fading out about 67 frames (1/0.015). The active phase is timed in seconds.
		if(abool){
			if(a<1){
				a += 0.007f;
			}else{
				gametime += Time.deltaTime;
				if(gametime>3){
					boxcollider.size = new Vector2(0,0);
					abool = false;
					gametime=0;
				}

				coltime += Time.deltaTime;

				// Every half second the collider switches between zero size and 2.2 by 1, so it is
				// live for about half of the active phase.
				if(coltime > 0.5){
					if(boxbool==true){
						boxcollider.size = new Vector2(0,0);
						boxbool = false;
					}else{
						boxcollider.size = new Vector2(2.2f,1f);
						boxbool = true;
					}
					coltime =0;
				}
			}
		}else{
			if(a>0){
				a -= 0.015f;
			}else{
				Destroy(gameObject);
			}
		}
		spriteRenderer.color = new Color(1,1,1,a);
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.transform.name == "0_Monster"){
			// A touch from 0_Monster shrinks the collider to zero until a later toggle sets its
			// size again.
			boxcollider.size = new Vector2(0,0);
		}
	}
}
