/*
 * Plays a pre-battle dialogue as typed-out text. Start picks the monster script from PlayerPrefs
 * ("monster_" plus the "datanumber" value) and loads its first line. Update reveals that line one
 * character at a time; once it is complete, Update spawns the storyskip prefab and sets the
 * collider's isTrigger. A click while isTrigger is set loads the next line and clears the flag, so
 * isTrigger gates input between lines. Monster 0 has six lines, 1 has seven and 2 has eight; a
 * click after the last line writes herostop 0 and herostat 1 and destroys the object tagged
 * herostory.
 */
using UnityEngine;

public class herostory : MonoBehaviour {

	private TextMesh textmesh;

	private BoxCollider2D boxcollider;

	private GameObject _skip;

	public GameObject story;

	/// <summary>
	/// Text for the current tick, rebuilt from an empty string out of textc[0..n] every time a
	/// character is added.
	/// </summary>
	private string texts = string.Empty;

	private string slimetext1 = " Hero\n\n Oh jesus! kingdom was destroyed \n during my absence!";

	private string slimetext2 = " KingSlime\n\n ...(What is the human)";

	private string slimetext3 = " Hero\n\n Monster! can not forgive!";

	private string slimetext4 = " KingSlime\n\n ...(Do you want to challenge me\n which was destruction of the kingdom? \n It is a brave man)";

	private string slimetext5 = " Hero\n\n Take my sword!";

	private string slimetext6 = " KingSlime\n\n ...(It is highly ridiculous man.\n I 'll eat exhausted soon)";

	private string battext1 = " Hero\n\n Oh my god! kingdom was destroyed \n during my absence!";

	private string battext2 = " Vampire Lord\n\n ...(It has in healthy man)";

	private string battext3 = " Hero\n\n Monster! can not forgive!";

	private string battext4 = " Vampire Lord\n\n Take it easy, Man is weak \n I was attached to eat me.\n that's all.";

	private string battext5 = " Hero\n\n Monster had to say !";

	private string battext6 = " Vampire Lord\n\n It is strongly likely\n than drink your blood\n i'm getting your blood !!";

	private string battext7 = " Hero\n\n Wicked monster! Take my sword!";

	private string ghosttext1 = " Hero\n\n Oh, damn it! kingdom was destroyed \n during my absence!";

	private string ghosttext2 = " Nightmare\n\n ...";

	private string ghosttext3 = " Hero\n\n Monster! can not forgive!";

	private string ghosttext4 = " Nightmare\n\n Humans someday die\n You are also human.\n finally you will die.";

	private string ghosttext5 = " Hero\n\n What are you saying?";

	private string ghosttext6 = " Nightmare\n\n It is karma.\n You kill a lot of monsters\n and he went up to the digit.";

	private string ghosttext7 = " Nightmare\n\n Now , I'll jugde you.\n take your karma!";

	private string ghosttext8 = " Hero\n\n I don't know what you saying! die!";

	/// <summary>
	/// Cached line lengths, compared with n in Update to detect that a line is fully shown.
	/// </summary>
	private int slimetext1size;

	private int slimetext2size;

	private int slimetext3size;

	private int slimetext4size;

	private int slimetext5size;

	private int slimetext6size;

	private int battext1size;

	private int battext2size;

	private int battext3size;

	private int battext4size;

	private int battext5size;

	private int battext6size;

	private int battext7size;

	private int ghosttext1size;

	private int ghosttext2size;

	private int ghosttext3size;

	private int ghosttext4size;

	private int ghosttext5size;

	private int ghosttext6size;

	private int ghosttext7size;

	private int ghosttext8size;

	/// <summary>
	/// Seconds accumulated since the last character was revealed.
	/// </summary>
	private float gametime;

	/// <summary>
	/// Characters revealed so far in the current line; pushed one past the line length once the
	/// skip prefab spawns, so that step runs only once.
	/// </summary>
	private int n;

	/// <summary>
	/// Current line of the monster's script, starting at 1; OnMouseDown advances it.
	/// </summary>
	public int textnum = 1;

	private int datan;

	/// <summary>
	/// Script selector read in Start; for any value other than 0, 1 or 2, textc stays null and
	/// Update shows nothing.
	/// </summary>
	private int monster;

	/// <summary>
	/// Characters of the line being typed; OnMouseDown replaces it with each new line.
	/// </summary>
	public char[] textc;

