/*
 * Shows a money-buff banner once the saved "moneybuff" flag reads 1: the sprite eases in from x
 * -6.5 toward 0 while fading in, then speeds up to the right toward 6.5 while fading out. After 31
 * seconds of unpaused play it resets and waits for the flag again. All motion is counted per frame
 * and runs only while Time.timeScale is 1.
 */
using UnityEngine;

public class bufftime : MonoBehaviour
{
	private SpriteRenderer spriteRenderer;

	private double slow;
	private double acc = 0.01f;
	public bool initbool = true;
	public int speedstate = 1;
	public double speed;
	public double speedx;
	public double x;
	public double y;
	public double disx;
	public double midx;
	public double endx;
	public bool playbool;
	private int playint;
	private float a;

	private float gametime;
	// Use this for initialization
	void Start ()
	{
		spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		y = transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.timeScale == 1) {
			if (!playbool) {
				playint = PlayerPrefs.GetInt ("moneybuff");
				if (playint == 1)
					playbool = true;
			} else {
				if (initbool) {
					x = -6.5;
					midx = 0;
					endx = 6.5;
					disx = 0;
					a = 0.0f;
					speed = 0;
					speedx = 0;
					slow = 0.06f;
					speedstate = 1;
					gametime = 0f;
					initbool = false;

				}
				if (speedstate == 1) {
				
					// Eased approach: each frame moves 6% of the remaining gap, so from -6.5 the
					// first step is 0.39, to -6.11; stopping 0.005 short of the middle lets the
					// shrinking steps hand over to the second phase.
					if (x < midx - 0.005f) {
						x = transform.localPosition.x;
						disx = midx - x;
						speedx = disx * slow;
						x += speedx;
						if (a < 1f)
							a += 0.05f;
					} else {

						speedstate = 2;
					}
				} else {
				
					if (x < endx) {
					
						speed = speed + acc;
						x += speed;
						a -= 0.025f;
					}
				
				}
			
				
				gametime = gametime + Time.deltaTime;
				if (gametime > 31f) {
					playbool = false;
					initbool = true;
					x = -6.5;
				}
				
				
				
				transform.localPosition = new Vector3 ((float)x, (float)y, 0);
				spriteRenderer.color = new Color (1f, 1f, 1f, a);
			}
		}
	}
}
