/*
 * Runs one tile of a skill-equip screen, acting as one of three slots ("2_skill1" to "4_skill3")
 * or one of twenty skill buttons ("5_regeneration" to "24_stack") depending on its GameObject
 * name. All shared state is in PlayerPrefs keys suffixed with the number read from "datanumber",
 * so tiles see each other's writes when they next read. Start loads unlock flags, Update re-reads
 * the three slots each frame to choose icons, OnMouseDown picks a description, and OnMouseUp
 * empties a slot or places the released skill. A button's BoxCollider2D.isTrigger serves as its
 * "can be picked now" flag.
 */
using UnityEngine;

/// <summary>
/// Slot ids run 2 to 21 and equal a button's name prefix minus 3, so 5_regeneration is 2 and
/// 24_stack is 21. Slot value 1 marks a free slot. Value 0, which PlayerPrefs returns for an unset
/// key, also shows the empty icon but placement does not treat it as free.
/// </summary>
public class skillselect : MonoBehaviour {
	/// <summary>
	/// Both components are looked up once in Start, and every tile needs both, because Update and
	/// the mouse handlers use them without checks.
	/// </summary>
	SpriteRenderer spriteRenderer;
	BoxCollider2D Boxcollider;
	/// <summary>
	/// World-space point of the last mouse release; the z value from ScreenToWorldPoint is dropped
	/// when it is stored as a Vector2.
	/// </summary>
	public Vector2 mousexy;

	//스킬아이콘 갈아주기
	public Sprite _skillout;
	/// <summary>
	/// _lock marks a button whose unlock flag is 0, while _skillout above marks an unlocked skill
	/// that already sits in a slot.
	/// </summary>
	public Sprite _lock;
	/// <summary>
	/// Shown by a slot tile holding either 0 or 1.
	/// </summary>
	public Sprite _skillnull;
	/// <summary>
	/// The skill sprites from here down are in slot-id order, _regeneration for id 2 through _stack
	/// for id 21, and Update uses the same sprite on a slot holding that id and on the matching
	/// button.
	/// </summary>
	public Sprite _regeneration;
	public Sprite _fireball;
	public Sprite _scar;
	public Sprite _tornado;
	public Sprite _poison;
	public Sprite _armbuff;
	public Sprite _smash;
	public Sprite _dmgbuff;
	public Sprite _spbuff;
	public Sprite _blizzard;
	public Sprite _expbuff;
	public Sprite _allbuff;
	public Sprite _tripleattack;
	public Sprite _stun;
	public Sprite _lightning;
	public Sprite _earthquake;
	public Sprite _heal;
	public Sprite _revival;
	public Sprite _avoid;
	public Sprite _stack;

	/// <summary>
	/// Read once in Start and appended to every save key except "skilltextnum", so each value keeps
	/// its own unlocks and slot choices.
	/// </summary>
	int datan;
	/// <summary>
	/// Cached copies of the three slots, refreshed every Update; the placement step in OnMouseUp
	/// and slotfor decide from these copies rather than from fresh reads.
	/// </summary>
	public int skill0number;
	public int skill1number;
	public int skill2number;

	/// <summary>
	/// Unlock flags loaded once in Start, where 1 counts as unlocked; a missing key reads as 0 and
	/// so as locked. Each tile only consults the flag that matches its own name, and later changes
	/// to the keys are not seen until the tile starts again.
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

	/// <summary>
	/// Per instance this only ever holds 1 or the button's own id, because each branch of OnMouseUp
	/// assigns just one id. While it is 1, placement writes nothing: if any slot holds 1 the first
	/// test matches, otherwise none of the free-slot branches does.
	/// </summary>
	int skilltransnum = 1;

	/// <summary>
	/// Centre of the release box, taken from localPosition in Start and compared against the
	/// world-space mouse point in OnMouseUp.
	/// </summary>
	float skillboxx;
	float skillboxy;

