/*
 * Writes the display name of the current save slot's monster into this object's TextMesh. It reads
 * the same slot, kind and stage keys as resultmonster and maps each of the 3 × 11 combinations to
 * one fixed name. Keeping the kind and stage codes the same in both scripts keeps the name in step
 * with the sprite.
 */
using UnityEngine;

public class resultmonstername : MonoBehaviour {
	private TextMesh textmesh;
	private int datan;
	private int monster;
	private int evolution;

	// Use this for initialization
	void Start () {
		// The slot number must be read first, because the monster and stage keys are built from
		// it. A missing key gives slot 0.
		datan = PlayerPrefs.GetInt("datanumber");
		monster = PlayerPrefs.GetInt("monster_"+datan);
		evolution = PlayerPrefs.GetInt("evolution_"+datan);
		textmesh = gameObject.GetComponent<TextMesh>();

		// A kind or stage outside the known range matches no branch and leaves whatever text the
		// TextMesh already had.
		if (monster == 0) {
						if (evolution == 0) {
								textmesh.text = "Cub slime";
						} else if (evolution == 1) {
								textmesh.text = "Small slime";
						} else if (evolution == 2) {
								textmesh.text = "Slime";
						} else if (evolution == 3) {
								textmesh.text = "Poison slime";
						} else if (evolution == 4) {
								textmesh.text = "Swamp slime";
						} else if (evolution == 5) {
								textmesh.text = "Blue slime";
						} else if (evolution == 6) {
								textmesh.text = "Wild slime";
						} else if (evolution == 7) {
								textmesh.text = "Slime Warrior";
						} else if (evolution == 8) {
								textmesh.text = "Slime Knight";
						} else if (evolution == 9) {
								textmesh.text = "Slime Hero";
						} else if (evolution == 10) {
								textmesh.text = "King Slime";
						}
				} else if (monster == 1) {
						// Kind 1 names follow the same stage order as kind 0, from stage 0 up to
						// stage 10.
						if (evolution == 0) {
								textmesh.text = "Baby bat";
						} else if (evolution == 1) {
								textmesh.text = "Small bat";
						} else if (evolution == 2) {
								textmesh.text = "Bat";
						} else if (evolution == 3) {
								textmesh.text = "Poison bat";
						} else if (evolution == 4) {
								textmesh.text = "Swamp bat";
						} else if (evolution == 5) {
								textmesh.text = "Wind bat";
						} else if (evolution == 6) {
								textmesh.text = "Blood bat";
						} else if (evolution == 7) {
								textmesh.text = "Vampir";
						} else if (evolution == 8) {
								textmesh.text = "Vampire";
						} else if (evolution == 9) {
								textmesh.text = "Vampire Count";
						} else if (evolution == 10) {
								textmesh.text = "Vampire Lord";
						}
				} else if (monster == 2) {
			
						// Kind 2 is the last handled kind; any higher saved kind leaves the text
						// unchanged.
						if (evolution == 0) {
								textmesh.text = "Tiny ghost";
						} else if (evolution == 1) {
								textmesh.text = "Little ghost";
						} else if (evolution == 2) {
								textmesh.text = "Ghost";
						} else if (evolution == 3) {
								textmesh.text = "Poison ghost";
						} else if (evolution == 4) {
								textmesh.text = "Swamp ghost";
						} else if (evolution == 5) {
								textmesh.text = "Specter";
						} else if (evolution == 6) {
								textmesh.text = "Banshee";
						} else if (evolution == 7) {
								textmesh.text = "Phantom";
						} else if (evolution == 8) {
								textmesh.text = "Phantom Mage";
						} else if (evolution == 9) {
								textmesh.text = "Ripper";
						} else if (evolution == 10) {
								textmesh.text = "Nightmare";
						}
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
