/*
 * Types out a three-page ending story one character at a time, choosing the slime, bat or ghost
 * text from the monster saved for the current save slot. Update reveals the current page and, once
 * the page is complete, spawns the skip prompt and turns the collider into a trigger. OnMouseDown
 * acts only while that trigger flag is set, loading the next page or, after page three, recording
 * the ending. The PlayerPrefs key endingnum links this to other scripts: it becomes 1 after page
 * one and 2 after page three, which also starts this text's fade-out.
 */
using UnityEngine;

public class endingstory : MonoBehaviour {

	TextMesh textmesh;
	BoxCollider2D boxcollider;
	GameObject _skip;
	public GameObject story;
	
	/// <summary>
	/// Text alpha: starts opaque and only decreases, once endingnum reaches 2.
	/// </summary>
	float a = 1;
	float gametime;
	/// <summary>
	/// Count of characters already revealed on the current page; one past the page length marks
	/// that the skip prompt was already spawned.
	/// </summary>
	int n;
	string texts = string.Empty;
	int datan;
	
	int monster;

	int endingnum;

	/// <summary>
	/// Current page, 1 to 3, advanced only by OnMouseDown.
	/// </summary>
	public int textnum = 1;

	string slimetext1 = " Last hero was challenged bravely\n King slime but I had bite\n into KingSlime end of\n fierce fighting.";
	string slimetext2 = " Human hope disappeared kingdom\n supposed to destruction\n by KingSlime.";
	string slimetext3 = " KingSlime has made his own area \n by the destruction of the kingdom\n and the newly created\n Kingdom of the slime.";

	string battext1   = " Last hero was challenged bravely\n Vampire Lord but I had bite\n into Vampire Lord end of\n fierce fighting..";
	string battext2  = " Human hope disappeared kingdom\n supposed to destruction\n by Vampire Lord.";
	string battext3  = " Vampire Load made the royal palace\n to his castle and the man\n to his subordinates \n became the lord of the night.";

	string ghosttext1 = " Last hero was challenged bravely\n Nightmare but I had bite\n into Nightmare end of\n fierce fighting.";
	string ghosttext2 = " Human hope disappeared kingdom\n supposed to destruction\n by Nightmare.";
	string ghosttext3 = " Nightmare was the subject of fear\n that human beings to give\n the equality death people were\n afraid to call the god of death.";

	/// <summary>
	/// Characters of the current page. A monster value other than 0, 1 or 2 leaves it null, and
	/// then no branch in Update runs.
	/// </summary>
	public char[] textc;

	int slimetext1size;
	int slimetext2size;
	int slimetext3size;

	int battext1size;
	int battext2size;
	int battext3size;

	int ghosttext1size;
	int ghosttext2size;
	int ghosttext3size;

	// Use this for initialization
	void Start () 
	{
		textmesh = gameObject.GetComponent<TextMesh> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D> ();
		
		datan = PlayerPrefs.GetInt ("datanumber");
		// The monster key carries the save slot number, so each slot keeps its own choice.
		monster = PlayerPrefs.GetInt ("monster_"+datan);
		
		// Cleared first so that a 2 left from an earlier ending does not start the fade at once.
		PlayerPrefs.SetInt ("endingnum",0);
		if (monster == 0)
			textc = slimetext1.ToCharArray ();
		else if (monster == 1)
			textc = battext1.ToCharArray ();
		else if (monster == 2)
			textc = ghosttext1.ToCharArray ();
		
		
		slimetext1size = slimetext1.Length;
		slimetext2size = slimetext2.Length;
		slimetext3size = slimetext3.Length;

		battext1size = battext1.Length;
		battext2size = battext2.Length;
		battext3size = battext3.Length;

		ghosttext1size = ghosttext1.Length;
		ghosttext2size = ghosttext2.Length;
		ghosttext3size = ghosttext3.Length;
	}
	
