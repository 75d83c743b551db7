/*
 * Drives a skill tooltip from the shared PlayerPrefs key "skilltextnum", which Update polls every
 * frame. The same script runs on two objects told apart by name: the one named "skilltext" moves
 * over the chosen skill's grid cell, and the one named "text" shows that skill's description in
 * its TextMesh. Work is done only when the number differs from the last one handled, so whatever
 * code writes the key is what opens, switches or closes the tooltip. A value of 0 hides the frame
 * and clears the text; 1 to 20 select a skill.
 */
using UnityEngine;

public class skilltext : MonoBehaviour
{
    private TextMesh textmesh;

    /// <summary>
    /// Value read this frame. 0 means no skill; 1 to 20 index both the position grid and the
    /// description strings.
    /// </summary>
    private int skilltextnum;

    /// <summary>
    /// Last value acted on. It starts at 0, so while the key stays 0 (or is missing, which GetInt
    /// reads as 0) nothing runs and both objects keep their scene state.
    /// </summary>
    private int oldskilltextnum;

    /// <summary>
    /// Target position parts. x and y are seeded from the scene position in Start; z is never read
    /// from the scene and stays 0 until a change arrives.
    /// </summary>
    private float skilltextx;

    private float skilltexty;

    private float skilltextz;

    /// <summary>
    /// Description strings, one per skill number from 1 to 20 in declaration order. Only the object
    /// named "text" shows them.
    /// </summary>
    private string regenerationstr = "Recovery\n\nRegenerates 3% of character\nmaximum Health every 10 second.";

    private string fireballstr = "Fireball\n\ndealing damage\n(spell x3 + str x1) to enemy.";

    private string scarstr = "Scar\n\ndealing damage (str + dex x3)\nand bleeding true damage\n(spell x1 + dex x0.5)\nfor 6.5 seconds.";

    private string tornadostr = "Tornado\n\ndealing damage\n(spell x2.5 + dex x1.5)\nto all enemies in its path.";

    private string poisonstr = "Poison\n\nattacks infect the target\nand dealing true damage\n(spell x1.5 + dex x1)\nfor 5.5 seconds.";

    private string armbuffstr = "Armor up\n\nGains 10% of bonus Armor\nfor 10 seconds.";

    private string smashstr = "Smash\n\nDealing Damage\n(atk + strx5) to enemy.";

    private string dmgbuffstr = "Damage up\n\nGains 10% of bonus damage\nfor 10 seconds.";

    private string spbuffstr = "Spell up\n\nGains 10% of bonus spell\nfor 10 seconds";

    private string blizzardstr = "Blizzard\n\nDealing damage (spell x3.5)\nto entire map enermies.";

    private string expbuffstr = "EXP up\n\nGains 10% of bonus\nexperience and energy\nfor 10 seconds.";

    private string allbuffstr = "All stat buff\n\nGains 5% of bonus all abilities\nfor 10 seconds.";

    private string tripleattackstr = "Triple attackl\n\n3times dealing damage\n(atk + str x3 + dex x3) to enemy.";

    private string stunstr = "Stun\n\ndealing damage (atk + str x3)\nand and stuns an enemy\nfor 2 seconds.";

    private string lightningstr = "Lightning\n\nDealing damage\n(spell x5 + dex x2)\nto the front of enermies and\nreduce 10% damage of enermies.";

    private string earthquakestr = "Earthquake\n\nDealing damage\n(spell x4 + str x2)\nto nearby enemies and reduce \n10% armor of enermies.";

    private string healstr = "Heal\n\ncharacter H.P to healing 20%.";

    private string revivalstr = "Revival\n\nWUpon taking lethal damage\nrestores 30% of H.P\nafter 4 seconds of stasis.";

    private string avoidstr = "Avoid\n\nimmune to all damage\nfor 1 seconds.";

    private string stackstr = "Blooming\n\nadds stacks of enemy with\nattack at 5 stacks their enermy\ndealing huge damage\n(atk + str x5 + dex x5).";

    private void Start()
    {
        this.textmesh = base.gameObject.GetComponent<TextMesh>();
        // Seeding x and y means a first change to 0 keeps the object where it is and only sets z
        // to 1.
        this.skilltextx = base.transform.localPosition.x;
        this.skilltexty = base.transform.localPosition.y;
    }

