/*
 * Runs a ground-trap map event. After GM_ingame.pulse returns true, the trap appears at a random
 * spot and blinks yellow at 0.3 scale for one second with a zero-size collider. It then grows to
 * full scale, sets the Animator's magictrapbool and opens a 1.2 square trigger. endani, which
 * nothing in this class calls, zeroes alpha and the collider and re-arms the event.
 */
using UnityEngine;

public class magictrap : MonoBehaviour
{
	SpriteRenderer spriteRenderer;
	BoxCollider2D boxcollider;
	AudioSource audiosource;
	
	
	public AudioClip _warning;
	public AudioClip _magictrap;
	public Animator _magictrapani;
	public GameObject _GMingame;
		
	public Sprite _skillbox;

	public int Dmg;
	float x;
	float y;
	float endy;
	float gametime;
	float a;

	public bool mapeventbool;

	
	bool xybool = true;
	bool plus = true;
	bool anibool = true;
	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();
		audiosource = gameObject.GetComponent<AudioSource> ();
		_GMingame=GameObject.FindWithTag("GM_ingame");

		Dmg = 2000;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Time.timeScale == 1) 
		{

			if (!mapeventbool) 
			{
				mapeventbool=GM_ingame.pulse (_GMingame);

			}
			else
			{
				if(xybool)
				{
					x=Random.Range(-27,27)*0.1f;
					y=Random.Range(-32,18)*0.1f;
					xybool = false;
					anibool = true;
					boxcollider.isTrigger = true;
					boxcollider.size = new Vector2(0f,0f);
					
					gametime = 0;
					a = 1;
					plus=true;
					_magictrapani.SetBool("magictrapbool", false);
					
					boxcollider.size = new Vector2(0f,0f);
					
					this.transform.localScale = new Vector3(0.3f,0.3f,1f);
					
					audiosource.clip =_warning;
					audiosource.Play ();
				}
				
				// gametime selects the phase: under one second it blinks, and after that a single
				// activation runs, guarded by anibool.
				gametime+=Time.deltaTime;
				
				if(gametime <1)
				{
					if(plus)
					{
						// Alpha bounces between about 0.3 and 1 in 0.05 steps; starting from 1,
						// the first frame reaches 1.05 and flips to fading.
						a+=0.05f;
						if(a>1f)
						{
							plus=false;
						}
					}
					else
					{
						a-=0.05f;
						if(a<0.3f)
						{
							plus=true;
						}
					}
					
					spriteRenderer.color = new Color(1f,1f,0f,a);
				}
				else if(anibool)
				{
					a=1f;
					_magictrapani.SetBool("magictrapbool", true);
					transform.localScale = new Vector3(1f,1f,1f);
					boxcollider.size = new Vector2(1.2f,1.2f);
					spriteRenderer.color = new Color(1f,1f,1f,a);

					anibool = false;
					audiosource.clip =_magictrap;
					audiosource.Play ();
				}
				
				transform.localPosition = new Vector3(x,y,-2.5f);
			}
		}
	}
	
	void endani()
	{
		a=0f;
		boxcollider.size = new Vector2(0f,0f);
		xybool=true;
		mapeventbool = false;

		spriteRenderer.color = new Color(1f,1f,1f,a);
	}

	/// <summary>
	/// A touch from the object named 0_Monster zeroes the collider, so the same activation cannot
	/// overlap it again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.transform.name == "0_Monster")
		{
			boxcollider.size = new Vector2(0f,0f);
		}
	}
}
