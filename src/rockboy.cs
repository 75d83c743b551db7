/*
 * Runs a thrower map event. After GM_ingame.pulse returns true, it appears at x ±4 on a random
 * side and height, steps 0.67 inward and waits one second. It then switches sprite and throws,
 * walks back out and re-arms. During the throw window it spawns the maprock prefab under Mapevent
 * and raises rockbool for about 0.1 seconds. maprock polls rockbool and reads startranx and y from
 * here to launch from the same side and height.
 */
using UnityEngine;

public class rockboy : MonoBehaviour
{
	SpriteRenderer spriteRenderer;

	public Sprite _rockboy1;
	public Sprite _rockboy2;

	public GameObject _GMingame;
	public GameObject _mapevent;

	public GameObject maprock;
	
	float speed;
	
	
	
	public float startx;
	public float x;
	public float y;
	public float endx;
	public float startranx;
	float rocktime;
	float rockx;
	float gametime;
	
	int rocknum;
	
	public bool rockbool;
	public bool mapeventbool;

	bool xybool = true;
	bool rockstartbool = true;

	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();

		_GMingame = GameObject.FindWithTag ("GM_ingame");
		_mapevent = GameObject.FindWithTag ("Mapevent");

		maprock = Resources.Load ("Prefabs/mapevent/maprock") as GameObject;

		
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
						startx = -4f;
						x=-4f;
						endx=-3.33f;
						this.transform.localRotation = Quaternion.Euler(new Vector3(0f,0f,0f));
					}
					else
					{
						startx = 4f;
						x=4f;
						endx=3.33f;
						this.transform.localRotation = Quaternion.Euler(new Vector3(0f,180f,0f));
					}
					// y falls in -3.3..1.2.
					y=Random.Range(-33,13)*0.1f;
					
					
					xybool=false;
					// At 0.020..0.029 per frame, the 0.67 step inward takes about 24 to 34 frames.
					speed = Random.Range(20,30)*0.001f;
					
					rockbool=false;
					rockstartbool = true;
					
					rocktime=0;
					gametime=0;
					// rocknum is the phase: 1 walks in to endx, and 2 runs the timed throw and the
					// walk back.
					rocknum=1;
				
					// The idle sprite is restored at each spawn because the throw leaves _rockboy2
					// showing.
					spriteRenderer.sprite=_rockboy1;
				}
				
				if (rockbool) 
				{
					rocktime += Time.deltaTime;
					
					// rocktime resets only at spawn, and rockstartbool allows one rise, so
					// rockbool is up once per event for just over 0.1 seconds.
					if(rocktime>0.1f)
					{
						rockbool = false;
					}
				}
				
				
				if(startranx==0)
				{
					if(rocknum ==1)
					{
						if(x<endx)
							x += speed;
						else
						{
							
							rocknum=2;}
						
					}
					else
					{
						gametime += Time.deltaTime;
						// The throw window runs from 1 to 1.2 seconds after arrival. A rock spawns
						// only while Mapevent has exactly one child, and once the new rock is
						// parented there the count rises, so later frames in the window do not
						// spawn again.
						if(gametime> 1 && gametime<1.2f)
						{
							spriteRenderer.sprite=_rockboy2;

							if(rockstartbool)
							{
								rockbool=true;
								rockstartbool=false;
							}
							

							if(_mapevent.transform.childCount==1)
							{
								
								GameObject maprock_ = Instantiate(maprock, new Vector3(x+0.13f, y+0.2f, 0), Quaternion.identity) as GameObject;
								maprock_.transform.parent = _mapevent.transform;
							}
							
							
						}
						else if(gametime >1.5f)
						{
							// After 1.5 seconds it walks back out to startx; between 1.2 and 1.5
							// seconds it stands still.
							if(x>startx)
								x-=speed;
							else
							{
								
								mapeventbool=false;
								xybool=true;
								gametime=0;
							}
						}
					}
				}
				else
				{
					if(rocknum ==1)
					{
						if(x>endx)
							x -= speed;
						else
						{
							
							rocknum=2;
						}
						
					}
					else
					{
						// Mirrors the left-side phase 2 for the right side, with the walk-back
						// direction reversed.
						gametime += Time.deltaTime;
						if(gametime> 1 && gametime<1.2f)
						{

							spriteRenderer.sprite=_rockboy2;

							if(rockstartbool)
							{
								rockbool=true;
								rockstartbool=false;
							}
							

							if(_mapevent.transform.childCount==1)
							{
								GameObject maprock_ = Instantiate(maprock, new Vector3(x+0.13f, y+0.2f, 0), Quaternion.identity) as GameObject;
								maprock_.transform.parent = _mapevent.transform;
							}

							
						}
						else if(gametime >1.5f)
						{
							if(x<startx)
								x+=speed;
							else
							{
								
								mapeventbool=false;
								xybool=true;
								gametime=0;
							}
						}
					}
					
				}
				
				transform.localPosition = new Vector3(x,y,-2.5f);
				
			}
		}
	}
}
