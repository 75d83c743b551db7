/*
 * Moves a lunge along the angle last stored as bossang, at 0.08 units per unpaused frame. It is
 * destroyed after three seconds of unpaused time, and Dmg is fixed at 3000.
 */
using UnityEngine;

public class lunge : MonoBehaviour {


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
	
	private float speed=0.08f;

	// Use this for initialization
	void Start () {
		_boss = GameObject.FindWithTag("boss");
		Dmg = 3000;
		x = transform.localPosition.x;
		y = transform.localPosition.y;

		// The angle is read only once, so later changes to bossang do not steer the lunge.
		ang = PlayerPrefs.GetFloat("bossang");
		deg = ang;

		transform.localRotation = Quaternion.Euler(new Vector3(0,0,ang));
		dy = (float)(System.Math.Sin(DegreeToRadian(deg)));
		dx = (float)(System.Math.Cos(DegreeToRadian(deg)));
	}
	
	public static Vector2 GetDirection(double deg){
		// Returns a vector turned 90 degrees from the movement direction; for example, 0 degrees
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

			x += speed*(float)dx;
			y += speed*(float)dy;
			transform.localPosition = new Vector3(x,y,-3);
            // The lifetime counts only frames where timeScale is 1. At 60 frames per second it
            // lasts about 180 frames and covers about 14.4 units, and there is no bounds check.
            gametime += Time.deltaTime;

            if (gametime > 3f)
            {
                Destroy(gameObject);
            }
		}
	}
}
