/*
 * Flies a projectile in a straight line along the angle stored as bossang. Start sets damage from
 * the clone's name, turns the sprite to that angle and builds a unit step (dx, dy). Update moves
 * it 0.04 units per unpaused frame and destroys it once x leaves -4..4 or y leaves -7..7.
 */
using UnityEngine;

public class laser : MonoBehaviour {
	private BoxCollider2D boxcollider;
	public GameObject _boss;
	public float ang;
	private double deg;
	public double dx;
	public double dy;
	private float x;
	private float y;
	public float desx;
	public float desy;
	private float gametime;
	private float explosionx;
	private float explosiony;

	public int Dmg;
	
	private float speed=0.04f;

	// Use this for initialization
	void Start () {
		boxcollider = gameObject.GetComponent<BoxCollider2D>();
		_boss = GameObject.FindWithTag("boss");
		// Any name other than these two leaves Dmg unchanged.
		if(transform.name == "laser(Clone)"){
			Dmg = 8000;
		}else if(transform.name =="aurablade(Clone)"){
			Dmg=20000;
		}
		x = transform.localPosition.x;
		y = transform.localPosition.y;

		ang = PlayerPrefs.GetFloat("bossang");
		deg = ang;



		transform.localRotation = Quaternion.Euler(new Vector3(0,0,ang));
		dy = (float)(System.Math.Sin(DegreeToRadian(deg)));
		dx = (float)(System.Math.Cos(DegreeToRadian(deg)));
	}

	public static Vector2 GetDirection(double deg){
		// Returns a vector turned 90 degrees from the flight direction; for example, 0 degrees
		// gives (0, 1).
		return new Vector2((float)-System.Math.Sin(DegreeToRadian(deg)),(float)System.Math.Cos(DegreeToRadian(deg)));
	}

	public static double DegreeToRadian(double deg){
		return deg * (System.Math.PI / 180.0);
	}

	// Update is called once per frame
	void Update () {
		if(Time.timeScale==1){
			desx = transform.localPosition.x;
			desy = transform.localPosition.y;

			// At 45 degrees, each frame adds about 0.028 to both x and y.
			x += speed * (float)dx;
			y += speed * (float)dy;
			transform.localPosition = new Vector3(x, y, -3);

			gametime += Time.deltaTime;

			if(x > 4){
				Destroy(gameObject);
			}else if(x < -4){
				Destroy(gameObject);
			}else if(y > 7){
				Destroy(gameObject);
			}else if(y < -7){
				Destroy(gameObject);
			}
		}
	}

			void OnTriggerEnter2D(Collider2D other){
		if(other.transform.name == "0_Monster"){
			// Shrinking the collider to zero means it registers one hit while it keeps flying.
			boxcollider.size = new Vector2(0,0);
		}
	}
}
