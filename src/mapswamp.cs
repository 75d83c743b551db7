/*
 * Runs a swamp map event. After GM_ingame.pulse returns true, it appears at a random spot and
 * fades in. For five seconds it then switches a 1.7 by 0.8 trigger on and off every half second,
 * and finally fades out and re-arms. A touch from 0_Monster zeroes the collider until the next
 * toggle restores it.
 */
using UnityEngine;

public class mapswamp : MonoBehaviour
{
	SpriteRenderer spriteRenderer;
	BoxCollider2D boxcollider;
	AudioSource audiosource;
	
	public GameObject _GMingame;

	public int Dmg;
	float x;
	float y;
	float endy;

	public bool mapeventbool;
	float a;
	float gametime;
	float coltime;
	bool boxbool;

	
	public bool slowbool;

	bool xybool = true;
	bool abool = true;
	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();
		audiosource = gameObject.GetComponent<AudioSource> ();

		_GMingame=GameObject.FindWithTag("GM_ingame");

		Dmg = 200;
		slowbool = true;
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
					audiosource.Play ();

					x=Random.Range(-30,30)*0.1f;
					y=Random.Range(-35,13)*0.1f;

					xybool = false;
					boxcollider.isTrigger = true;
					Dmg = 250;
					
					boxcollider.size =new Vector2(0f,0f);
	
					a=0;
					abool = true;
				}

				if(abool)
				{
					if(a<1f)
					{
						// Fading in at 0.007 per frame takes about 143 frames, and the five-second
						// timer starts only after that.
						a+=0.007f;
					}
					else
					{ 
						gametime+=Time.deltaTime;

						if(gametime > 5f)
						{
							boxcollider.size =new Vector2(0f,0f);	
							abool = false;
							gametime = 0;
						}

						coltime += Time.deltaTime;

						// Each half second flips boxbool; boxbool and coltime are not reset
						// between events, so the toggle phase carries over.
						if(coltime > 0.5f)
						{
							if(boxbool)
							{
								boxcollider.size = new Vector2(0f,0f);
								boxbool = false;
							}
							else
							{
								boxcollider.size = new Vector2(1.7f,0.8f);
								boxbool = true;
							}
							coltime = 0;
						}

					}
				}
				else 
				{
					if(a>0)
					{
						// Fading out at 0.015 per frame takes about 67 frames.
						a-=0.015f;
					}
	
					else
					{
						mapeventbool = false;
						xybool=true;
					}
				}
				
				
				transform.localPosition = new Vector3(x,y,-0.5f);
				spriteRenderer.color = new Color(1f,1f,1f,a);
				
			}
		}		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(boxcollider.isTrigger)
		{
			if(other.transform.name == "0_Monster")
			{
				// Only the zero size is set here, so the next half-second toggle can reopen or
				// keep closed the trigger depending on boxbool.
				boxcollider.size = new Vector2(0f,0f);
			}
		}
	}
}