	// Use this for initialization
	void Start () {
		
		textmesh = this.gameObject.GetComponent<TextMesh> ();

		boxcollider = this.gameObject.GetComponent<BoxCollider2D> ();

		// The monster value is stored per save slot, keyed by the slot number read here.
		datan = PlayerPrefs.GetInt ("datanumber");

		monster = PlayerPrefs.GetInt ("monster_"+datan);

		if (monster == 0) {

			textc = slimetext1.ToCharArray ();

		}

		else if (monster == 1) {

			textc = battext1.ToCharArray ();
		}

		else if (monster == 2) {

			textc = ghosttext1.ToCharArray ();
		}

		//slime
		slimetext1size = slimetext1.Length;
		slimetext2size = slimetext2.Length;
		slimetext3size = slimetext3.Length;
		slimetext4size = slimetext4.Length;
		slimetext5size = slimetext5.Length;
		slimetext6size = slimetext6.Length;
		//bat
		battext1size = battext1.Length;
		battext2size = battext2.Length;
		battext3size = battext3.Length;
		battext4size = battext4.Length;
		battext5size = battext5.Length;
		battext6size = battext6.Length;
		battext7size = battext7.Length;
		//ghost
		ghosttext1size = ghosttext1.Length;
		ghosttext2size = ghosttext2.Length;
		ghosttext3size = ghosttext3.Length;
		ghosttext4size = ghosttext4.Length;
		ghosttext5size = ghosttext5.Length;
		ghosttext6size = ghosttext6.Length;
		ghosttext7size = ghosttext7.Length;
		ghosttext8size = ghosttext8.Length;

	
	}
	
