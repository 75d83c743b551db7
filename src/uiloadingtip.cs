/*
 * Picks one of twelve loading tips at random, shows its text and saves its index under tipnum,
 * where uiloadingimage reads it to show the matching picture.
 */
using UnityEngine;

public class uiloadingtip : MonoBehaviour {
    TextMesh textmesh;
    string Tip;

    /// <summary>
    /// Each \n starts a new line in the TextMesh. The numeric suffix of each string must match the
    /// tip_N sprite index in uiloadingimage.
    /// </summary>
    string tip_0 = "Tip!\nif you defeat the boss\nyou will get two skills.\nBetter skill can get a 50% chance";
    string tip_1 = "Tip!\ncomes out recovery beads\ndisappear after\na certain time in the map\nDo not miss the chance!";
    string tip_2 = "Tip!\nThe key which can open\nthe compensation box\ncan store up to three.\nPlease make use effectively!";
    string tip_3 = "Tip!\nPressing the buff button\nmakes a useful buff to play.\nPlease utilize all stats\nbuff rises well!";
    string tip_4 = "Tip!\nSome bosses will enhance\nthe skills and HP is\nbelow a certain level.\nMore careful\nwhen the boss is weak!";
    string tip_5 = "Tip!\nWhen players died\nyou will be stronger.\nDo not be afraid of death!";
    string tip_6 = "Tip!\nBoss counter will decrease\nto defeat the monster.";
    string tip_7 = "Tip!\nCharacter movement speed\nbat is the fastest\nghost slowest";
    string tip_8 = "Tip!\nSlime character\nis a power-type\nstrength, stamina,\nagility-oriented.";
    string tip_9 = "Tip!\nBat characterar\nis speed-type\nagility, stamina,\nspeed-oriented.";
    string tip_10 = "Tip!\nGhost character\nis intelligence-type\nint, stamina,\nspirit-oriented.";
    string tip_11 = "Tip!\nSpeed rises\nby 1 for 10 agility stats.";
    int tipran;

    void Awake()
    {
        textmesh = this.gameObject.GetComponent<TextMesh>();
        // Random.Range with int arguments excludes the upper bound, so the result is 0 to 11, one
        // value per string, and each branch below is reachable.
        tipran = Random.Range(0, 12);
        // The index is written in Awake, so it is saved before any Start reads it, and
        // uiloadingimage's Start gets this run's value rather than one left from the previous
        // loading screen.
        PlayerPrefs.SetInt("tipnum", tipran);

        if (tipran == 0)
        {
            textmesh.text = tip_0;
        }
        else if (tipran == 1)
        {
            textmesh.text = tip_1;
        }
        else if (tipran == 2)
        {
            textmesh.text = tip_2;
        }
        else if (tipran == 3)
        {
            textmesh.text = tip_3;
        }
        else if (tipran == 4)
        {
            textmesh.text = tip_4;
        }
        else if (tipran == 5)
        {
            textmesh.text = tip_5;
        }
        else if (tipran == 6)
        {
            textmesh.text = tip_6;
        }
        else if (tipran == 7)
        {
            textmesh.text = tip_7;
        }
        else if (tipran == 8)
        {
            textmesh.text = tip_8;
        }
        else if (tipran == 9)
        {
            textmesh.text = tip_9;
        }
        else if (tipran == 10)
        {
            textmesh.text = tip_10;
        }
        else if (tipran == 11)
        {
            textmesh.text = tip_11;
        }
    }
	
	/// <summary>
	/// Left empty because the tip is chosen once per load.
	/// </summary>
	void Update () {
		
	}
}