    private void Update()
    {
        this.skilltextnum = PlayerPrefs.GetInt("skilltextnum");
        if (this.skilltextnum != this.oldskilltextnum)
        {
            // A name other than these two skips the update, but the value is still recorded as
            // handled below.
            if (base.transform.name == "skilltext")
            {
                if (this.skilltextnum == 0)
                {
                    // Hiding only sets z to 1. x and y keep the values from the last skill shown.
                    this.skilltextz = 1f;
                }
                else
                {
                    // Every nonzero value brings the frame forward to z -6. A value above 20 does
                    // that without changing x or y.
                    this.skilltextz = -6f;
                    // Cells form four columns (x -0.15, 1.22, -1.22, 0.15) and five rows (y 2.6,
                    // 1.35, 0.1, -1.15, -2.4). Skill n uses column (n-1) mod 4 and row (n-1)/4, so
                    // 14 lands in column 1, row 3: x 1.22, y -1.15.
                    if (this.skilltextnum == 1)
                    {
                        this.skilltextx = -0.15f;
                        this.skilltexty = 2.6f;
                    }
                    else if (this.skilltextnum == 2)
                    {
                        this.skilltextx = 1.22f;
                        this.skilltexty = 2.6f;
                    }
                    else if (this.skilltextnum == 3)
                    {
                        this.skilltextx = -1.22f;
                        this.skilltexty = 2.6f;
                    }
                    else if (this.skilltextnum == 4)
                    {
                        this.skilltextx = 0.15f;
                        this.skilltexty = 2.6f;
                    }
                    else if (this.skilltextnum == 5)
                    {
                        this.skilltextx = -0.15f;
                        this.skilltexty = 1.35f;
                    }
                    else if (this.skilltextnum == 6)
                    {
                        this.skilltextx = 1.22f;
                        this.skilltexty = 1.35f;
                    }
                    else if (this.skilltextnum == 7)
                    {
                        this.skilltextx = -1.22f;
                        this.skilltexty = 1.35f;
                    }
                    else if (this.skilltextnum == 8)
                    {
                        this.skilltextx = 0.15f;
                        this.skilltexty = 1.35f;
                    }
                    else if (this.skilltextnum == 9)
                    {
                        this.skilltextx = -0.15f;
                        this.skilltexty = 0.1f;
                    }
                    else if (this.skilltextnum == 10)
                    {
                        this.skilltextx = 1.22f;
                        this.skilltexty = 0.1f;
                    }
                    else if (this.skilltextnum == 11)
                    {
                        this.skilltextx = -1.22f;
                        this.skilltexty = 0.1f;
                    }
                    else if (this.skilltextnum == 12)
                    {
                        this.skilltextx = 0.15f;
                        this.skilltexty = 0.1f;
                    }
                    else if (this.skilltextnum == 13)
                    {
                        this.skilltextx = -0.15f;
                        this.skilltexty = -1.15f;
                    }
                    else if (this.skilltextnum == 14)
                    {
                        this.skilltextx = 1.22f;
                        this.skilltexty = -1.15f;
                    }
                    else if (this.skilltextnum == 15)
                    {
                        this.skilltextx = -1.22f;
                        this.skilltexty = -1.15f;
                    }
                    else if (this.skilltextnum == 16)
                    {
                        this.skilltextx = 0.15f;
                        this.skilltexty = -1.15f;
                    }
                    else if (this.skilltextnum == 17)
                    {
                        this.skilltextx = -0.15f;
                        this.skilltexty = -2.4f;
                    }
                    else if (this.skilltextnum == 18)
                    {
                        this.skilltextx = 1.22f;
                        this.skilltexty = -2.4f;
                    }
                    else if (this.skilltextnum == 19)
                    {
                        this.skilltextx = -1.22f;
                        this.skilltexty = -2.4f;
                    }
                    else if (this.skilltextnum == 20)
                    {
                        this.skilltextx = 0.15f;
                        this.skilltexty = -2.4f;
                    }
                }
                // Written only when the value changes, so moving this object by other means holds
                // until the next change.
                base.transform.localPosition = new Vector3(this.skilltextx, this.skilltexty, this.skilltextz);
            }
            else if (base.transform.name == "text")
            {
                if (this.skilltextnum == 0)
                {
                    // Value 0 clears the text. Values above 20 match no branch and leave the
                    // previous description showing.
                    this.textmesh.text = string.Empty;
                }
                else if (this.skilltextnum == 1)
                {
                    // Skills 1 to 20 map in order onto the twenty strings declared above.
                    this.textmesh.text = this.regenerationstr;
                }
                else if (this.skilltextnum == 2)
                {
                    this.textmesh.text = this.fireballstr;
                }
                else if (this.skilltextnum == 3)
                {
                    this.textmesh.text = this.scarstr;
                }
                else if (this.skilltextnum == 4)
                {
                    this.textmesh.text = this.tornadostr;
                }
                else if (this.skilltextnum == 5)
                {
                    this.textmesh.text = this.poisonstr;
                }
                else if (this.skilltextnum == 6)
                {
                    this.textmesh.text = this.armbuffstr;
                }
                else if (this.skilltextnum == 7)
                {
                    this.textmesh.text = this.smashstr;
                }
                else if (this.skilltextnum == 8)
                {
                    this.textmesh.text = this.dmgbuffstr;
                }
                else if (this.skilltextnum == 9)
                {
                    this.textmesh.text = this.spbuffstr;
                }
                else if (this.skilltextnum == 10)
                {
                    this.textmesh.text = this.blizzardstr;
                }
                else if (this.skilltextnum == 11)
                {
                    this.textmesh.text = this.expbuffstr;
                }
                else if (this.skilltextnum == 12)
                {
                    this.textmesh.text = this.allbuffstr;
                }
                else if (this.skilltextnum == 13)
                {
                    this.textmesh.text = this.tripleattackstr;
                }
                else if (this.skilltextnum == 14)
                {
                    this.textmesh.text = this.stunstr;
                }
                else if (this.skilltextnum == 15)
                {
                    this.textmesh.text = this.lightningstr;
                }
                else if (this.skilltextnum == 16)
                {
                    this.textmesh.text = this.earthquakestr;
                }
                else if (this.skilltextnum == 17)
                {
                    this.textmesh.text = this.healstr;
                }
                else if (this.skilltextnum == 18)
                {
                    this.textmesh.text = this.revivalstr;
                }
                else if (this.skilltextnum == 19)
                {
                    this.textmesh.text = this.avoidstr;
                }
                else if (this.skilltextnum == 20)
                {
                    this.textmesh.text = this.stackstr;
                }
            }
            // Recorded for both objects and for unmatched values, so each number is handled once.
            // Writing the key with the value it already holds does nothing.
            this.oldskilltextnum = this.skilltextnum;
        }
    }
}
