/*
 * Types two messages one character at a time into a TextMesh. First comes the line saying the
 * monster is evolving; from 5.4 seconds after Start comes the line saying what it evolved into.
 * Both names are picked from the saved monster type and evolution count of the slot in
 * "datanumber". When the second message is fully shown, it spawns the storyskip prefab and makes
 * the collider a trigger. OnMouseDown treats that trigger flag as permission to save the next
 * evolution and stage and change scene.
 */
using UnityEngine;

public class ecolutiontext : MonoBehaviour {
	TextMesh textmesh;
	BoxCollider2D boxcollider;
	
	string monsternamebefore;
	string monsternameafter;
	string monstertext1;
	string monstertext2;

	int monstertext1size;
	int monstertext2size;
	
	/// <summary>
	/// Characters of the message being typed; Update indexes into it, and the switch at 5.4 seconds
	/// replaces it with the second message.
	/// </summary>
	public char [] textc;
	
	
	int datan;
	int evolution;
	int monster;
	int stage;

	/// <summary>
	/// gametime counts from Start and drives the message switch; texttime counts since the last
	/// character was added; textnum is 0 for the first message and 1 for the second; n is how many
	/// characters are shown; textswitch lets the switch happen once.
	/// </summary>
	float gametime;
	float texttime;
	bool textswitch = true;
	int textnum;
	int n;

	string texts = string.Empty;
	
	public GameObject skip;
	
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		monster = PlayerPrefs.GetInt ("monster_" +datan);
		evolution = PlayerPrefs.GetInt ("evolution_" +datan);
		stage = PlayerPrefs.GetInt ("stage_" +datan);
		textmesh = gameObject.GetComponent<TextMesh> ();
		boxcollider = gameObject.GetComponent<BoxCollider2D>();
		// Replaces any inspector value with the loaded prefab.
		skip = Resources.Load("Prefabs/UI/storyskip")as GameObject;
		
		// Only monster 0 to 2 with evolution 0 to 9 set names; otherwise both names stay null and
		// concatenate as empty text, giving for example "What the..!?  \n is evolving!!".
		if (monster == 0) {
			if (evolution == 0) {
				monsternamebefore = "Cub slime";
				monsternameafter = "Small slime";
			} else if (evolution == 1) {
				monsternamebefore = "Small slime";
				monsternameafter = "Slime";
			} else if (evolution == 2) {
				monsternamebefore = "Slime";
				monsternameafter = "Poison slime";
			} else if (evolution == 3) {
				monsternamebefore = "Poison slime";
				monsternameafter = "Swamp slime";
			} else if (evolution == 4) {
				monsternamebefore = "Swamp slime";
				monsternameafter = "Blue slime";
			} else if (evolution == 5) {
				monsternamebefore = "Blue slime";
				monsternameafter = "Wild slime";
			} else if (evolution == 6) {
				monsternamebefore = "Wild slime";
				monsternameafter = "Slime Warrior";
			} else if (evolution == 7) {
				monsternamebefore = "Slime Warrior";
				monsternameafter = "Slime Knight";
			} else if (evolution == 8) {
				monsternamebefore = "Slime Knight";
				monsternameafter = "Slime Hero";
			} else if (evolution == 9) {
				monsternamebefore = "Slime Hero";
				monsternameafter = "King Slime";
			}
		} else if (monster == 1) {
			if (evolution == 0) {
				monsternamebefore = "baby bat";
				monsternameafter = "Small bat";
			} else if (evolution == 1) {
				monsternamebefore = "Small bat";
				monsternameafter = "Bat";
			} else if (evolution == 2) {
				monsternamebefore = "Bat";
				monsternameafter = "Poison bat";
			} else if (evolution == 3) {
				monsternamebefore = "Poison bat";
				monsternameafter = "Swamp bat";
			} else if (evolution == 4) {
				monsternamebefore = "Swamp bat";
				monsternameafter = "Wind bat";
			} else if (evolution == 5) {
				monsternamebefore = "Wind bat";
				monsternameafter = "Blood bat";
			} else if (evolution == 6) {
				monsternamebefore = "Blood bat";
				monsternameafter = "Vampir";
			} else if (evolution == 7) {
				monsternamebefore = "Vampir";
				monsternameafter = "Vampire";
			} else if (evolution == 8) {
				monsternamebefore = "Vampire";
				monsternameafter = "Vampire Count";
			} else if (evolution == 9) {
				monsternamebefore = "VampireCount";
				monsternameafter = "Vampire Lord";
			}
		} else if (monster == 2) {
			if (evolution == 0) {
				monsternamebefore = "Tiny ghost";
				monsternameafter = "Little ghost";
			} else if (evolution == 1) {
				monsternamebefore = "Little ghost";
				monsternameafter = " ghost";
			} else if (evolution == 2) {
				monsternamebefore = " ghost";
				monsternameafter = "Poison ghost";
			} else if (evolution == 3) {
				monsternamebefore = "Poison ghost";
				monsternameafter = "Swamp ghost";
			} else if (evolution == 4) {
				monsternamebefore = "Swamp ghost";
				monsternameafter = "Specter";
			} else if (evolution == 5) {
				monsternamebefore = "Specter";
				monsternameafter = "Banshee";
			} else if (evolution == 6) {
				monsternamebefore = "Banshee";
				monsternameafter = "Phantom";
			} else if (evolution == 7) {
				monsternamebefore = "Phantom";
				monsternameafter = "Phantom Mage";
			} else if (evolution == 8) {
				monsternamebefore = "Phantom Mage";
				monsternameafter = "Ripper";
			} else if (evolution == 9) {
				monsternamebefore = "Ripper";
				monsternameafter = "Nightmare";
			}
		}

