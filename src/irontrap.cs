/*
 * Runs a falling-weight map event. Once GM_ingame.pulse returns true, it picks a random x and
 * landing height and spawns a shadow prefab under Mapevent below the landing point. It then drops
 * with rising speed, rests for one second, rises back to upy and re-arms. Three clips mark the
 * start, the approach and the rise, and audiobool lets each play once per phase.
 */
using UnityEngine;

public class irontrap : MonoBehaviour
{
	SpriteRenderer spriteRenderer;
	BoxCollider2D boxcollider;
	AudioSource audiosource;
	
	public AudioClip _ironstart;
	public AudioClip _ironend;
	public AudioClip _ironup;
	public GameObject _GMingame;
	public GameObject _mapevent;
	public GameObject shadow;

	public int Dmg;
	public float x;
	public float y;
	public float endy;
	public float upy;
	float gametime;
	float shadowtime;

	
	public bool colbool;
	public bool mapeventbool;
	public bool shadowbool;
	
	bool xybool = true;
	bool upbool = false;
	bool audiobool = true;
	
	float acc=0.0015f;
	float speed = 0.03f;
	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();
		audiosource = gameObject.GetComponent<AudioSource> ();
		
		_GMingame=GameObject.FindWithTag("GM_ingame");
		_mapevent = GameObject.FindWithTag ("Mapevent");

		shadow = Resources.Load ("Prefabs/mapevent/shadow") as GameObject;
		upy = 20f;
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
					// Integer Random.Range excludes its upper bound, so x falls in -2.2..2.1 and
					// endy in 2.7..6.9.
					x=Random.Range(-22,22)*0.1f;
					y=20f;
					endy = Random.Range(27,70)*0.1f;
					audiobool=true;
					shadowbool = true;
					upbool = false;
					colbool = false;
					xybool=false;
					speed = 0.03f;
					gametime = 0;
					shadowtime = 0;
					audiosource.clip =_ironstart;
					audiosource.Play ();

					if(_mapevent.transform.childCount==1)
					{
						// The shadow sits 5.2 below the landing height; endy 4.0 puts it at y
						// -1.2.
						GameObject shadow_ = Instantiate(shadow, new Vector3(x,endy-5.2f, 0),Quaternion.identity) as GameObject;
						shadow_.transform.parent = _mapevent.transform;
					}
				}

				if (shadowbool) 
				{
					shadowtime += Time.deltaTime;

					if(shadowtime >1)
					{
						shadowbool = false;
					}
				}

	
				if(!upbool)
				{
					// Plays the end clip once, when the weight comes within 3 units above its
					// landing height.
					if(y<endy+3f && audiobool)
					{
						audiosource.clip =_ironend;
						audiosource.Play ();
						audiobool = false;
					}

					if(y>endy)
					{
						// Speed grows before each step, so the first frame moves 0.0315, the next
						// 0.033, and so on.
						speed += acc;
						y -= speed;

					}
					else
					{
						gametime += Time.deltaTime;

						// After one second at rest it switches to rising at a constant 0.05 per
						// frame and re-enables audio for the up clip.
						if(gametime >1f)
						{
							upbool = true;
							speed = 0.05f;
							audiobool = true;
						}
					}
				}
				else
				{
					if(audiobool)
					{
						audiosource.clip =_ironup;
						audiosource.Play ();
						audiobool=false;
					}

					// upy is set to 20 in Start, the same as the spawn height, so the cycle ends
					// back where it began.
					if(upy>y)
					{
						y += speed;
					}
					else
					{
						mapeventbool = false;
						xybool=true;
					}
				}
				
				transform.localPosition = new Vector3(x,y,-2.9f);
			}
		}
	}
	
}
