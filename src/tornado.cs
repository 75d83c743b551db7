using UnityEngine;

/// <summary>
/// The tornado spell: flies along the saved heading "ang" for one second and hits every enemy in
/// its path; contacts do not remove it. Damage is spell x2.5 + dex x1.5, taken once at spawn.
/// </summary>
public class tornado : MonoBehaviour {

	public int Dmg;
	private int datan;
	private int evolution;
	private int Sp;
	private int Dex;
	private float speed = 0.04f;
	private float x;
	private float y;
	private double dx;
	private double dy;
	private float gametime;

	void Start () {
		datan = PlayerPrefs.GetInt("datanumber");
		evolution = PlayerPrefs.GetInt("evolution_"+datan);
		Sp = PlayerPrefs.GetInt("sp_"+datan);
		Dex = PlayerPrefs.GetInt("dex_"+datan);
		Dmg = (int)(Sp*2.5f + Dex*1.5f);
		// Scale is 0.6 + 0.1 * evolution for evolution 0 to 10, as for the fireball.
		if(evolution >= 0 && evolution <= 10){
			transform.localScale = new Vector3(0.6f + 0.1f*evolution, 0.6f + 0.1f*evolution, 1);
		}

		x = transform.localPosition.x;
		y = transform.localPosition.y;
		float ang = PlayerPrefs.GetFloat("ang");
		dy = System.Math.Sin(fireball.DegreeToRadian(ang));
		dx = System.Math.Cos(fireball.DegreeToRadian(ang));
	}

	void Update () {
		if(Time.timeScale == 1){
			x += speed * (float)dx;
			y += speed * (float)dy;
			transform.localPosition = new Vector3(x, y, transform.localPosition.z);

			gametime = gametime + Time.deltaTime;
			if(gametime > 1f){
				Destroy(gameObject);
			}
		}
	}
}