		monstertext1 = "What the..!?  \n" + monsternamebefore + " is evolving!!";
		monstertext2 = "Your " + monsternamebefore + "\nevolved into " + monsternameafter;

		monstertext1size = monstertext1.Length;
		monstertext2size = monstertext2.Length;
		
		textc = monstertext1.ToCharArray ();
	}
	
	void Update () {
		gametime += Time.deltaTime;
		texttime += Time.deltaTime;
		

		// Once 0.05 seconds have passed since the last step, rebuilds the text from textc[0]
		// through textc[n]; with n at 3 that is four characters, after which n becomes 4. At most
		// one character is added per frame.
		if (textnum == 0) {
			if (n < monstertext1size) {
				if (texttime > 0.05f) {
					texts = string.Empty;
					for (int a = 0; n >= a; a++){
						texts += textc[a];
					}
					n++;
					textmesh.text = texts;
					texttime = 0;
				}
			}else if(n == monstertext1size){
				n++;
			}
		} else if (textnum == 1) {
			if (n < monstertext2size) {
				if (texttime > 0.05f) {
					texts = string.Empty;
					for (int b = 0; n >= b; b++){
						texts += textc[b];
					}
					n++;
					textmesh.text = texts;
					texttime = 0;
				}
			}else if(n == monstertext2size){
				Instantiate(skip , new Vector3 (2.53f, -4.82f, -5f), Quaternion.identity);
				boxcollider.isTrigger = true;
				n ++;
			}
		}
		// At 5.4 seconds the second message starts from its first character, whether or not the
		// first one finished typing.
		if (gametime > 5.4 && textswitch) {
			textswitch = false;
			n = 0;
			texts = string.Empty;
			textc = monstertext2.ToCharArray ();
			textnum ++;
		}
	}

	/// <summary>
	/// Ignored until the trigger flag is set at the end of the second message. Then evolution and
	/// stage each go up by one and stage is written to both the stage and maxstage keys. Reaching
	/// stage 11 (from 10) loads 6_ingame; any other stage loads 8_result.
	/// </summary>
	void OnMouseDown(){
		if (boxcollider.isTrigger) {
			evolution ++;
			PlayerPrefs.SetInt ("evolution_" +datan, evolution);
			stage ++;
			PlayerPrefs.SetInt ("stage_" +datan, stage);
			PlayerPrefs.SetInt("maxstage_" +datan, stage);
			if (stage != 11) {
				Application.LoadLevel ("8_result");
			} else {
				Application.LoadLevel ("6_ingame");
				
			}
		}
		
	}
}
