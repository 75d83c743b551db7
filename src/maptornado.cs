/*
 * Runs a tornado map event. After GM_ingame.pulse returns true, it falls from y 7.5 to -8 at a
 * random x and a random 0.030..0.059 units per frame, carrying a 1 by 1.3 trigger. The first
 * contact with 0_Monster turns the trigger off and zeroes the collider, so each pass hits at most
 * once.
 */
using UnityEngine;

public class maptornado : MonoBehaviour
{
	
	
	SpriteRenderer spriteRenderer;
	BoxCollider2D boxcollider;
	AudioSource audiosource;
	
	public GameObject _GMingame;
	
	public int Dmg;
	float x;
	float y;
	float endy;

	public bool colbool;
	public bool mapeventbool;
	
	
	public float speed = 0.05f;

	
	bool xybool = true;
	
	
	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();
		audiosource = gameObject.GetComponent<AudioSource> ();
		_GMingame = GameObject.FindWithTag ("GM_ingame");

		Dmg = 200;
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
					x=Random.Range(-30,30)*0.1f;
					y=7.5f;
					endy=-8f;
					colbool = false;
					xybool = false;
					
					boxcollider.isTrigger = true;
					Dmg = 200;
					speed = Random.Range(30,60)*0.001f;
	
					boxcollider.size = new Vector2 (1 , 1.3f);
				}
				
				if(y>endy)
				{
					// At 0.04 per frame, the 15.5 unit fall takes about 388 frames.
					y-=speed;	
					
				}
				else
				{
					// Dmg is zeroed when a pass ends and restored to 200 at the next spawn.
					Dmg =0;
					mapeventbool = false;
					xybool=true;
				}
				transform.localPosition = new Vector3(x,y,-2.5f);
				
				
				
			}
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(boxcollider.isTrigger)
		{
			if(other.transform.name == "0_Monster")
			{
				colbool = true;
				boxcollider.isTrigger = false;
				
				// The sound plays only while Dmg is nonzero.
				if(Dmg !=0)
				{
					audiosource.Play ();
				}
				

				boxcollider.size = new Vector2 (0f , 0f);
			}
		}
	}
}
