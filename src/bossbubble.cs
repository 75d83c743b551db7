/*
 * Boss skill projectile. It reads "bossskillstartnumber" to pick its final size and damage. Each
 * unpaused frame it either grows in place while re-aiming at the object tagged monster, or, once
 * full size, flies straight along its last aim. It destroys itself beyond x ±5 or y ±8, or on
 * touching "0_Monster", where it first records the skill and spawns bubblepang.
 */
using UnityEngine;

public class bossbubble : MonoBehaviour {
	private BoxCollider2D boxcollider;

	private SpriteRenderer spriteRenderer;

	public GameObject _monster;

	/// <summary>
	/// Aim in degrees from the spawn point to the monster, measured from +x toward +y; dx and dy
	/// hold its cosine and sine.
	/// </summary>
	public double ang;

	private double deg;

	public double dx;

	public double dy;

	private float speed = 0.04f;

	private float poisonsizex = 0.3f;

	private float poisonsizey = 0.3f;

	private float a = 1f;

	private float x;

	private float y;

	public float desx;

	public float desy;

	private float gametime;

	public int Dmg;

	private bool boxbool;

	private double pos1x;

	private double pos2x;

	private double pos1y;

	private double pos2y;

	/// <summary>
	/// Grows by 0.005 per frame, so Maxs 1 takes about 200 frames and Maxs 2 about 400 before
	/// flight starts.
	/// </summary>
	private float s = 0.0f;

	private float Maxs = 1f;

	private float atime;

	public GameObject bubblepang;

	public AudioClip bigbubble;

	private int skillnumber;

	private AudioSource audiosource;

	// Use this for initialization
	void Start () {

		skillnumber = PlayerPrefs.GetInt ("bossskillstartnumber");

		boxcollider = this.gameObject.GetComponent<BoxCollider2D> ();

		spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();

		audiosource = this.gameObject.GetComponent<AudioSource> ();

		_monster = GameObject.FindWithTag("monster"); 

		bubblepang = Resources.Load ("Prefabs/skill/bossskill/bubblepang") as GameObject;

		boxbool = true;

		x = this.transform.localPosition.x;

		y = this.transform.localPosition.y;

		pos1x = this.transform.localPosition.x;

		pos1y = this.transform.localPosition.y;

		// Any other skill number keeps Maxs at 1 and Dmg at 0.
		if (skillnumber == 1) {
			Maxs = 1f;
			Dmg = 1000;
		} 
		else if (skillnumber == 2) {

			Maxs = 2f;
			Dmg = 1500;

			audiosource.clip = bigbubble;
			audiosource.Play ();

		}



	}

	/// <summary>
	/// Uses a different convention from Update: 0 degrees gives (0, 1), 90 gives (-1, 0).
	/// </summary>
	public static Vector2 GetDirection (double deg) {

		return new Vector2 (-(float)System.Math.Sin (DegreeToRadian(deg)), (float)System.Math.Cos (DegreeToRadian(deg)));
	}

	#region Util Function

	public static double RadianToDegree(double rad){

	return rad * (180.0 / System.Math.PI);

	}

	public static double DegreeToRadian(double deg){

	return deg * (System.Math.PI / 180.0);

	}




	#endregion


	// Update is called once per frame
	void Update () {

		// Any other time scale, including 0, freezes growth, flight and the bounds check.
		if (Time.timeScale == 1f) {

			if (s < Maxs) {

				s += 0.005f;

				this.transform.localScale = new Vector2 (s, s);

				pos2x = _monster.transform.localPosition.x;

				pos2y = _monster.transform.localPosition.y;

				// Aim is taken from the fixed spawn point; a monster straight above gives 90
				// degrees, so dx is about 0 and dy 1.
				ang = RadianToDegree (System.Math.Atan2 ((pos2y - pos1y), (pos2x - pos1x)));

				deg = ang;

				dy = (float)System.Math.Sin (DegreeToRadian (deg));

				dx = (float)System.Math.Cos (DegreeToRadian (deg));

			} else {

				desx = this.transform.localPosition.x;

				desy = this.transform.localPosition.y;

				// Moves 0.04 units per frame, independent of frame time.
				x += speed * (float)dx;
				y += speed * (float)dy;




				this.transform.localPosition = new Vector3 (x, y, -3f);

			}

			if (x > 5) {

				Destroy (this.gameObject);


			} else if (x < -5) {

				Destroy (this.gameObject);

			} else if (y > 8) {

				Destroy (this.gameObject);

			} else if (y < -8) {

				Destroy (this.gameObject);

			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{

		if (other.transform.name == "0_Monster") {

			if(skillnumber == 1){

				PlayerPrefs.SetInt ("bossskillnumber", 1);
			
			}else if(skillnumber == 2){

				PlayerPrefs.SetInt ("bossskillnumber", 2);

			}

			Instantiate (bubblepang, new Vector3 (this.transform.localPosition.x, this.transform.localPosition.y, -3f), Quaternion.identity);

			Destroy (this.gameObject);

		} 
	}
}
