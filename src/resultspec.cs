/*
 * Fills a TextMesh with one derived stat of the current save slot, chosen by the object's name
 * ("0_hp" through "5_speed"). Start reads the slot number, level and monster type once. Every
 * Update then rereads the base stats from PlayerPrefs, adds level bonuses and applies that monster
 * type's formula. The multipliers differ per type. The speed entry also writes the computed speed
 * back to PlayerPrefs each frame and shows it as progress toward a per-type cap.
 */
using UnityEngine;

public class resultspec : MonoBehaviour {

	TextMesh textmesh;

	int datan = 0;
	int monster = 0;
	/// <summary>
	/// Level and monster type are cached in Start, so later changes to them are not shown, while
	/// base stats are reread every frame.
	/// </summary>
	int level;

	int Str;
	int Dex;
	int Int;
	int Con;
	int Soul;

	int Hp;
	int Mp;
	int Dmg;
	int Arm;
	int Sp;
	public float Speed;
	public int speedint1;
	public int speedint2;
	/// <summary>
	/// Keeps the unmodified scaled speed while the loop below counts speedint1 down.
	/// </summary>
	int speedtemp;

	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		level = PlayerPrefs.GetInt ("level_" + datan);
		monster = PlayerPrefs.GetInt ("monster_" + datan);

