/*
 * Runs a mole map event. After GM_ingame.pulse returns true, the mole crosses the screen from a
 * random side at a random height. When it passes a random x, it stops and opens a 0.8 trigger
 * while the Animator's molebool is set for three seconds, then continues to the far edge and
 * re-arms. If 0_Monster touches it while stopped, it fades out in place and re-arms instead.
 * moleflag allows only one stop per crossing.
 */
using UnityEngine;

public class mole : MonoBehaviour
{
	SpriteRenderer spriteRenderer;
	BoxCollider2D boxcollider;
	public Animator _moleani;
	public GameObject _GMingame;
	
	public int Dmg;
	float x;
	float y;
	float endx;

	float molex;
	float moletime;
	
	float startranx;
	bool molebool;

	bool colbool;
	public bool mapeventbool;

	public float speed = 0.07f;
	
	bool xybool = true;
	float a=1;
	bool moleflag = true;
	
	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();

		_GMingame = GameObject.FindWithTag ("GM_ingame");

		Dmg = 1500;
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
					startranx=Random.Range(0,2);
					
					if(startranx==0)
					{
						x=-4.2f;
						endx=4.2f;
						// molex falls in -2.5..2.4, always between the two edges, so the stop is
						// always reached.
						molex=Random.Range(-25,25)*0.1f;
						this.transform.localRotation = Quaternion.Euler(new Vector3(0f,0f,0f));
					}
					else
					{
						x=4.2f;
						endx=-4.2f;
						molex=Random.Range(-25,25)*0.1f;
						this.transform.localRotation = Quaternion.Euler(new Vector3(0f,180f,0f));
					}
					y=Random.Range(-35,25)*0.1f;

					a=1f;

					colbool = false;
					moleflag = true;
					molebool = false;
					moletime = 0;
					xybool=false;
					// Gives 0.040..0.059 units per frame.
					speed = Random.Range(40,60)*0.001f;
					
					// The collider stays zero-size while walking and opens only at the stop.
					boxcollider.size = new Vector2 (0f , 0f);
				}
				
				
				if(startranx==0)
				{
					if(moleflag)
					{
						// The stop fires on the first frame x passes molex, so it lands up to one
						// speed step beyond it.
						if(x>molex)
						{
							molebool = true;
							moleflag = false;
							boxcollider.size = new Vector2 (0.8f , 0.8f);
						}
					}

					if(!molebool)
					{
						if(x<endx)
							x += speed;
						else
						{
							
							mapeventbool = false;
							xybool=true;
						}

					}
					else
					{
						if(!colbool)
						{
							_moleani.SetBool("molebool", true);
							moletime += Time.deltaTime;
							
							// After three seconds without a hit, the collider closes and molebool
							// clears so walking resumes; moleflag stays false, so it does not stop
							// again.
							if(moletime >3)
							{
								_moleani.SetBool("molebool", false);
								molebool = false;
								boxcollider.size = new Vector2 (0f , 0f);
							}

						}
						else
						{
							// A hit fades alpha by 0.05 per frame, about 21 frames, and ends the
							// event without finishing the crossing.
							a-=0.05f;
							if(a<0)
							{
								_moleani.SetBool("molebool", false);
								mapeventbool=false;
								xybool=true;
							}
						}
					}
				}
				else
				{
					if(moleflag)
					{
						// Mirrors the left-start branch for right-to-left travel, with the
						// comparisons reversed.
						if(x<molex)
						{
							molebool = true;
							moleflag = false;
							boxcollider.size = new Vector2 (0.8f , 0.8f);
						}
						
					}
					if(!molebool)
					{
						if(x>endx)
							x -= speed;
						else
						{
							
							mapeventbool = false;
							xybool=true;
						}
					}
					else
					{
						
						if(!colbool)
						{
							_moleani.SetBool("molebool", true);
							moletime += Time.deltaTime;
							
							if(moletime >3)
							{
								_moleani.SetBool("molebool", false);
								molebool = false;
								boxcollider.size = new Vector2 (0f , 0f);
							}
						}
						else
						{
							a-=0.05f;
							if(a<0)
							{
								_moleani.SetBool("molebool", false);
								mapeventbool=false;
								xybool=true;
							}
						}
						
					}
				}
				
				transform.localPosition = new Vector3(x,y,-0.5f);
				spriteRenderer.color = new Color(1f,1f,1f,a);
				
			}

		}
	}

	/// <summary>
	/// colbool makes the stopped mole fade instead of waiting out its timer, and the zeroed
	/// collider blocks repeat hits.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.transform.name == "0_Monster")
		{
			colbool = true;
			boxcollider.size = new Vector2(0f,0f);

		}
	}
}
