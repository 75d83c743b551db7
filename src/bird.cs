/*
 * Flies a sprite across the top of the screen as a map event. It polls GM_ingame.pulse each frame
 * until that returns true, then picks a random side and speed and spawns one mapegg prefab under
 * the Mapevent object. It then flies to the opposite edge and re-arms. Its public rockbool,
 * startranx and speed are read by mapegg so the egg moves with this flight.
 */
using UnityEngine;

public class bird : MonoBehaviour
{
	SpriteRenderer spriteRenderer;

	public GameObject _GMingame;
	public GameObject _mapevent;
	
	float x;
	float y;
	float endx;
	public float startranx;
	float rocktime;
	float rockx;
	bool xybool = true;

	public bool rockbool;
	public bool mapeventbool;

	public GameObject maprock;

	public float speed = 0.07f;

	
	// Use this for initialization
	void Start () 
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		_GMingame = GameObject.FindWithTag ("GM_ingame");
		_mapevent = GameObject.FindWithTag ("Mapevent");

		maprock = Resources.Load ("Prefabs/mapevent/mapegg") as GameObject;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// All movement is per frame and runs only while timeScale is exactly 1, so any other value
		// freezes the event in place.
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
					// Integer Random.Range(0,2) yields 0 or 1; 0 starts at the left edge moving
					// right with the sprite turned 180 degrees on Y.
					startranx=Random.Range(0,2);
					if(startranx==0)
					{
						x=-4.2f;
						endx=4.2f;
						rockx = -4.4f;

						transform.localRotation = Quaternion.Euler(new Vector3(0f,180f,0f));
					}
					else
					{
						x=4.2f;
						endx=-4.2f;
						rockx = 4.4f;
				
						transform.localRotation = Quaternion.Euler(new Vector3(0f,0f,0f));
					}
					y=3.8f;
					
					
					xybool=false;
					// For example, a roll of 45 gives 0.045 units per frame, about 187 frames to
					// cover the 8.4 unit span.
					speed = Random.Range(30,60)*0.001f;

					// rockbool stays true for just over one second after each spawn, and mapegg
					// polls it during that window.
					rockbool = true;
					rocktime = 0;
					if(_mapevent.transform.childCount==1)
					{
						GameObject maprock_ = Instantiate(maprock, new Vector3(rockx, 3.32f, 0), Quaternion.identity) as GameObject;
						maprock_.transform.parent = _mapevent.transform;
					}
				}

				if (rockbool) 
				{
					rocktime += Time.deltaTime;
					
					if(rocktime>1)
					{
						rockbool = false;
					}
				}
				
				if(startranx==0)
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
					if(x>endx)
						x -= speed;
					else
					{
						mapeventbool = false;
						xybool=true;
					}
				}
				
				
				
				transform.localPosition = new Vector3(x,y,-2.5f);
			}
		}
	}

}
