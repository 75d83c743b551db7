/*
 * Stage-clear banner that grows from zero scale to full size and, on the first frame after 3.8
 * seconds, decides where play goes next. It sets "resultbutton" to 1, then for stages 1 to 10
 * reads one skill flag per stage for the current slot. A 0 spawns the skillget prefab under the
 * object tagged balloon and stays in this scene. A 1 loads the evolution scene when the stage is
 * one ahead of the evolution count, and the result scene otherwise. Stage 11 loads the ending, and
 * the banner destroys itself in every case.
 */
using UnityEngine;

public class uistageclear : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	public GameObject _balloon;
	
	/// <summary>
	/// s is the scale, starting at 0; a also starts at 0, so its first decrease already makes it
	/// negative.
	/// </summary>
	float s, a;
	float gametime;
	
	/// <summary>
	/// Each flag key is a skill name followed by the slot number; the branches act only on 0 and 1,
	/// so any other stored value leaves the scene unchanged apart from the banner being destroyed.
	/// </summary>
	int regenerationbool;
	int fireballbool;
	int scarbool;
	int tornadobool;
	int poisonbool;
	int armbuffbool;
	int smashbool;
	int dmgbuffbool;
	int spbuffbool;
	int blizzardbool;
	int expbuffbool;
	int allbuffbool;
	int tripleattackbool;
	int stunbool;
	int lightningbool;
	int earthquakebool;
	int healbool;
	int revivalbool;
	int avoidbool;
	int stackbool;
	int datan;
	
	int stage;
	int evolution;
	public GameObject skillget;


	
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		stage = PlayerPrefs.GetInt ("stage_" +datan);
		evolution = PlayerPrefs.GetInt ("evolution_" +datan);
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		transform.localScale = new Vector2 (s, s);
		skillget = Resources.Load ("Prefabs/UI/skillget")as GameObject;
		_balloon = GameObject.FindWithTag ("balloon");
	}
	
	void Update () {
		gametime += Time.deltaTime;
		
		// Grows 0.02 per frame, about 50 frames to full size, so the speed depends on frame rate.
		if (s < 1) {
			s += 0.02f;
		}
		
		if (gametime > 3.8f) {
			a -= 0.05f;
			// Runs on the first frame past 3.8 seconds; the Destroy at the end keeps it from
			// running twice.
			if (a < 0) {
				PlayerPrefs.SetInt ("resultbutton",1);
				// Example: in slot 2 at stage 3 the key read is "10_armbuff2"; a 1 with evolution
				// 2 gives 3 == 2 + 1 and loads 7_evolution, while evolution 1 loads 8_result.
				if (stage == 1)
				{
					regenerationbool = PlayerPrefs.GetInt ("5_regeneration" +datan);
					if( regenerationbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						// Parents the clone to the object tagged balloon found in Start, so such
						// an object must exist when this starts.
						clone.transform.parent = _balloon.transform;
						
					}
					else if( regenerationbool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 2)
				{
					tornadobool = PlayerPrefs.GetInt ("8_tornado" +datan);
					if( tornadobool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( tornadobool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 3)
				{
					armbuffbool = PlayerPrefs.GetInt ("10_armbuff" +datan);
					if( armbuffbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( armbuffbool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 4)
				{
					dmgbuffbool = PlayerPrefs.GetInt ("12_dmgbuff" +datan);
					if( dmgbuffbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( dmgbuffbool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 5)
				{
					blizzardbool = PlayerPrefs.GetInt ("14_blizzard" +datan);
					if( blizzardbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( blizzardbool == 1 )
					{
						
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 6)
				{
					allbuffbool = PlayerPrefs.GetInt ("16_allbuff" +datan);
					if( allbuffbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( allbuffbool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 7)
				{
					stunbool = PlayerPrefs.GetInt ("18_stun" +datan);
					if( stunbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( stunbool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 8)
				{
					earthquakebool = PlayerPrefs.GetInt ("20_earthquake" +datan);
					if( earthquakebool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( earthquakebool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 9)
				{
					revivalbool = PlayerPrefs.GetInt ("22_revival" +datan);
					if( revivalbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( revivalbool == 1 )
					{
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							Application.LoadLevel ("8_result");
						}
					}
				}
				else if (stage == 10)
				{
					stackbool = PlayerPrefs.GetInt ("24_stack" +datan);
					if( stackbool == 0 )
					{
						GameObject clone;
						clone = Instantiate(skillget , new Vector3(0, 0, -4), Quaternion.identity)as GameObject;
						clone.transform.parent = _balloon.transform;
						
					}
					else if( stackbool == 1 )
					{	
						// At stage 10 without an evolution due, stage 11 is saved and play returns
						// to 6_ingame instead of the result scene.
						if ( stage == evolution+1 )
						{
							Application.LoadLevel ("7_evolution");
						}
						else
						{
							PlayerPrefs.SetInt ("stage_" +datan, 11);
							Application.LoadLevel ("6_ingame");
						}
					}
				}
				else if (stage == 11)
				{
					// Stage 11 goes to the ending with no skill check.
					Application.LoadLevel ("9_ending");
				}
				// Reached for every stage, including 0 or above 11, where no scene is loaded.
				Destroy (this.gameObject);
			}
		}
		// Applied every frame so the scale follows s, also on the frame the banner is destroyed.
		transform.localScale = new Vector2 (s, s);
	}
}
