/*
 * Flashes the player's sprite while the saved "invincible" flag is 1, and dims it while the slot's
 * "avoid" flag is 1, clearing each flag when its timer runs out. Objects whose parent is named
 * "3_monster" skip all of this.
 */
using UnityEngine;

public class invincible : MonoBehaviour
{
	public GameObject _monster;
	private int invin;
	public int avoid;
	private SpriteRenderer spriteRenderer;
	private float invintime;
	private float avoidtime;
	private bool pm = true;
	private float a = 1;
	public GameObject rev;
	private float monsterx;
	private float monstery;
	private int datan;
	
	// Use this for initialization
	void Start ()
	{	
		datan = PlayerPrefs.GetInt ("datanumber");
		if (transform.parent.name != "3_monster") {
			spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
			rev = Resources.Load ("Prefabs/skill/revival") as GameObject;
			_monster = GameObject.FindWithTag ("monster");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (transform.parent.name != "3_monster") {
			monsterx = _monster.transform.localPosition.x;
			monstery = _monster.transform.localPosition.y;
			invin = PlayerPrefs.GetInt ("invincible");
			avoid = PlayerPrefs.GetInt ("avoid_" + datan);
			// Invincibility takes priority over avoid: alpha swings by 0.02 per frame down to 0.4
			// and back up to 1, and the flag clears after 4 seconds.
			if (invin == 1) {
				invintime = invintime + Time.deltaTime;
				if (pm) {
					a = a - 0.02f;
				} else {
					a = a + 0.02f;
				}
				if (a >= 1) {
					pm = true;
				} else if (a <= 0.4f) {
					pm = false;
				}
				spriteRenderer.color = new Color (1f, 1f, 1f, a);
				// After 2 seconds, a pending revival spawns one effect at the monster and parents
				// it there; clearing "revivalstop" keeps it from firing again.
				if (PlayerPrefs.GetInt ("revivalstop") == 1 && invintime > 2)
				{
					PlayerPrefs.SetInt("revivalstop",0);
					GameObject reveffect = Instantiate(rev,new Vector3(monsterx, monstery, -4f), Quaternion.identity) as GameObject;	
					reveffect.transform.parent = _monster.transform;
				}
				if (invintime > 4f) {
					PlayerPrefs.SetInt ("invincible", 0);
					spriteRenderer.color = new Color (1f, 1f, 1f, 1f);
					invintime = 0;
				}
			} else if (avoid == 1) {
			
				a = 0.5f;
				avoidtime = avoidtime + Time.deltaTime;
				spriteRenderer.color = new Color (1f, 1f, 1f, a);
				// Avoid holds half alpha for one second.
				if (avoidtime > 1f) {
					spriteRenderer.color = new Color (1f, 1f, 1f, 1f);
					PlayerPrefs.SetInt ("avoid_" + datan, 0);
					avoidtime = 0;
				}
			}
		}
			
	}
}