	// Update is called once per frame
	void Update () {

		// Both tag lookups run every frame; the _skip field found here is what OnMouseDown later
		// destroys, and story is what the final click destroys.
		story = GameObject.FindWithTag("herostory");

		_skip = GameObject.FindWithTag("skip"); 

		// Time keeps accumulating after a line is finished, but is reset at each revealed
		// character.
		gametime += Time.deltaTime;

		//slime start
		if (monster == 0) {

			if (textnum == 1) {

				if (n < slimetext1size) {

					// A character is revealed only after more than 0.05 s has built up, and never
					// more than one per frame; a 40-character line therefore takes at least 2
					// seconds.
					if (gametime > 0.05f) {
						texts = string.Empty;

						// Copies characters 0 through n, so with n starting at 0 the first tick
						// shows one character and each later tick one more.
						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;

						gametime = 0;
					}
				} 

				else if(n == slimetext1size){

					// Loads the prefab into a local that hides the _skip field; the spawned copy
					// is reached only through the "skip" tag lookup at the top of Update.
					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					// Setting isTrigger marks the line as finished and lets OnMouseDown advance.
					boxcollider.isTrigger = true;

					// n becomes length + 1, so neither branch matches again until OnMouseDown
					// resets n to 0.
					n++;
				}
			}

			else if (textnum == 2) {

				// Lines after the first clear texts after assigning it rather than before; either
				// way the rebuild starts from an empty string.
				if (n < slimetext2size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == slimetext2size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 3) {

				if (n < slimetext3size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == slimetext3size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 4) {

				if (n < slimetext4size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == slimetext4size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 5) {

				if (n < slimetext5size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == slimetext5size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 6) {

				if (n < slimetext6size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == slimetext6size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}
		}

		//bat start
		else if(monster == 1){

			// Bat script: the same typing and skip steps as the slime branch, over seven lines.
			if (textnum == 1) {

				if (n < battext1size) {

					if (gametime > 0.05f) {
						texts = string.Empty;

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;

						gametime = 0;
					}
				} 

				else if(n == battext1size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 2) {

				// Each line's own cached length is used here, since textc now holds the line that
				// OnMouseDown loaded.
				if (n < battext2size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == battext2size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 3) {

				if (n < battext3size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == battext3size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 4) {

				if (n < battext4size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == battext4size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 5) {

				if (n < battext5size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == battext5size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 6) {

				if (n < battext6size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == battext6size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 7) {

				if (n < battext7size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == battext7size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}
		}
		//ghost start
		else if(monster == 2){

			// Ghost script: the same steps over eight lines.
			if (textnum == 1) {

				if (n < ghosttext1size) {

					if (gametime > 0.05f) {
						texts = string.Empty;

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;

						gametime = 0;
					}
				} 

				else if(n == ghosttext1size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 2) {

				if (n < ghosttext2size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == ghosttext2size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 3) {

				if (n < ghosttext3size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == ghosttext3size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 4) {

				if (n < ghosttext4size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == ghosttext4size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 5) {

				if (n < ghosttext5size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == ghosttext5size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 6) {

				if (n < ghosttext6size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == ghosttext6size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}

			else if (textnum == 7) {

				if (n < ghosttext7size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == ghosttext7size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}
			else if (textnum == 8) {

				if (n < ghosttext8size) {

					if (gametime > 0.05f) {

						for (int i = 0; i <= n; i++) {

							texts += textc [i];
						}

						n++;

						textmesh.text = texts;
						texts = string.Empty;
						gametime = 0;
					}
				}

				else if(n == ghosttext8size){

					GameObject _skip = Resources.Load ("Prefabs/UI/storyskip") as GameObject;


					Instantiate (_skip, new Vector3 (2.45f, -5.3f, -5), Quaternion.identity);

					boxcollider.isTrigger = true;

					n++;
				}
			}
		}
	
	}

	/// <summary>
	/// Advances the dialogue on click; clicks before the current line finishes do nothing because
	/// isTrigger is still false.
	/// </summary>
	void OnMouseDown() {

		if (boxcollider.isTrigger) {

			// Removes the skip object found by tag in the last Update before the next line starts
			// typing.
			Destroy (_skip);
		
			if (textnum == 1) {

				textnum = 2;
				// Resetting n and texts restarts typing for the new line on the next Update.
				n = 0;
				texts = string.Empty;

				if (monster == 0) {

					textc = slimetext2.ToCharArray ();

				} else if (monster == 1) {

					textc = battext2.ToCharArray ();

				} else if (monster == 2) {

					textc = ghosttext2.ToCharArray ();

				}

				// Clearing the flag blocks further clicks until Update finishes the new line and
				// sets it again.
				boxcollider.isTrigger = false;
			} 

			else if (textnum == 2) {

				textnum = 3;
				n = 0;
				texts = string.Empty;

				if (monster == 0) {

					textc = slimetext3.ToCharArray ();

				} else if (monster == 1) {

					textc = battext3.ToCharArray ();

				} else if (monster == 2) {

					textc = ghosttext3.ToCharArray ();

				}

				boxcollider.isTrigger = false;
			} 

			else if (textnum == 3) {

				textnum = 4;
				n = 0;
				texts = string.Empty;

				if (monster == 0) {

					textc = slimetext4.ToCharArray ();

				} else if (monster == 1) {

					textc = battext4.ToCharArray ();

				} else if (monster == 2) {

					textc = ghosttext4.ToCharArray ();

				}

				boxcollider.isTrigger = false;
			} 

			else if (textnum == 4) {

				textnum = 5;
				n = 0;
				texts = string.Empty;

				if (monster == 0) {

					textc = slimetext5.ToCharArray ();

				} else if (monster == 1) {

					textc = battext5.ToCharArray ();

				} else if (monster == 2) {

					textc = ghosttext5.ToCharArray ();

				}

				boxcollider.isTrigger = false;
			} 

			else if (textnum == 5) {

				textnum = 6;
				n = 0;
				texts = string.Empty;

				if (monster == 0) {

					textc = slimetext6.ToCharArray ();

				} else if (monster == 1) {

					textc = battext6.ToCharArray ();

				} else if (monster == 2) {

					textc = ghosttext6.ToCharArray ();

				}

				boxcollider.isTrigger = false;
			} 

			else if (textnum == 6) {

				if (monster == 0) {
					
					// Ends the story by writing herostop 0 and herostat 1 and destroying the
					// object found by the herostory tag lookup.
					PlayerPrefs.SetInt ("herostop", 0);

					PlayerPrefs.SetInt ("herostat", 1);

					Destroy (story);
				} 

				else {

					textnum = 7;
					n = 0;
					texts = string.Empty;

					if (monster == 1) {

						textc = battext7.ToCharArray ();

					} else if (monster == 2) {

						textc = ghosttext7.ToCharArray ();

					}

					boxcollider.isTrigger = false;

				}
			} 
			else if (textnum == 7) {
				
				if (monster == 2) {

					textnum = 8;
					n = 0;
					texts = string.Empty;

					textc = ghosttext8.ToCharArray ();
					
					boxcollider.isTrigger = false;

				} else {

					PlayerPrefs.SetInt ("herostop", 0);

					PlayerPrefs.SetInt ("herostat", 1);

					Destroy (story);

				}
			}
			else if (textnum == 8) {
				
				PlayerPrefs.SetInt ("herostop", 0);

				PlayerPrefs.SetInt ("herostat", 1);

				Destroy (story);
			}
		}
	}
}
