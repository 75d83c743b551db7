/*
 * Fires a projectile in the direction saved under the "ang" key, with damage and size taken from
 * the active slot's stats. Start reads the angle once and turns it into a unit step (cos, sin).
 * Update then moves the ball 0.04 units per frame along that step, pulses the box collider on and
 * off every 0.1 seconds, and destroys the ball after one second. Touching anything not named
 * "0_Monster" spawns a fire effect at the ball's position and removes the ball.
 */
using UnityEngine;

public class fireball : MonoBehaviour {
	
	private BoxCollider2D boxcollider;
	private int datan;
	private int evolution;
	public float ang;
	private double deg;
	public double dx;
	public double dy;
	private float x;
	private float y;
	private float speed = 0.04f;
	public float desx;
	public float desy;
	private float gametime;
	private bool colbool = true;
	private float coltime;
	private float explosionx;
	private float explosiony;
	public int Dmg;
	private int Sp;
	private int Str;
	// Use this for initialization
	void Start () {
		
		boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
		datan = PlayerPrefs.GetInt("datanumber");
		evolution = PlayerPrefs.GetInt("evolution_"+datan);
		Sp = PlayerPrefs.GetInt("sp_"+datan);
		Str =  PlayerPrefs.GetInt("str_"+datan);
		// For example, sp 5 and str 3 give 5*3 + 3 = 18.
		Dmg = Sp*3+Str*1;
		if(evolution == 0){
			transform.localScale = new Vector3(0.6f, 0.6f, 1);
		}else if(evolution == 1){
			transform.localScale = new Vector3(0.7f, 0.7f, 1);
		}else if(evolution == 2){
			transform.localScale = new Vector3(0.8f, 0.8f, 1);
		}else if(evolution == 3){
			transform.localScale = new Vector3(0.9f, 0.9f, 1);
		}else if(evolution == 4){
			transform.localScale = new Vector3(1f, 1f, 1);
		}else if(evolution == 5){
			transform.localScale = new Vector3(1.1f, 1.1f, 1);
		}else if(evolution == 6){
			transform.localScale = new Vector3(1.2f, 1.2f, 1);
		}else if(evolution == 7){
			transform.localScale = new Vector3(1.3f, 1.3f, 1);
		}else if(evolution == 8){
			transform.localScale = new Vector3(1.4f, 1.4f, 1);
		}else if(evolution == 9){
			transform.localScale = new Vector3(1.5f, 1.5f, 1);
		}else if(evolution == 10){
			transform.localScale = new Vector3(1.6f, 1.6f, 1);
		}

		// Update advances these floats and writes them back to the transform every frame, with z
		// fixed at -4.
		x = transform.localPosition.x;
		y = transform.localPosition.y;

		
		ang = PlayerPrefs.GetFloat("ang");

		deg = ang;
		transform.localRotation = Quaternion.Euler(new Vector3(0, 0, ang));
		// With ang 90, dx is about 0 and dy is 1, so the ball travels straight up; the matching
		// rotation turns the sprite the same way.
		dy = (float)System.Math.Sin(DegreeToRadian(deg));
		dx = (float)System.Math.Cos(DegreeToRadian(deg));
		
	}
	/// <summary>
	/// Unlike the math in Start, this returns (-sin, cos), so angle 0 points up rather than right.
	/// </summary>
	public static Vector2 GetDirection(double deg)
	{
		return new Vector2(-(float)System.Math.Sin(DegreeToRadian(deg)), (float)System.Math.Cos(DegreeToRadian(deg)));
	}
	public static double DegreeToRadian(double deg)
	{
		return deg * (System.Math.PI / 180);
	}
	// Update is called once per frame
	void Update () {
		

		if(Time.timeScale == 1){
			desx = transform.localPosition.x;
			desy = transform.localPosition.y;
			x += speed * (float)dx;
			y += speed * (float)dy;
			
			
			transform.localPosition = new Vector3(x, y, -4);
			
			coltime = coltime + Time.deltaTime;
			// Alternates the collider between zero size and 0.58 by 0.7 every 0.1 seconds, so it
			// can register hits only during every other interval.
			if(coltime > 0.1f){
				if(colbool){
					colbool = false;
					boxcollider.size = new Vector2(0,0);
				}
				else{
					colbool = true;
					boxcollider.size = new Vector2(0.58f,0.7f);
				}
				coltime = 0;
			}
			gametime = gametime +Time.deltaTime;
			if(gametime > 1f){
				Destroy(gameObject);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		explosionx = transform.localPosition.x;
		explosiony = transform.localPosition.y;
		
		
		// The ball flies through objects named "0_Monster" and explodes on contact with anything
		// else.
		if(other.transform.name != "0_Monster"){

			GameObject prefab = Resources.Load ("Prefabs/skill/fireeffect") as GameObject;
			Instantiate(prefab,new Vector3(explosionx, explosiony, -4f), Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