	// Use this for initialization
	void Start () {
		// datan has to be read before anything else, since every key built below includes it.
		datan = PlayerPrefs.GetInt ("datanumber");

		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		Boxcollider = gameObject.GetComponent<BoxCollider2D> ();

		// Captured only once, so moving the tile afterwards leaves the release box at its starting
		// position.
		skillboxx = transform.localPosition.x;
		skillboxy = transform.localPosition.y;

		// Each key is the button name followed by datan, so "6_fireball" with datan 2 reads the
		// key "6_fireball2". All twenty flags are loaded on every tile, slot tiles included.
		regenerationbool = PlayerPrefs.GetInt ("5_regeneration" + datan);
		fireballbool = PlayerPrefs.GetInt ("6_fireball" + datan);
		scarbool = PlayerPrefs.GetInt ("7_scar" + datan);
		tornadobool = PlayerPrefs.GetInt ("8_tornado" + datan);
		poisonbool = PlayerPrefs.GetInt ("9_poison" + datan);
		armbuffbool = PlayerPrefs.GetInt ("10_armbuff" + datan);
		smashbool = PlayerPrefs.GetInt ("11_smash" + datan);
		dmgbuffbool = PlayerPrefs.GetInt ("12_dmgbuff" + datan);
		spbuffbool = PlayerPrefs.GetInt ("13_spbuff" + datan);
		blizzardbool = PlayerPrefs.GetInt ("14_blizzard" + datan);
		expbuffbool = PlayerPrefs.GetInt ("15_expbuff" + datan);
		allbuffbool = PlayerPrefs.GetInt ("16_allbuff" + datan);
		tripleattackbool = PlayerPrefs.GetInt ("17_tripleattack" + datan);
		stunbool = PlayerPrefs.GetInt ("18_stun" + datan);
		lightningbool = PlayerPrefs.GetInt ("19_lightning" + datan);
		earthquakebool = PlayerPrefs.GetInt ("20_earthquake" + datan);
		healbool = PlayerPrefs.GetInt ("21_heal" + datan);
		revivalbool = PlayerPrefs.GetInt ("22_revival" + datan);
		avoidbool = PlayerPrefs.GetInt ("23_avoid" + datan);
		stackbool = PlayerPrefs.GetInt ("24_stack" + datan);

		// An unlocked button becomes pickable straight away; locked buttons and the slot tiles
		// match no branch that changes anything here.
		if (transform.name == "5_regeneration") {
			if (regenerationbool == 1) { Boxcollider.isTrigger = true; }
		} else if (transform.name == "6_fireball") {
			if (fireballbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "7_scar") {
			if (scarbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "8_tornado") {
			if (tornadobool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "9_poison") {
			if (poisonbool == 1) {Boxcollider.isTrigger = true;} 
		} else if (transform.name == "10_armbuff") {
			if (armbuffbool == 1) {Boxcollider.isTrigger = true;} 
		} else if (transform.name == "11_smash") {
			if (smashbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "12_dmgbuff") {
			if (dmgbuffbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "13_spbuff") {
			if (spbuffbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "14_blizzard") {
			if (blizzardbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "15_expbuff") {
			if (expbuffbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "16_allbuff") {
			if (allbuffbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "17_tripleattack") {
			if (tripleattackbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "18_stun") {
			if (stunbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "19_lightning") {
			if (lightningbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "20_earthquake") {
			if (earthquakebool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "21_heal") {
			if (healbool == 1) {Boxcollider.isTrigger = true;}
		} else if (transform.name == "22_revival") {
			if (revivalbool == 1) { Boxcollider.isTrigger = true; } 
		} else if (transform.name == "23_avoid") {
			if (avoidbool == 1) { Boxcollider.isTrigger = true; } 
		} else if (transform.name == "24_stack") {
			if (stackbool == 1) { Boxcollider.isTrigger = true; }
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame, so a slot change written by any tile reaches this one on its next
		// Update.
		skill0number = PlayerPrefs.GetInt ("skill0number_" + datan);
		skill1number = PlayerPrefs.GetInt ("skill1number_" + datan);
		skill2number = PlayerPrefs.GetInt ("skill2number_" + datan);

		// A slot tile shows the sprite for the id it holds, with 0 and 1 both giving _skillnull;
		// any value outside 0 to 21 leaves the previous sprite in place.
		if (transform.name == "2_skill1") {
			if (skill0number == 0) { spriteRenderer.sprite = _skillnull;
			} else if (skill0number == 1) {spriteRenderer.sprite = _skillnull;
			} else if (skill0number == 2) {spriteRenderer.sprite = _regeneration;
			} else if (skill0number == 3) {spriteRenderer.sprite = _fireball;
			} else if (skill0number == 4) {spriteRenderer.sprite = _scar;
			} else if (skill0number == 5) {spriteRenderer.sprite = _tornado;
			} else if (skill0number == 6) {spriteRenderer.sprite = _poison;
			} else if (skill0number == 7) {spriteRenderer.sprite = _armbuff;
			} else if (skill0number == 8) {spriteRenderer.sprite = _smash;
			} else if (skill0number == 9) {spriteRenderer.sprite = _dmgbuff;
			} else if (skill0number == 10) {spriteRenderer.sprite = _spbuff;
			} else if (skill0number == 11) {spriteRenderer.sprite = _blizzard;
			} else if (skill0number == 12) {spriteRenderer.sprite = _expbuff;
			} else if (skill0number == 13) {spriteRenderer.sprite = _allbuff;
			} else if (skill0number == 14) {spriteRenderer.sprite = _tripleattack;
			} else if (skill0number == 15) {spriteRenderer.sprite = _stun;
			} else if (skill0number == 16) {spriteRenderer.sprite = _lightning;
			} else if (skill0number == 17) {spriteRenderer.sprite = _earthquake;
			} else if (skill0number == 18) {spriteRenderer.sprite = _heal;
			} else if (skill0number == 19) {spriteRenderer.sprite = _revival;
			} else if (skill0number == 20) {spriteRenderer.sprite = _avoid;
			} else if (skill0number == 21) {spriteRenderer.sprite = _stack;}
		} else if (transform.name == "3_skill2") {
			// Same mapping as the first slot, applied to the second slot's value.
			if (skill1number == 0) { spriteRenderer.sprite = _skillnull;
			} else if (skill1number == 1) {spriteRenderer.sprite = _skillnull;
			} else if (skill1number == 2) {spriteRenderer.sprite = _regeneration;
			} else if (skill1number == 3) {spriteRenderer.sprite = _fireball;
			} else if (skill1number == 4) {spriteRenderer.sprite = _scar;
			} else if (skill1number == 5) {spriteRenderer.sprite = _tornado;
			} else if (skill1number == 6) {spriteRenderer.sprite = _poison;
			} else if (skill1number == 7) {spriteRenderer.sprite = _armbuff;
			} else if (skill1number == 8) {spriteRenderer.sprite = _smash;
			} else if (skill1number == 9) {spriteRenderer.sprite = _dmgbuff;
			} else if (skill1number == 10) {spriteRenderer.sprite = _spbuff;
			} else if (skill1number == 11) {spriteRenderer.sprite = _blizzard;
			} else if (skill1number == 12) {spriteRenderer.sprite = _expbuff;
			} else if (skill1number == 13) {spriteRenderer.sprite = _allbuff;
			} else if (skill1number == 14) {spriteRenderer.sprite = _tripleattack;
			} else if (skill1number == 15) {spriteRenderer.sprite = _stun;
			} else if (skill1number == 16) {spriteRenderer.sprite = _lightning;
			} else if (skill1number == 17) {spriteRenderer.sprite = _earthquake;
			} else if (skill1number == 18) {spriteRenderer.sprite = _heal;
			} else if (skill1number == 19) {spriteRenderer.sprite = _revival;
			} else if (skill1number == 20) {spriteRenderer.sprite = _avoid;
			} else if (skill1number == 21) {spriteRenderer.sprite = _stack;}
		} else if (transform.name == "4_skill3") {
			// Same mapping again for the third slot.
			if (skill2number == 0) { spriteRenderer.sprite = _skillnull;
			} else if (skill2number == 1) {spriteRenderer.sprite = _skillnull;
			} else if (skill2number == 2) {spriteRenderer.sprite = _regeneration;
			} else if (skill2number == 3) {spriteRenderer.sprite = _fireball;
			} else if (skill2number == 4) {spriteRenderer.sprite = _scar;
			} else if (skill2number == 5) {spriteRenderer.sprite = _tornado;
			} else if (skill2number == 6) {spriteRenderer.sprite = _poison;
			} else if (skill2number == 7) {spriteRenderer.sprite = _armbuff;
			} else if (skill2number == 8) {spriteRenderer.sprite = _smash;
			} else if (skill2number == 9) {spriteRenderer.sprite = _dmgbuff;
			} else if (skill2number == 10) {spriteRenderer.sprite = _spbuff;
			} else if (skill2number == 11) {spriteRenderer.sprite = _blizzard;
			} else if (skill2number == 12) {spriteRenderer.sprite = _expbuff;
			} else if (skill2number == 13) {spriteRenderer.sprite = _allbuff;
			} else if (skill2number == 14) {spriteRenderer.sprite = _tripleattack;
			} else if (skill2number == 15) {spriteRenderer.sprite = _stun;
			} else if (skill2number == 16) {spriteRenderer.sprite = _lightning;
			} else if (skill2number == 17) {spriteRenderer.sprite = _earthquake;
			} else if (skill2number == 18) {spriteRenderer.sprite = _heal;
			} else if (skill2number == 19) {spriteRenderer.sprite = _revival;
			} else if (skill2number == 20) {spriteRenderer.sprite = _avoid;
			} else if (skill2number == 21) {spriteRenderer.sprite = _stack;}
		} else if (transform.name == "5_regeneration") {
			// Each button has three states: locked shows _lock, unlocked and in no slot shows its
			// own sprite, and already slotted shows _skillout. For example, 5_regeneration with
			// flag 1 and slots 2, 1, 1 shows _skillout because slot 0 holds id 2.
			if (regenerationbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 2 && skill1number != 2 && skill2number != 2) {
				spriteRenderer.sprite = _regeneration;
				// Setting this every frame is what makes a button pickable again after its skill
				// is cleared from a slot or after a release that found no free slot.
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "6_fireball") {
			// The slotted state leaves isTrigger untouched, so once OnMouseUp clears it the button
			// stays unpickable while its id sits in any slot.
			if (fireballbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 3 && skill1number != 3 && skill2number != 3) {
				spriteRenderer.sprite = _fireball;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "7_scar") {
			if (scarbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 4 && skill1number != 4 && skill2number != 4) {
				spriteRenderer.sprite = _scar;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "8_tornado") {
			if (tornadobool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 5 && skill1number != 5 && skill2number != 5) {
				spriteRenderer.sprite = _tornado;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "9_poison") {
			if (poisonbool == 0) {spriteRenderer.sprite = _lock;
			} else if (skill0number != 6 && skill1number != 6 && skill2number != 6) {
					spriteRenderer.sprite = _poison;
					Boxcollider.isTrigger = true;
				} else {spriteRenderer.sprite = _skillout;}
		} else if (transform.name == "10_armbuff") {
			if (armbuffbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 7 && skill1number != 7 && skill2number != 7) {
				spriteRenderer.sprite = _armbuff;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "11_smash") {
			if (smashbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 8 && skill1number != 8 && skill2number != 8) {
				spriteRenderer.sprite = _smash;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "12_dmgbuff") {
			if (dmgbuffbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 9 && skill1number != 9 && skill2number != 9) {
				spriteRenderer.sprite = _dmgbuff;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "13_spbuff") {
			if (spbuffbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 10 && skill1number != 10 && skill2number != 10) {
				spriteRenderer.sprite = _spbuff;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "14_blizzard") {
			if (blizzardbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 11 && skill1number != 11 && skill2number != 11) {
				spriteRenderer.sprite = _blizzard;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "15_expbuff") {
			if (expbuffbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 12 && skill1number != 12 && skill2number != 12) {
				spriteRenderer.sprite = _expbuff;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "16_allbuff") {
			if (allbuffbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 13 && skill1number != 13 && skill2number != 13) {
				spriteRenderer.sprite = _allbuff;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "17_tripleattack") {
			if (tripleattackbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 14 && skill1number != 14 && skill2number != 14) {
				spriteRenderer.sprite = _tripleattack;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "18_stun") {
			if (stunbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 15 && skill1number != 15 && skill2number != 15) {
				spriteRenderer.sprite = _stun;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "19_lightning") {
			if (lightningbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 16 && skill1number != 16 && skill2number != 16) {
				spriteRenderer.sprite = _lightning;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "20_earthquake") {
			if (earthquakebool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 17 && skill1number != 17 && skill2number != 17) {
				spriteRenderer.sprite = _earthquake;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "21_heal") {
			if (healbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 18 && skill1number != 18 && skill2number != 18) {
				spriteRenderer.sprite = _heal;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "22_revival") {
			if (revivalbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 19 && skill1number != 19 && skill2number != 19) {
				spriteRenderer.sprite = _revival;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "23_avoid") {
			if (avoidbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 20 && skill1number != 20 && skill2number != 20) {
				spriteRenderer.sprite = _avoid;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		} else if (transform.name == "24_stack") {
			// Checks id 21, the highest id a slot can hold.
			if (stackbool == 0) { spriteRenderer.sprite = _lock;
			} else if (skill0number != 21 && skill1number != 21 && skill2number != 21) {
				spriteRenderer.sprite = _stack;
				Boxcollider.isTrigger = true;
			} else { spriteRenderer.sprite = _skillout; }
		}
	}


	//스킬버튼누르고있을때 스킬설명창뜨기
	
	void OnMouseDown () {
		// Only a pickable button (isTrigger true) writes a description number, so locked or
		// already slotted buttons write nothing, and slot tiles match no branch. The number is the
		// name prefix minus 4, for example 6_fireball writes 2, and the key carries no datan
		// suffix.
		if (transform.name == "5_regeneration") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 1); 
		    }
		} else if (transform.name == "6_fireball") {
				if (Boxcollider.isTrigger) {
					PlayerPrefs.SetInt ("skilltextnum", 2);
				 }
		} else if (transform.name == "7_scar") {
				if (Boxcollider.isTrigger) { 
					PlayerPrefs.SetInt ("skilltextnum", 3); 
		        } 
		} else if (transform.name == "8_tornado") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 4); 
				}
		} else if (transform.name == "9_poison") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 5); 
				}
		} else if (transform.name == "10_armbuff") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 6);
				}
		} else if (transform.name == "11_smash") {
			if (Boxcollider.isTrigger) {
				PlayerPrefs.SetInt ("skilltextnum", 7);
				}
		} else if (transform.name == "12_dmgbuff") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 8); 
				}
		} else if (transform.name == "13_spbuff") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 9); 
				}
		} else if (transform.name == "14_blizzard") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 10); 
				}
		} else if (transform.name == "15_expbuff") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 11); 
				}
		} else if (transform.name == "16_allbuff") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 12); 
				}
		} else if (transform.name == "17_tripleattack") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 13); 
				}
		} else if (transform.name == "18_stun") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 14); 
				}
		} else if (transform.name == "19_lightning") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 15); 
				}
		} else if (transform.name == "20_earthquake") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 16); 
				}
		} else if (transform.name == "21_heal") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 17); 
				}
		} else if (transform.name == "22_revival") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 18); 
				}
		} else if (transform.name == "23_avoid") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 19); 
				}
		} else if (transform.name == "24_stack") {
			if (Boxcollider.isTrigger) { 
				PlayerPrefs.SetInt ("skilltextnum", 20); 
				}
		}
	}
	//마우스때면 스킬설명창안나옴
	void OnMouseUp () {
		// OnMouseUp fires on release even if the pointer has left the collider, which is why the
		// point is tested against the box below before anything changes.
		mousexy = Camera.main.ScreenToWorldPoint (new Vector2(Input.mousePosition.x, Input.mousePosition.y));
		// The description number is reset on every release, whether the pointer ends inside the
		// box or not.
		PlayerPrefs.SetInt ("skilltextnum", 0);

		// The box is 1.2 units wide and 0.9 high around the stored centre, with the edges
		// excluded. A centre at (2, 1), for instance, accepts x between 1.4 and 2.6 and y between
		// 0.55 and 1.45.
		if(mousexy.x < skillboxx +0.6f && mousexy.x > skillboxx - 0.6f && mousexy.y < skillboxy + 0.45f && mousexy.y > skillboxy - 0.45f) {

			// 스킬선택창 1,2,3선택시 토글과 비슷한 역할
			if (transform.name == "2_skill1") {
				// When a slot is emptied and it held id 2, 6, 19 or 21, that skill's own flag is
				// reset to 0 first. At most one flag is reset, and the slot key is read fresh here
				// rather than from the cached field.
				if(PlayerPrefs.GetInt("skill0number_" + datan) == 2){PlayerPrefs.SetInt("regeneration" + datan,0);}
				else if(PlayerPrefs.GetInt("skill0number_" + datan) == 6){PlayerPrefs.SetInt("poision" + datan,0);}
				else if(PlayerPrefs.GetInt("skill0number_" + datan) == 19){PlayerPrefs.SetInt("revival" + datan,0);}
				else if(PlayerPrefs.GetInt("skill0number_" + datan) == 21){PlayerPrefs.SetInt("stack" + datan,0);}
				// Writing 1 makes the slot free for placement and replaces any earlier value,
				// including 0. The removed skill's button becomes pickable again on its next
				// Update.
				PlayerPrefs.SetInt ("skill0number_" + datan, 1);
			} else if (transform.name == "3_skill2") {
				// Same clearing as the first slot, applied to the second slot's key.
				if(PlayerPrefs.GetInt("skill1number_" + datan) == 2){PlayerPrefs.SetInt("regeneration" + datan,0);}
				else if(PlayerPrefs.GetInt("skill1number_" + datan) == 6){PlayerPrefs.SetInt("poision" + datan,0);}
				else if(PlayerPrefs.GetInt("skill1number_" + datan) == 19){PlayerPrefs.SetInt("revival" + datan,0);}
				else if(PlayerPrefs.GetInt("skill1number_" + datan) == 21){PlayerPrefs.SetInt("stack" + datan,0);}
				PlayerPrefs.SetInt ("skill1number_" + datan, 1);
			} else if (transform.name == "4_skill3") {
				// Same clearing for the third slot's key.
				if(PlayerPrefs.GetInt("skill2number_" + datan) == 2){PlayerPrefs.SetInt("regeneration" + datan,0);}
				else if(PlayerPrefs.GetInt("skill2number_" + datan) == 6){PlayerPrefs.SetInt("poision" + datan,0);}
				else if(PlayerPrefs.GetInt("skill2number_" + datan) == 19){PlayerPrefs.SetInt("revival" + datan,0);}
				else if(PlayerPrefs.GetInt("skill2number_" + datan) == 21){PlayerPrefs.SetInt("stack" + datan,0);}
				PlayerPrefs.SetInt ("skill2number_" + datan, 1);
			}

			// 스킬버튼창 누르면 토글처럼 온오프
			else if (transform.name == "5_regeneration") {
					// Picking stores the button's id, its prefix minus 3, for the placement step
					// and clears isTrigger, so a second release before the next Update only
					// repeats a placement test that writes nothing.
					if (Boxcollider.isTrigger) { skilltransnum = 2;
					// Only these four skills also set a flag of their own when picked and a slot takes
					// them. Their key names carry no numeric prefix, unlike the unlock keys read in Start.
					if (slotfor (2)) PlayerPrefs.SetInt("regeneration"+datan,1);
						// This is cleared even when no slot is free; the next Update sets it again
						// because the id is still in no slot.
						Boxcollider.isTrigger = false; 
				}
			} else if (transform.name == "6_fireball") {
					if (Boxcollider.isTrigger) { skilltransnum = 3;
						Boxcollider.isTrigger = false; }
								
			} else if (transform.name == "7_scar") {
					if (Boxcollider.isTrigger) { skilltransnum = 4; 
						Boxcollider.isTrigger = false;  }
                     
			} else if (transform.name == "8_tornado") {
					if (Boxcollider.isTrigger) { skilltransnum = 5;
							Boxcollider.isTrigger = false; }
                             
			} else if (transform.name == "9_poison") {
					if (Boxcollider.isTrigger) {
						skilltransnum = 6;
					// slotfor reads the same cached values the placement step uses, so this flag
					// is set just when the skill is already slotted or is about to take a free
					// slot.
					if (slotfor (6)) PlayerPrefs.SetInt ("poision" + datan, 1);
						Boxcollider.isTrigger = false;
						}   
					
			} else if (transform.name == "10_armbuff") {
					if (Boxcollider.isTrigger) { skilltransnum = 7;
						Boxcollider.isTrigger = false; }
                                        
			} else if (transform.name == "11_smash") {
					if (Boxcollider.isTrigger) { skilltransnum = 8; 
						Boxcollider.isTrigger = false; }
                           
			} else if (transform.name == "12_dmgbuff") {
					if (Boxcollider.isTrigger) { skilltransnum = 9;
						Boxcollider.isTrigger = false; }
                   
			} else if (transform.name == "13_spbuff") {
					if (Boxcollider.isTrigger) { skilltransnum = 10;
						Boxcollider.isTrigger = false; }
                  
			} else if (transform.name == "14_blizzard") {
					if (Boxcollider.isTrigger) { skilltransnum = 11;
						Boxcollider.isTrigger = false; }
                   
			} else if (transform.name == "15_expbuff") {
					if (Boxcollider.isTrigger) { skilltransnum = 12;
						Boxcollider.isTrigger = false; }
             
			} else if (transform.name == "16_allbuff") {
					if (Boxcollider.isTrigger) { skilltransnum = 13;
						Boxcollider.isTrigger = false; }
                 
			} else if (transform.name == "17_tripleattack") {
					if (Boxcollider.isTrigger) { skilltransnum = 14;
						Boxcollider.isTrigger = false; }
                        
			} else if (transform.name == "18_stun") {
					if (Boxcollider.isTrigger) { skilltransnum = 15;
						Boxcollider.isTrigger = false; }
                        
			} else if (transform.name == "19_lightning") {
					if (Boxcollider.isTrigger) { skilltransnum = 16;
						Boxcollider.isTrigger = false; }
                    
			} else if (transform.name == "20_earthquake") {
					if (Boxcollider.isTrigger) { skilltransnum = 17;
						Boxcollider.isTrigger = false; }
                        
			} else if (transform.name == "21_heal") {
					if (Boxcollider.isTrigger) { skilltransnum = 18;
						Boxcollider.isTrigger = false;}
                         
			} else if (transform.name == "22_revival") {
				if (Boxcollider.isTrigger) { skilltransnum = 19;
						// Same rule as for 6_fireball: the "revival" flag is set only when id 19
						// ends up in a slot.
						if (slotfor (19)) PlayerPrefs.SetInt ("revival" + datan, 1);
					Boxcollider.isTrigger = false;
				 }
			} else if (transform.name == "23_avoid") {
					if (Boxcollider.isTrigger) { skilltransnum = 20;
						Boxcollider.isTrigger = false; }
                         
			} else if (transform.name == "24_stack") {
				if (Boxcollider.isTrigger) { skilltransnum = 21;
					// Same rule for id 21 and the "stack" flag.
					if (slotfor (21)) PlayerPrefs.SetInt ("stack" + datan, 1);
					Boxcollider.isTrigger = false; }
			}

			// 스킬창에 스킬넣기.
			if (transform.name != "2_skill1" && transform.name != "3_skill2" && transform.name != "4_skill3") {
				// When a skill button is released, nothing happens if any slot already holds the
				// id; otherwise the first slot holding 1 gets it, checked in the order 0, 1, 2.
				// For example, slots 3, 1, 1 and a 9_poison release (id 6) write 6 to
				// "skill1number_" plus datan, while slots 3, 7, 9 get nothing.
				if (skill0number == skilltransnum|| skill1number == skilltransnum || skill2number == skilltransnum) {
				} else if (skill0number == 1) {
					// The cached fields are not changed here; this tile and the others pick up the
					// new value on their next Update.
					PlayerPrefs.SetInt ("skill0number_" + datan, skilltransnum);
				} else if (skill1number == 1) {
					PlayerPrefs.SetInt ("skill1number_" + datan, skilltransnum);
				} else if (skill2number == 1) {
					PlayerPrefs.SetInt ("skill2number_" + datan, skilltransnum);
				}
			}
			}
		
		}
	// A slot already holds skill n, or a free one (value 1) will take it.
	bool slotfor (int n) {
		// Reads the cached slot fields from the last Update. For example, slots 3, 7, 6 give true
		// for n = 6 but false for n = 19, because no slot holds 19 or 1.
		return skill0number == n || skill1number == n || skill2number == n || skill0number == 1 || skill1number == 1 || skill2number == 1;
	}
}
