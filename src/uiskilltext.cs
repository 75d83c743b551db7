/*
 * Shows the description for the skill that the popup just granted. On an object named 2_text,
 * Start maps the number stored under skilltext (5 to 24) to a fixed multi-line text. Update fades
 * the text in and out on the same schedule as the skill sprite, then destroys the object after 5
 * seconds.
 */
using UnityEngine;

public class uiskilltext : MonoBehaviour
{
    private TextMesh textmesh;
    private float a;
    private float gametime;

    /// <summary>
    /// Only textmesh, skillnum, a and gametime are read in the code shown.
    /// </summary>
    private int datan;
    private int stage;
    private int skillnum;
	// Use this for initialization
	void Start ()
    {
        textmesh = gameObject.GetComponent<TextMesh>();
        // This value is written by the 1_skill popup's Start. It is global rather than per save
        // slot, so it holds whichever skill was granted most recently.
        skillnum = PlayerPrefs.GetInt("skilltext");
        // Only 2_text gets a description; any number outside 5 to 24 leaves the TextMesh text as
        // it was.
        if(transform.name =="2_text")
        {
            if(skillnum ==5)
            {
                textmesh.text = "recovery\nRegenerates of\ncharacter H.P\nevery 10 second.";
            }
            else if(skillnum ==6)
            {
                textmesh.text = "fireball\ndealing damage\nto enermy.";
            }
            else if(skillnum ==7)
            {
                textmesh.text = "scar\ndealing bleed damage\nfor 6.5 seconds.";
            }
            else if(skillnum ==8)
            {
                textmesh.text = "tornado\ndealing damage\nto all enemies\nin its path.";
            }
            else if(skillnum ==9)
            {
                textmesh.text = "poison\ndealing poison\nfor 5.5 seconds.";
            }
            else if(skillnum == 10)
            {
                textmesh.text = "armor up\nGains 10% of\nbonus Armor\nfor 10 seconds.";
            }
            else if(skillnum ==11)
            {
                textmesh.text = "smash\nDealing powerful damage\nto enemy.";
            }
            else if(skillnum ==12)
            {
                textmesh.text = "damage up\nGains 10% of\nbonus damage\nfor 10 seconds.";
            }
            else if(skillnum ==13)
            {
                textmesh.text = "spell up\nGains 10% of\nbonus spell\nfor 10 seconds.";
            }
            else if(skillnum ==14)
            {
                textmesh.text = "blizzard\nDealing damage\nto entire map\nenermies.";
            }
            else if(skillnum ==15)
            {
                textmesh.text = "EXP up\nGains 10% of bonus\nexperience and energy\nfor 10 seconds.";
            }
            else if(skillnum ==16)
            {
                textmesh.text = "all stat buff\nGains 5% of\nbonus all abilities\nfor 10 seconds.";
            }
            else if(skillnum ==17)
            {
                textmesh.text = "triple attack\nthree times dealing\ndamage to enemy.";
            }
            else if(skillnum ==18)
            {
                textmesh.text = "stun\ndealing damage\nand stuns an enemy.";
            }
            else if(skillnum ==19)
            {
                textmesh.text = "Lightning\ndealing damage\nand reducing\nenemies damage.";
            }
            else if(skillnum ==20)
            {
                textmesh.text = "earthquake\ndealing damage\nand reducing\nenemies armor.";
            }
            else if(skillnum ==21)
            {
                textmesh.text = "heal\ncharacter H.P\nto healing 20%.";
            }
            else if(skillnum ==22)
            {
                textmesh.text = "revival\nrestores 30% of\ncharacter's H.P.";
            }
            else if(skillnum ==23)
            {
                textmesh.text = "avoid\nimmune to all damage\nfor 1 seconds.";
            }
            else if(skillnum ==24)
            {
                textmesh.text = "blooming\nadds stacks of enemy\nwith attack and\ndealing huge damage.";
            }
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Same fade schedule as the skill sprite: +0.02 alpha per frame before 2 seconds, hold
        // until 3 seconds, then −0.05 per frame.
        gametime += Time.deltaTime;
        if (gametime < 2)
        {
            if (a < 1)
            {
                a += 0.02f;
            }
        }
        else if (gametime > 3)
        {
            if (a > 0)
            {
                a -= 0.05f;
            }
            else
            {
                transform.localPosition = new Vector3(0, 0, 2);
            }
        }
        // Removes the text 5 seconds after it starts updating, one second after the popup root
        // makes its hand-off.
        if(gametime > 5)
        {
            Destroy(gameObject);
        }
        // Applies the alpha after the possible Destroy call; Unity destroys the object only after
        // the current Update, so this line still runs.
        textmesh.color = new Color(1, 1, 1, a);
    }
}