	// Update is called once per frame
	void Update () 
	{
		story = GameObject.FindWithTag ("herostory");
		// Looked up each frame because the skip prompt is only instantiated once a page finishes;
		// OnMouseDown destroys whatever this holds.
		_skip = GameObject.FindWithTag ("skip");
		
		endingnum = PlayerPrefs.GetInt ("endingnum");
		
		if (endingnum == 2) 
		{
			// Fades by 0.01 per frame, so it takes about 100 frames to go from opaque to
			// invisible, whatever the frame rate.
			if(a>0)
				a-=0.01f;
		}
		
		textmesh.color = new Color(1,1,1,a);
		
		// Reset only when a character is added, so a reveal happens on the first frame after 0.05
		// s has passed; at 60 fps that is every fourth frame, about 15 characters a second.
		gametime += Time.deltaTime;



		if (monster == 0) {
			if (textnum == 1) 
			{
				if (n < slimetext1size) 
				{
					if (gametime > 0.05f)
					{
						texts = string.Empty;
						// Rebuilds the visible string from the first n+1 characters each time, so
						// n = 0 shows one character and a 40-character page needs 40 reveals.
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						
						gametime = 0;
					}
				}
				else if (n == slimetext1size)
				{
					// Runs once per page: n is bumped past the length right after, so neither
					// branch matches again until OnMouseDown resets n.
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					// Arms OnMouseDown; clicks made before the page has finished typing are
					// ignored.
					boxcollider.isTrigger = true;
					n++;
				}
			}
			else if (textnum == 2) 
			{
				if (n < slimetext2size) 
				{
					if (gametime > 0.05f)
					{
						// Pages two and three clear texts after display instead of before it, but
						// either way each reveal starts from an empty string.
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						texts = string.Empty;
						
						gametime = 0;
					}
				}
				else if (n == slimetext2size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
			else if (textnum == 3) 
			{
				if (n < slimetext3size) 
				{
					if (gametime > 0.05f)
					{
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						texts = string.Empty;
						
						gametime = 0;
					}
				}
				else if (n == slimetext3size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
		} else if (monster == 1) {
			// Same flow as the slime branch, using the Vampire Lord pages.
			if (textnum == 1) 
			{
				if (n < battext1size) 
				{
					if (gametime > 0.05f)
					{
						texts = string.Empty;
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						
						gametime = 0;
					}
				}
				else if (n == battext1size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
			else if (textnum == 2) 
			{
				if (n < battext2size) 
				{
					if (gametime > 0.05f)
					{
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						texts = string.Empty;
						
						gametime = 0;
					}
				}
				else if (n == battext2size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
			else if (textnum == 3) 
			{
				if (n < battext3size) 
				{
					if (gametime > 0.05f)
					{
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						texts = string.Empty;
						
						gametime = 0;
					}
				}
				else if (n == battext3size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
		} 
		else if(monster == 2) 
		{
			// Same flow again, using the Nightmare pages.
			if (textnum == 1) 
			{
				if (n < ghosttext1size) 
				{
					if (gametime > 0.05f)
					{
						texts = string.Empty;
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						
						gametime = 0;
					}
				}
				else if (n == ghosttext1size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
			else if (textnum == 2) 
			{
				if (n < ghosttext2size) 
				{
					if (gametime > 0.05f)
					{
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						texts = string.Empty;
						
						gametime = 0;
					}
				}
				else if (n == ghosttext2size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
			else if (textnum == 3) 
			{
				if (n < ghosttext3size) 
				{
					if (gametime > 0.05f)
					{
						for (int i=0; i<=n; i++)
						{
							texts += textc[i];
						}
						n++;
						textmesh.text = texts;
						texts = string.Empty;
						
						gametime = 0;
					}
				}
				else if (n == ghosttext3size)
				{
					GameObject _stroyskip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;
					Instantiate(_stroyskip,new Vector3(2.45f,-4.4f,-5),Quaternion.identity);
					boxcollider.isTrigger = true;
					n++;
				}
			}
		}
	}
	
	void OnMouseDown()
	{
		// isTrigger acts as the page-finished flag that Update sets.
		if (boxcollider.isTrigger) 
		{
			// Removes the skip prompt that Update located by tag.
			Destroy (_skip);
			if(textnum == 1)
			{
				textnum = 2;
				n = 0;
				texts = string.Empty;
				if (monster == 0)
					textc = slimetext2.ToCharArray ();
				else if (monster == 1)
					textc = battext2.ToCharArray ();
				else if (monster == 2)
					textc = ghosttext2.ToCharArray ();
				
				// Disarmed until the new page has been fully typed.
				boxcollider.isTrigger = false;
				// Tells other scripts that the first page has been passed.
				PlayerPrefs.SetInt ("endingnum", 1);
			}
			else if(textnum == 2) 
			{
				textnum = 3;
				n = 0;
				texts = string.Empty;
				if (monster == 0)
					textc = slimetext3.ToCharArray ();
				else if (monster == 1)
					textc = battext3.ToCharArray ();
				else if (monster == 2)
					textc = ghosttext3.ToCharArray ();
				
				boxcollider.isTrigger = false;
			}
			else if(textnum == 3) 
			{
				// isTrigger stays true here, so further clicks repeat these writes; endingnum 2
				// makes Update fade the text.
				PlayerPrefs.SetInt("endingnum",2);
				
				if(monster == 0)
				{
					// Each monster has its own ending key, set to 1 once its story has been read
					// to the end.
					PlayerPrefs.SetInt("slimeending",1);
				}
				else if(monster == 1)
				{
					PlayerPrefs.SetInt("batending",1);
				}
				else if(monster == 2)
				{
					PlayerPrefs.SetInt("ghostending",1);
				}
			}
		}
	}
}
