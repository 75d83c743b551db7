/*
 * Drops an egg tied to the object tagged Mapbird. It waits for that bird's rockbool, copies the
 * bird's side and speed, and travels horizontally to a random x. It then falls with acceleration
 * to a random height and fades out. A touch from 0_Monster stops the fall early and starts the
 * fade. Once alpha goes below zero, the egg clears its collider and waits for the next rockbool.
 */
using UnityEngine;

public class mapegg : MonoBehaviour
{
	SpriteRenderer spriteRenderer;

	BoxCollider2D boxcollider;
	
	public GameObject _bird;
	
	float x;
	float y;
	float endx;
	float endy;
	public float startranx;

	public int Dmg;

	float rocktime;
	float rockx;
	
	public bool rockbool;
	public bool colbool;
	
	public float speed = 0.07f;
	float dropspeed = 0.05f;
	float acc = 0.003f;
	
	bool xybool = true;

	float a=1;

	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();
		
		
		_bird=GameObject.FindWithTag ("Mapbird");

		x= transform.localPosition.x;
		y= transform.localPosition.y;

		Dmg = 1000;
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Time.timeScale == 1) 
		{

			if (!rockbool) 
			{
				// The bird keeps rockbool true for only about one second per flight, so this poll
				// must see it within that window.
				rockbool=_bird.gameObject.GetComponent<bird>().rockbool;
			}
			else
			{
				if(xybool)
				{
					// startranx is copied so the egg travels the same way as the bird; 0 means
					// left to right.
					startranx = _bird.gameObject.GetComponent<bird>().startranx;
					
					if(startranx==0)
					{
						x=-4.4f;
						// endx falls in -3.0..2.9.
						endx=Random.Range(-30,30)*0.1f;
					}
					else
					{
						x=4.4f;
						endx=Random.Range(-30,30)*0.1f;
					}
					a=1f;
					dropspeed = 0.05f;
					y=3.32f;
					endy=Random.Range(-20,-38)*0.1f;
					colbool = false;
					boxcollider.size = new Vector2(0.45f,0.45f);
					

					
					xybool=false;
					speed = _bird.gameObject.GetComponent<bird>().speed;
				}
				
				
				
				
				
				if(startranx==0)
				{
					if(x<endx)
						x += speed;
					else
					{
	
						if(y>endy && !colbool)
						{
							// The fall accelerates: dropspeed 0.05 becomes 0.053, then 0.056, each
							// frame.
							dropspeed += acc;
							y-=dropspeed;
						}
						else
						{
							// From alpha 1 at 0.05 per frame, the fade takes about 21 frames
							// before a drops below zero and the egg re-arms.
							a-=0.05f;
							if(a<0)
							{
								
								rockbool=false;
								xybool=true;
								boxcollider.size = new Vector2(0f,0f);
							}

						}
					}
				}
				else
				{
					if(x>endx)
						x -= speed;
					else
					{
					

						if(y>endy && !colbool)
						{ 
							dropspeed += acc;
							y-=dropspeed;
						}
						else
						{
							
							a-=0.05f;
							if(a<0)
							{

								rockbool=false;
								xybool=true;
								boxcollider.size = new Vector2(0f,0f);
							}

						}
						
					}
				}
				
				
				spriteRenderer.color = new Color(1f,1f,1f,a);
				
				transform.localPosition = new Vector3(x,y,-2.5f);
			}
		}
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.transform.name == "0_Monster")
		{
			// colbool sends the next Update into the fade branch even if endy has not been
			// reached.
			colbool = true;
			boxcollider.size = new Vector2(0f,0f);
		}
	}
}
