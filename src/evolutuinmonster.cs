/*
 * Plays the evolution flicker. From the saved monster type and evolution count of the current
 * slot, it picks a before sprite and an after sprite from the inspector-assigned sets. Update then
 * alternates them on a timer measured from Start, with swaps lasting 0.5 seconds at first and
 * shortening to 0.2 seconds. Between 5.4 and 5.6 seconds it shows the after sprite, sets the
 * colour to opaque white and spawns the evolsound prefab once. After 5.6 seconds no branch
 * matches, so the after sprite stays.
 */
using UnityEngine;

public class evolutuinmonster : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	/// <summary>
	/// Each set holds forms 0 to 10; for evolution n, form n is used as the before sprite and form
	/// n+1 as the after sprite.
	/// </summary>
	public Sprite _slime_0;
	public Sprite _slime_1;
	public Sprite _slime_2;
	public Sprite _slime_3;
	public Sprite _slime_4;
	public Sprite _slime_5;
	public Sprite _slime_6;
	public Sprite _slime_7;
	public Sprite _slime_8;
	public Sprite _slime_9;
	public Sprite _slime_10;
	
	public Sprite _bat_0;
	public Sprite _bat_1;
	public Sprite _bat_2;
	public Sprite _bat_3;
	public Sprite _bat_4;
	public Sprite _bat_5;
	public Sprite _bat_6;
	public Sprite _bat_7;
	public Sprite _bat_8;
	public Sprite _bat_9;
	public Sprite _bat_10;
	
	public Sprite _ghost_0;
	public Sprite _ghost_1;
	public Sprite _ghost_2;
	public Sprite _ghost_3;
	public Sprite _ghost_4;
	public Sprite _ghost_5;
	public Sprite _ghost_6;
	public Sprite _ghost_7;
	public Sprite _ghost_8;
	public Sprite _ghost_9;
	public Sprite _ghost_10;
	
	int datan;
	int evolution;
	int monster;


	/// <summary>
	/// one is the form before evolving, two the form after.
	/// </summary>
	Sprite one;
	Sprite two;
	
	float gametime;
	
	public GameObject evolsound;
	
	/// <summary>
	/// Keeps the sound to a single spawn, since the 5.4 to 5.6 second window spans several frames.
	/// </summary>
	bool soundbool = true;

	void Start () {
		gametime = 0;
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		datan = PlayerPrefs.GetInt ("datanumber");
		monster = PlayerPrefs.GetInt ("monster_" +datan);
		evolution = PlayerPrefs.GetInt ("evolution_" +datan);
		
		// Replaces any inspector value with the loaded prefab.
		evolsound = Resources.Load("Prefabs/effect/evolsound")as GameObject;
		
		
		// Any monster other than 0 to 2, or an evolution outside 0 to 9, leaves one and two null,
		// so the renderer shows no sprite.
		if (monster == 0) {
			if (evolution == 0) {
				one = _slime_0;
				two = _slime_1;
			} else if (evolution == 1) {
				one = _slime_1;
				two = _slime_2;
			} else if (evolution == 2) {
				one = _slime_2;
				two = _slime_3;
			} else if (evolution == 3) {
				one = _slime_3;
				two = _slime_4;
			}else if (evolution == 4) {
				one = _slime_4;
				two = _slime_5;
			}else if (evolution == 5) {
				one = _slime_5;
				two = _slime_6;
			}else if (evolution == 6) {
				one = _slime_6;
				two = _slime_7;
			}else if (evolution == 7) {
				one = _slime_7;
				two = _slime_8;
			}else if (evolution == 8) {
				one = _slime_8;
				two = _slime_9;
			}else if (evolution == 9) {
				one = _slime_9;
				two = _slime_10;
			}
		} else if (monster == 1) {
			if (evolution == 0) {
				one = _bat_0;
				two = _bat_1;
			} else if (evolution == 1) {
				one = _bat_1;
				two = _bat_2;
			} else if (evolution == 2) {
				one = _bat_2;
				two = _bat_3;
			} else if (evolution == 3) {
				one = _bat_3;
				two = _bat_4;
			}else if (evolution == 4) {
				one = _bat_4;
				two = _bat_5;
			}else if (evolution == 5) {
				one = _bat_5;
				two = _bat_6;
			}else if (evolution == 6) {
				one = _bat_6;
				two = _bat_7;
			}else if (evolution == 7) {
				one = _bat_7;
				two = _bat_8;
			}else if (evolution == 8) {
				one = _bat_8;
				two = _bat_9;
			}else if (evolution == 9) {
				one = _bat_9;
				two = _bat_10;
			}
		} else if (monster == 2) {
			if (evolution == 0) {
				one = _ghost_0;
				two = _ghost_1;
			} else if (evolution == 1) {
				one = _ghost_1;
				two = _ghost_2;
			} else if (evolution == 2) {
				one = _ghost_2;
				two = _ghost_3;
			} else if (evolution == 3) {
				one = _ghost_3;
				two = _ghost_4;
			}else if (evolution == 4) {
				one = _ghost_4;
				two = _ghost_5;
			}else if (evolution == 5) {
				one = _ghost_5;
				two = _ghost_6;
			}else if (evolution == 6) {
				one = _ghost_6;
				two = _ghost_7;
			}else if (evolution == 7) {
				one = _ghost_7;
				two = _ghost_8;
			}else if (evolution == 8) {
				one = _ghost_8;
				two = _ghost_9;
			}else if (evolution == 9) {
				one = _ghost_9;
				two = _ghost_10;
			}
		}
	}
	void Update () {
		gametime += Time.deltaTime;
		// The first bound not yet reached picks the sprite; at 3.45 seconds the tests below 3.3
		// fail and the one below 3.6 holds, so two is shown.
		if (gametime < 1.5) {
			spriteRenderer.sprite = one;
		} else if (gametime < 2f) {
			spriteRenderer.sprite = two;
		} else if (gametime < 2.5) {
			spriteRenderer.sprite = one;
		} else if (gametime < 3f) {
			spriteRenderer.sprite = two;
		} else if (gametime < 3.3) {
			spriteRenderer.sprite = one;
		} else if (gametime < 3.6) {
			spriteRenderer.sprite = two;
		} else if (gametime < 3.9) {
			spriteRenderer.sprite = one;
		} else if (gametime < 4.2) {
			spriteRenderer.sprite = two;
		} else if (gametime < 4.5) {
			spriteRenderer.sprite = one;
		} else if (gametime < 4.8) {
			spriteRenderer.sprite = two;
		} else if (gametime < 5f) {
			spriteRenderer.sprite = one;
		} else if (gametime < 5.2) {
			spriteRenderer.sprite = two;
		} else if (gametime < 5.4) {
			spriteRenderer.sprite = one;
		} else if (gametime < 5.6) {
			if(soundbool){
				Instantiate(evolsound , new Vector3(0, 0, -3), Quaternion.identity);
				soundbool = false;
			}
			spriteRenderer.sprite = two;
			spriteRenderer.color = new Color (1,1,1,1);
		}
	}
}
