/*
 * Moves a rock thrown by the object tagged rockboy. It waits for that object's rockbool, copies
 * its side and y, and eases toward a target x of ±3.9 at a random height. Each frame covers 1.1%
 * of the remaining distance. It fades out once it is within 2 units of the target x or hits
 * 0_Monster, then clears its collider and waits for the next throw. Positions are kept as doubles
 * and cast to float for the transform.
 */
using UnityEngine;

public class maprock : MonoBehaviour
{
	SpriteRenderer spriteRenderer;
	BoxCollider2D boxcollider;
	AudioSource audiosource;
	
	public GameObject _rockboy;
	
	public int Dmg;
	public double speedx;
	public double speedy;
	double slow;
	double x;
	double y;
	double endx;
	double endy;
	double disx;
	double disy;
	
	double distance;
	double moves;
	double xunits;
	double yunits;
	
	float startranx;
	float a=1;

	bool colbool;
	bool xybool = true;
	public bool mapeventbool;
	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();
		audiosource = gameObject.GetComponent<AudioSource> ();
		
		_rockboy = GameObject.FindWithTag ("rockboy");

		Dmg = 2000;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Time.timeScale == 1) 
		{
			if (!mapeventbool) 
			{
				mapeventbool=_rockboy.gameObject.GetComponent<rockboy>().rockbool;
			}
			else
			{
				if(xybool)
				{
					
					startranx = _rockboy.gameObject.GetComponent<rockboy>().startranx;
	
					if(startranx == 0)
					{
						x=-3.2f;
						
						endx = 3.9f;
						
						this.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
					}
					else
					{
						x = 3.2f;
						endx = -3.9f;
						
						this.transform.localRotation = Quaternion.Euler(new Vector3(0,180,0));
					}
					y=_rockboy.gameObject.GetComponent<rockboy>().y;	
					endy=Random.Range(-50,25)*0.1f;
					slow=0.011f;
					a=1;
					colbool = false;
					xybool=false;
					boxcollider.size = new Vector2(0.4f,0.4f);
					
					// The transform is written here because the movement branch reads its start
					// position back from the transform.
					transform.localPosition = new Vector3((float)x,(float)y,-2.5f);
					audiosource.Play ();
					
				}
				
				if( startranx == 0)

				{
					
					// Each step is 1.1% of what remains, so from x -3.2 toward 3.9 the first step
					// is 0.0781. The eased approach never reaches endx itself, and the 2-unit
					// margin is what ends it, after about 115 frames from -3.2.
					if(x< endx-2.0 && !colbool)
					{
						x = transform.localPosition.x;
						y = transform.localPosition.y;
	
						disx = endx - x;
						disy = endy - y;
						
						speedx = disx*slow;
						speedy = disy*slow;
						
						x += speedx;	
						y += speedy;	
					}	
					else
					{
						// Fades 0.05 per frame, about 21 frames, before the rock re-arms.
						a-=0.05f;
						if(a<0)
						{
							mapeventbool=false;
							xybool=true;
							boxcollider.size = new Vector2(0f,0f);
						}
					}
				}
				else
				{

					if(x> endx+2.0 && !colbool)
					{
						x = transform.localPosition.x;
						y = transform.localPosition.y;
						
						disx = endx - x;
						disy = endy - y;
						
						speedx = disx*slow;
						speedy = disy*slow;
						
						x += speedx;	
						y += speedy;	
					}	
					else
					{
						
						a-=0.05f;
						if(a<0)
						{
							mapeventbool=false;
							xybool=true;
							boxcollider.size = new Vector2(0f,0f);
						}
					}
				}
				
				transform.localPosition = new Vector3((float)x,(float)y,-2.5f);
				
				spriteRenderer.color = new Color(1f,1f,1f,a);
			}
			
		}
	}

	/// <summary>
	/// A hit sets colbool, which switches the next Update to the fade, and zeroes the collider so
	/// it cannot hit again.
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