		textmesh = this.gameObject.GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Every stat adds a level multiple to its base value, and the multiplier depends on type
		// and stat. For example, type 0 gives Str +2 per level, but type 1 gives Dex +2 instead.
		if (monster == 0){
			if (transform.name == "0_hp") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 2);
				Con = PlayerPrefs.GetInt ("con_" + datan) + (level * 1);
				// Example: str 10, con 5, level 3 gives Str 16 and Con 8, so Hp = 160 + 400 = 560.
				Hp = 10 * Str + 50 * Con;
				textmesh.text = string.Format ("{0}", Hp);
			} else if (transform.name == "1_mp") {
				Int = PlayerPrefs.GetInt ("int_" + datan) + (level * 1);
				Soul = PlayerPrefs.GetInt ("soul_" + datan) + (level * 1);
				Mp = 100 + 1 * Int + 3 * Soul;
				textmesh.text = string.Format ("{0}", Mp);
			} else if (transform.name == "2_dmg") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 2);
				Dmg = 5 * Str;
				textmesh.text = string.Format ("{0}", Dmg);
			} else if (transform.name == "3_arm") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 2);
				Dex = PlayerPrefs.GetInt ("dex_" + datan) + (level * 1);
				Con = PlayerPrefs.GetInt ("con_" + datan) + (level * 1);
				Arm = 1 * Str + 5 * Dex + 2 * Con;
				textmesh.text = string.Format ("{0}", Arm);
			} else if (transform.name == "4_sp") {
				Int = PlayerPrefs.GetInt ("int_" + datan) + (level * 1);
				Soul = PlayerPrefs.GetInt ("soul_" + datan) + (level * 1);
				// The cast truncates: Soul 7 contributes 3, not 3.5.
				Sp = 1 * Int + (int)(0.5 * Soul);
				textmesh.text = string.Format ("{0}", Sp);
			} else if (transform.name == "5_speed") {
				// Speed uses raw dex with no level bonus. Every full 10 dex adds 0.001: dex 25
				// truncates to 2, giving 0.037.
				Dex = PlayerPrefs.GetInt ("dex_" + datan);
				Speed = 0.035f + ((int)(Dex * 0.1f) * 0.001f);
				// The type 0 cap of 0.052 corresponds to the displayed maximum of 17.
				if (Speed > 0.052f) {
					Speed = 0.052f;
				}
				// This stores the speed under the slot's key on every frame this object is active,
				// which is a side effect beyond display.
				PlayerPrefs.SetFloat ("speed_" + datan, Speed);
				speedint1 = (int)(Speed * 10000);
				speedtemp = speedint1;
				// Repeated subtraction leaves the last digit of the scaled speed. A 9 means the
				// float product truncated just below a multiple of ten, such as 349 instead of
				// 350, so the value is bumped up by one. Any other digit keeps the original.
				while (true) {
					if (speedint1 >= 10) {
						speedint1 -= 10;
					} else if (speedint1 < 10) {
						if (speedint1 == 9) {
							speedint1 = speedtemp + 1;
						} else {
							speedint1 = speedtemp;
						}
						break;
					}
				}
				// Converts to thousandths above the 0.035 base: 350 shows 0 and 520 shows 17.
				speedint2 = (speedint1 / 10 - 35);
				textmesh.text = string.Format ("{0}", speedint2) + " / 17";
			}
		} else if (monster == 1){
			if (transform.name == "0_hp") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 1);
				Con = PlayerPrefs.GetInt ("con_" + datan) + (level * 1);
				Hp = 10 * Str + 30 * Con;
				textmesh.text = string.Format ("{0}", Hp);
			} else if (transform.name == "1_mp") {
				Int = PlayerPrefs.GetInt ("int_" + datan) + (level * 1);
				Soul = PlayerPrefs.GetInt ("soul_" + datan) + (level * 1);
				Mp = 100 + 1 * Int + 4 * Soul;
				textmesh.text = string.Format ("{0}", Mp);
			} else if (transform.name == "2_dmg") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 1);
				Dex = PlayerPrefs.GetInt ("dex_" + datan) + (level * 2);
				Dmg = 2 * Str + 4 * Dex;
				textmesh.text = string.Format ("{0}", Dmg);
			} else if (transform.name == "3_arm") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 1);
				Dex = PlayerPrefs.GetInt ("dex_" + datan) + (level * 2);
				Con = PlayerPrefs.GetInt ("con_" + datan) + (level * 1);
				Arm = 2 * Str + 2 * Dex + 4 * Con;
				textmesh.text = string.Format ("{0}", Arm);
			} else if (transform.name == "4_sp") {
				Int = PlayerPrefs.GetInt ("int_" + datan) + (level * 1);
				Soul = PlayerPrefs.GetInt ("soul_" + datan) + (level * 1);
				Sp = 1 * Int + (int)(0.5 * Soul);
				textmesh.text = string.Format ("{0}", Sp);
			} else if (transform.name == "5_speed") {
				Dex = PlayerPrefs.GetInt ("dex_" + datan);
				Speed = 0.035f + ((int)(Dex * 0.1f) * 0.001f);
				// The bat cap of 0.055 scales to 550, which shows as 20.
				if (Speed > 0.055f) {
					Speed = 0.055f;
				}
				PlayerPrefs.SetFloat ("speed_" + datan, Speed);
				speedint1 = (int)(Speed * 10000);
				speedtemp = speedint1;
				while (true) {
					if (speedint1 >= 10) {
						speedint1 -= 10;
					} else if (speedint1 < 10) {
						if (speedint1 == 9) {
							speedint1 = speedtemp + 1;
						} else {
							speedint1 = speedtemp;
						}
						break;
					}
				}
				speedint2 = (speedint1 / 10 - 35);
				textmesh.text = string.Format ("{0}", speedint2) + " / 20";
			}
		} else if (monster == 2){
			if (transform.name == "0_hp") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 1);
				Con = PlayerPrefs.GetInt ("con_" + datan) + (level * 1);
				Hp = 10 * Str + 40 * Con;
				textmesh.text = string.Format ("{0}", Hp);
			} else if (transform.name == "1_mp") {
				Int = PlayerPrefs.GetInt ("int_" + datan) + (level * 2);
				Soul = PlayerPrefs.GetInt ("soul_" + datan) + (level * 1);
				Mp = 100 + 1 * Int + 5 * Soul;
				textmesh.text = string.Format ("{0}", Mp);
			} else if (transform.name == "2_dmg") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 1);
				Int = PlayerPrefs.GetInt ("int_" + datan) + (level * 2);
				Dmg = 1 * Str + 5 * Int;
				textmesh.text = string.Format ("{0}", Dmg);
			} else if (transform.name == "3_arm") {
				Str = PlayerPrefs.GetInt ("str_" + datan) + (level * 1);
				Dex = PlayerPrefs.GetInt ("dex_" + datan) + (level * 1);
				Con = PlayerPrefs.GetInt ("con_" + datan) + (level * 1);
				Arm = 2 * Str + 3 * Dex + 3 * Con;
				textmesh.text = string.Format ("{0}", Arm);
			} else if (transform.name == "4_sp") {
				Int = PlayerPrefs.GetInt ("int_" + datan) + (level * 2);
				Soul = PlayerPrefs.GetInt ("soul_" + datan) + (level * 1);
				Sp = 1 * Int + (int)(0.5 * Soul);
				textmesh.text = string.Format ("{0}", Sp);
			} else if (transform.name == "5_speed") {
				Dex = PlayerPrefs.GetInt ("dex_" + datan);
				Speed = 0.035f + ((int)(Dex * 0.1f) * 0.001f);
				// The ghost cap of 0.049 scales to 490, which shows as 14.
				if (Speed > 0.049f) {
					Speed = 0.049f;
				}
				PlayerPrefs.SetFloat ("speed_" + datan, Speed);
				speedint1 = (int)(Speed * 10000);
				speedtemp = speedint1;
				while (true) {
					if (speedint1 >= 10) {
						speedint1 -= 10;
					} else if (speedint1 < 10) {
						if (speedint1 == 9) {
							speedint1 = speedtemp + 1;
						} else {
							speedint1 = speedtemp;
						}
						break;
					}
				}
				speedint2 = (speedint1 / 10 - 35);
				textmesh.text = string.Format ("{0}", speedint2) + " / 14";
			}
		}
	}
}
