/*
 * Drives a single enemy in a Unity 2D scene. Start reads the save slot from PlayerPrefs, loads its
 * effect prefabs from Resources and sets fixed stats by matching the clone's name. Update runs the
 * timed stun, damage-down, armour-down, exp buff, poison and bleed effects, and a short
 * side-to-side shake. OnTriggerEnter2D turns a hit from the "0_Monster" object or a spell clone
 * into Pain, which DmgText subtracts from Hp and shows as a floating number. When Hp reaches zero
 * on any path, the enemy records the kill, spawns its drops through Energycreate and Expcreate,
 * and destroys itself.
 */
using UnityEngine;

/// <summary>
/// Start assigns Maxhp, Hp, Dmg, Arm, Exp and Energy for every listed name, so inspector values for
/// these fields survive only on objects whose name matches none of the branches.
/// </summary>
public class enermy : MonoBehaviour {

    /// <summary>
    /// Found by the "enermydmg" tag in Start. DmgText parents every damage number under it, so an
    /// object with that tag must exist before the first hit.
    /// </summary>
    public GameObject _enermydmg;

    public int Maxhp;
    public int Hp;
    public int Dmg;
    /// <summary>
    /// Random multiplier for player hits: Random.Range(900, 1100) returns 900..1099, so this lies
    /// between 0.9 and 1.099.
    /// </summary>
    float dmgran;
    /// <summary>
    /// Copy of Dmg taken after the stat table in Start. Stun and damage-down put Dmg back to this
    /// value, not to whatever Dmg was before they began.
    /// </summary>
    int tempDmg;
    public int Arm;
    /// <summary>
    /// Copy of Arm taken after the stat table; armour-down restores Arm to it when it ends.
    /// </summary>
    int tempArm;
    public int Exp;
    public int Energy;
    /// <summary>
    /// Damage of the current hit, set by OnTriggerEnter2D and subtracted from Hp by DmgText.
    /// </summary>
    public int Pain;
    private int Painran;
    /// <summary>
    /// Set to true on a poison or bleed tick when one more tick of the same size would bring Hp to
    /// zero or below. Set back to false on the tick that kills.
    /// </summary>
    public bool Expbool;

    float monsterx;
    /// <summary>
    /// Rest position of the enemy. Captured in Start and read again from the transform on each
    /// "0_Monster" hit. Effects spawn here and the shake swings around it.
    /// </summary>
    float enermyx;
    float enermyy;
    int enermykill;
    float energyranx;
    float energyrany;
    float dmgtexty;

    /// <summary>
    /// Save slot index, used as a suffix on several PlayerPrefs keys.
    /// </summary>
    int datan;
    /// <summary>
    /// Chooses the normal-attack effect: 0 attack, 1 batattack, 2 ghostattack; any other value
    /// spawns none.
    /// </summary>
    int monster;
    int Energyran;
    /// <summary>
    /// Expected range is 1 to 10. It sets the low-damage floor in OnTriggerEnter2D and the height
    /// of the damage text in DmgText.
    /// </summary>
    int stage; // 화면
    /// <summary>
    /// Phase of the shake: 0 swings away from the player, 1 swings past the rest point to the other
    /// side, 2 returns to rest.
    /// </summary>
    int vib;
    /// <summary>
    /// Current x of the shake. It starts at the rest position and moves 0.025 per frame while
    /// vibration is true.
    /// </summary>
    float rlx;
    float rly;
    /// <summary>
    /// True when the player's x was at or right of the enemy on the last "0_Monster" hit. It
    /// decides which way the shake swings first.
    /// </summary>
    bool rl = true;

    /// <summary>
    /// Seconds since the last poison tick.
    /// </summary>
    float poisontime;
    /// <summary>
    /// Poison ticks done in the current run; at 5 the run ends and this resets.
    /// </summary>
    int poisoncount;
    int poisondmg;
    /// <summary>
    /// Seconds since the last bleed tick; hemorrhagecount and hemorrhagedmg work like their poison
    /// counterparts.
    /// </summary>
    float hemorrhagetime;
    int hemorrhagecount;
    int hemorrhagedmg;
    /// <summary>
    /// Each of these timers counts up only while its flag is set, and is reset to 0 when the effect
    /// expires.
    /// </summary>
    float stuntime;
    float armdowntime;
    float dmgdowntime;

    /// <summary>
    /// True while a shake is in progress. Set by every damaging trigger and cleared when phase 2
    /// reaches the rest point.
    /// </summary>
    bool vibration;

    /// <summary>
    /// Read from PlayerPrefs on every trigger: 0 normal attack, 1 scar, 2 smash, 3 triple attack, 4
    /// stun, 5 stack explosion. A stack build-up can force 5.
    /// </summary>
    int attackskill;
    /// <summary>
    /// Set once the slot's poison key is 1. It is only ever set to true here, so every later player
    /// hit on this enemy starts poison again.
    /// </summary>
    bool poisionbool;
    /// <summary>
    /// True while poison ticks are running.
    /// </summary>
    bool poisoningbool;
    bool hemorrhagebool;
    /// <summary>
    /// While true, Update holds Dmg at 0.
    /// </summary>
    public bool stunbool;
    bool dmgdownbool;
    bool armdownbool;

    float exptime;
    int expbuffbool;
    /// <summary>
    /// Per-slot flag. When it is 1, each player hit adds to stackn until the stack explosion fires.
    /// </summary>
    int stack;
    public int stackz;
    /// <summary>
    /// Stack counter, from 0 to 5. A hit that finds it at 5 resets it and forces skill 5.
    /// </summary>
    public int stackn;

    /// <summary>
    /// Each prefab field below is public, but Start replaces it with the asset loaded from
    /// Resources.
    /// </summary>
    public GameObject poison;
    public GameObject die;

    /// <summary>
    /// Energy pickups by denomination: energy_0 is worth 1, energy_1 10, energy_2 100, energy_3
    /// 1000, energy_4 10000, as spent by Energycreate.
    /// </summary>
    public GameObject energy_4;
    public GameObject energy_3;
    public GameObject energy_2;
    public GameObject energy_1;
    public GameObject energy_0;

    /// <summary>
    /// Exp pickups by denomination: exp_0 is worth 10 and each next one ten times more, up to exp_7
    /// at 100000000, as spent by Expcreate.
    /// </summary>
    public GameObject exp_0;
    public GameObject exp_1;
    public GameObject exp_2;
    public GameObject exp_3;
    public GameObject exp_4;
    public GameObject exp_5;
    public GameObject exp_6;
    public GameObject exp_7;

    public GameObject hemorrhage;

    /// <summary>
    /// Normal-attack effect, chosen by the monster value from the save slot.
    /// </summary>
    public GameObject attack;
    public GameObject batattack;
    public GameObject ghostattack;

    /// <summary>
    /// Skill effects spawned by attackskill 1 to 5 and by a tornado hit.
    /// </summary>
    public GameObject scar;
    public GameObject smash;
    public GameObject tripleattack;
    public GameObject stun;
    public GameObject tornadoattack;
    public GameObject stackexplosion;

    public GameObject dmgtext;

    void Start() {

        // Read first because the following keys are built from it; slot 2 reads "monster_2" and
        // "stage_2".
        datan = PlayerPrefs.GetInt("datanumber");
        monster = PlayerPrefs.GetInt("monster_" + datan);
        stage = PlayerPrefs.GetInt("stage_" + datan);

        // rlx and rly start at the rest position so the first shake begins without a jump.
        enermyx = this.transform.localPosition.x;
        enermyy = this.transform.localPosition.y;

        rlx = enermyx;
        rly = enermyy;

        // This key has no underscore before the slot number, so slot 2 reads "stack2".
        stack = PlayerPrefs.GetInt("stack"+datan);

        _enermydmg = GameObject.FindWithTag("enermydmg");

        // Paths are relative to a Resources folder. A path with no matching asset leaves its field
        // null.
        poison = Resources.Load("Prefabs/skill/poison") as GameObject;
        die = Resources.Load("Prefabs/effect/enermydie2") as GameObject;

        energy_4 = Resources.Load("Prefabs/effect/energy_4") as GameObject;
        energy_3 = Resources.Load("Prefabs/effect/energy_3") as GameObject;
        energy_2 = Resources.Load("Prefabs/effect/energy_2") as GameObject;
        energy_1 = Resources.Load("Prefabs/effect/energy_1") as GameObject;
        energy_0 = Resources.Load("Prefabs/effect/energy_0") as GameObject;

        exp_0 = Resources.Load("Prefabs/effect/exp_0") as GameObject;
        exp_1 = Resources.Load("Prefabs/effect/exp_1") as GameObject;
        exp_2 = Resources.Load("Prefabs/effect/exp_2") as GameObject;
        exp_3 = Resources.Load("Prefabs/effect/exp_3") as GameObject;
        exp_4 = Resources.Load("Prefabs/effect/exp_4") as GameObject;
        exp_5 = Resources.Load("Prefabs/effect/exp_5") as GameObject;
        exp_6 = Resources.Load("Prefabs/effect/exp_6") as GameObject;
        exp_7 = Resources.Load("Prefabs/effect/exp_7") as GameObject;

        hemorrhage = Resources.Load("Prefabs/skill/hemorrhage") as GameObject;

        attack = Resources.Load("Prefabs/effect/attack") as GameObject;
        batattack = Resources.Load("Prefabs/effect/batattack") as GameObject;
        ghostattack = Resources.Load("Prefabs/effect/ghostattack") as GameObject;

        scar = Resources.Load("Prefabs/skill/scar") as GameObject;
        smash = Resources.Load("Prefabs/skill/smash") as GameObject;
        tripleattack = Resources.Load("Prefabs/skill/tripleattack") as GameObject;
        stun = Resources.Load("Prefabs/skill/stun") as GameObject;
        tornadoattack = Resources.Load("Prefabs/skill/tornadoattack") as GameObject;
        stackexplosion = Resources.Load("Prefabs/skill/stackexplosion") as GameObject;
        
        dmgtext = Resources.Load("Prefabs/UI/dmgtext") as GameObject;

        // Unity appends "(Clone)" to the name of an instantiated copy, so only spawned instances
        // of these prefabs match. Each branch also sets Hp to Maxhp so the enemy starts at full
        // health.
        if (this.transform.name == "moss(Clone)") {
            Maxhp = 100;
            Hp = Maxhp;
            Dmg = 30;
            Arm = 10;
            Exp = 20;
            Energy = 1;
        } else if (this.transform.name == "bug(Clone)") {
            Maxhp = 200;
            Hp = Maxhp;
            Dmg = 40;
            Arm = 15;
            Exp = 40;
            Energy = 2;
        } else if (this.transform.name == "worm(Clone)") {
            Maxhp = 300;
            Hp = Maxhp;
            Dmg = 50;
            Arm = 20;
            Exp = 100;
            Energy = 4;
        } else if (this.transform.name == "amoeba(Clone)") {
            Maxhp = 400;
            Hp = Maxhp;
            Dmg = 60;
            Arm = 25;
            Exp = 250;
            Energy = 5;
        } else if (this.transform.name == "spider(Clone)") {
            Maxhp = 500;
            Hp = Maxhp;
            Dmg = 80;
            Arm = 40;
            Exp = 500;
            Energy = 7;
        } else if (this.transform.name == "centipede(Clone)") {
            Maxhp = 600;
            Hp = Maxhp;
            Dmg = 90;
            Arm = 45;
            Exp = 700;
            Energy = 13;
        } else if (this.transform.name == "frog(Clone)") {
            Maxhp = 800;
            Hp = Maxhp;
            Dmg = 100;
            Arm = 60;
            Exp = 1200;
            Energy = 20;
        } else if (this.transform.name == "plant(Clone)") {
            Maxhp = 900;
            Hp = Maxhp;
            Dmg = 115;
            Arm = 60;
            Exp = 2000;
            Energy = 30;
        } else if (this.transform.name == "stagbeetle(Clone)") {
            Maxhp = 1000;
            Hp = Maxhp;
            Dmg = 145;
            Arm = 90;
            Exp = 2000;
            Energy = 40;
        } else if (this.transform.name == "sparrow(Clone)") {
            Maxhp = 950;
            Hp = Maxhp;
            Dmg = 160;
            Arm = 100;
            Exp = 3000;
            Energy = 50;
        } else if (this.transform.name == "rat(Clone)") {
            Maxhp = 1100;
            Hp = Maxhp;
            Dmg = 175;
            Arm = 115;
            Exp = 4500;
            Energy = 60;
        } else if (this.transform.name == "squirrel(Clone)") {
            Maxhp = 1250;
            Hp = Maxhp;
            Dmg = 200;
            Arm = 130;
            Exp = 6000;
            Energy = 75;
        } else if (this.transform.name == "rabbit(Clone)") {
            Maxhp = 1400;
            Hp = Maxhp;
            Dmg = 220;
            Arm = 125;
            Exp = 8000;
            Energy = 90;
        } else if (this.transform.name == "hedgehog(Clone)") {
            Maxhp = 1600;
            Hp = Maxhp;
            Dmg = 245;
            Arm = 145;
            Exp = 10000;
            Energy = 105;
        } else if (this.transform.name == "crab(Clone)") {
            Maxhp = 1800;
            Hp = Maxhp;
            Dmg = 270;
            Arm = 155;
            Exp = 15000;
            Energy = 120;
        } else if (this.transform.name == "armadillo(Clone)") {
            Maxhp = 2000;
            Hp = Maxhp;
            Dmg = 285;
            Arm = 165;
            Exp = 20000;
            Energy = 135;
        } else if (this.transform.name == "ant(Clone)") {
            Maxhp = 2200;
            Hp = Maxhp;
            Dmg = 340;
            Arm = 200;
            Exp = 25000;
            Energy = 150;
        } else if (this.transform.name == "lizard(Clone)") {
            Maxhp = 2500;
            Hp = Maxhp;
            Dmg = 370;
            Arm = 210;
            Exp = 35000;
            Energy = 165;
        } else if (this.transform.name == "desertrat(Clone)") {
            Maxhp = 2800;
            Hp = Maxhp;
            Dmg = 395;
            Arm = 235;
            Exp = 45000;
            Energy = 175;
        } else if (this.transform.name == "meerkat(Clone)") {
            Maxhp = 3200;
            Hp = Maxhp;
            Dmg = 425;
            Arm = 250;
            Exp = 60000;
            Energy = 195;
        } else if (this.transform.name == "turtle(Clone)") {
            Maxhp = 3500;
            Hp = Maxhp;
            Dmg = 450;
            Arm = 275;
            Exp = 75000;
            Energy = 215;
        } else if (this.transform.name == "snake(Clone)") {
            Maxhp = 3300;
            Hp = Maxhp;
            Dmg = 480;
            Arm = 285;
            Exp = 90000;
            Energy = 235;
        } else if (this.transform.name == "fox(Clone)") {
            Maxhp = 3700;
            Hp = Maxhp;
            Dmg = 515;
            Arm = 305;
            Exp = 110000;
            Energy = 255;
        } else if (this.transform.name == "digger(Clone)") {
            Maxhp = 3900;
            Hp = Maxhp;
            Dmg = 545;
            Arm = 320;
            Exp = 130000;
            Energy = 280;
        } else if (this.transform.name == "bigfrog(Clone)") {
            Maxhp = 3900;
            Hp = Maxhp;
            Dmg = 630;
            Arm = 370;
            Exp = 145000;
            Energy = 290;
        } else if (this.transform.name == "crawfish(Clone)") {
            Maxhp = 4150;
            Hp = Maxhp;
            Dmg = 685;
            Arm = 450;
            Exp = 170000;
            Energy = 310;
        } else if (this.transform.name == "leech(Clone)") {
            Maxhp = 4300;
            Hp = Maxhp;
            Dmg = 730;
            Arm = 430;
            Exp = 195000;
            Energy = 335;
        } else if (this.transform.name == "nutria(Clone)") {
            Maxhp = 4400;
            Hp = Maxhp;
            Dmg = 740;
            Arm = 450;
            Exp = 210000;
            Energy = 365;
        } else if (this.transform.name == "eatingplant(Clone)") {
            Maxhp = 4400;
            Hp = Maxhp;
            Dmg = 770;
            Arm = 445;
            Exp = 235000;
            Energy = 400;
        } else if (this.transform.name == "frogman(Clone)") {
            Maxhp = 4500;
            Hp = Maxhp;
            Dmg = 740;
            Arm = 525;
            Exp = 255000;
            Energy = 430;
        } else if (this.transform.name == "crocodile(Clone)") {
            Maxhp = 4800;
            Hp = Maxhp;
            Dmg = 800;
            Arm = 550;
            Exp = 285000;
            Energy = 465;
        } else if (this.transform.name == "catfishman(Clone)") {
            Maxhp = 5200;
            Hp = Maxhp;
            Dmg = 850;
            Arm = 600;
            Exp = 310000;
            Energy = 500;
        } else if (this.transform.name == "deer(Clone)") {
            Maxhp = 5450;
            Hp = Maxhp;
            Dmg = 900;
            Arm = 640;
            Exp = 335000;
            Energy = 530;
        } else if (this.transform.name == "rafflesia(Clone)") {
            Maxhp = 5650;
            Hp = Maxhp;
            Dmg = 920;
            Arm = 700;
            Exp = 360000;
            Energy = 570;
        } else if (this.transform.name == "owl(Clone)") {
            Maxhp = 5850;
            Hp = Maxhp;
            Dmg = 940;
            Arm = 730;
            Exp = 390000;
            Energy = 600;
        } else if (this.transform.name == "imp(Clone)") {
            Maxhp = 6100;
            Hp = Maxhp;
            Dmg = 1030;
            Arm = 720;
            Exp = 415000;
            Energy = 630;
        } else if (this.transform.name == "ent(Clone)") {
            Maxhp = 6250;
            Hp = Maxhp;
            Dmg = 1100;
            Arm = 810;
            Exp = 435000;
            Energy = 670;
        } else if (this.transform.name == "fixie(Clone)") {
            Maxhp = 6300;
            Hp = Maxhp;
            Dmg = 1220;
            Arm = 760;
            Exp = 460000;
            Energy = 710;
        } else if (this.transform.name == "dryad(Clone)") {
            Maxhp = 6450;
            Hp = Maxhp;
            Dmg = 1270;
            Arm = 790;
            Exp = 495000;
            Energy = 750;
        } else if (this.transform.name == "badger(Clone)") {
            Maxhp = 6700;
            Hp = Maxhp;
            Dmg = 1300;
            Arm = 830;
            Exp = 535000;
            Energy = 800;
        } else if (this.transform.name == "sheep(Clone)") {
            Maxhp = 7000;
            Hp = Maxhp;
            Dmg = 1370;
            Arm = 820;
            Exp = 635000;
            Energy = 920;
        } else if (this.transform.name == "wildpig(Clone)") {
            Maxhp = 7200;
            Hp = Maxhp;
            Dmg = 1400;
            Arm = 900;
            Exp = 680000;
            Energy = 1000;
        } else if (this.transform.name == "wolf(Clone)") {
            Maxhp = 7150;
            Hp = Maxhp;
            Dmg = 1470;
            Arm = 900;
            Exp = 725000;
            Energy = 1080;
        } else if (this.transform.name == "kobold(Clone)") {
            Maxhp = 7400;
            Hp = Maxhp;
            Dmg = 1500;
            Arm = 980;
            Exp = 770000;
            Energy = 1160;
        } else if (this.transform.name == "buffalo(Clone)") {
            Maxhp = 7600;
            Hp = Maxhp;
            Dmg = 1530;
            Arm = 1050;
            Exp = 820000;
            Energy = 1220;
        } else if (this.transform.name == "goblin(Clone)") {
            Maxhp = 7800;
            Hp = Maxhp;
            Dmg = 1600;
            Arm = 1100;
            Exp = 880000;
            Energy = 1300;
        } else if (this.transform.name == "golem(Clone)") {
            Maxhp = 8200;
            Hp = Maxhp;
            Dmg = 1530;
            Arm = 1280;
            Exp = 940000;
            Energy = 1400;
        } else if (this.transform.name == "centaur(Clone)") {
            Maxhp = 8000;
            Hp = Maxhp;
            Dmg = 1690;
            Arm = 1220;
            Exp = 1050000;
            Energy = 1500;
        } else if (this.transform.name == "scarecrow(Clone)") {
            Maxhp = 8300;
            Hp = Maxhp;
            Dmg = 1700;
            Arm = 1300;
            Exp = 1200000;
            Energy = 1600;
        } else if (this.transform.name == "girl(Clone)") {
            Maxhp = 8550;
            Hp = Maxhp;
            Dmg = 1730;
            Arm = 1350;
            Exp = 1320000;
            Energy = 1700;
        } else if (this.transform.name == "boy(Clone)") {
            Maxhp = 8800;
            Hp = Maxhp;
            Dmg = 1790;
            Arm = 1400;
            Exp = 1430000;
            Energy = 1800;
        } else if (this.transform.name == "woman(Clone)") {
            Maxhp = 9100;
            Hp = Maxhp;
            Dmg = 1820;
            Arm = 1450;
            Exp = 1550000;
            Energy = 1900;
        } else if (this.transform.name == "locust(Clone)") {
            Maxhp = 9350;
            Hp = Maxhp;
            Dmg = 1900;
            Arm = 1450;
            Exp = 1650000;
            Energy = 2050;
        } else if (this.transform.name == "thief(Clone)") {
            Maxhp = 9600;
            Hp = Maxhp;
            Dmg = 2000;
            Arm = 1400;
            Exp = 1750000;
            Energy = 2200;
        } else if (this.transform.name == "pig(Clone)") {
            Maxhp = 9850;
            Hp = Maxhp;
            Dmg = 2050;
            Arm = 1500;
            Exp = 1850000;
            Energy = 2350;
        } else if (this.transform.name == "pumpkin(Clone)") {
            Maxhp = 10500;
            Hp = Maxhp;
            Dmg = 2100;
            Arm = 1520;
            Exp = 1950000;
            Energy = 2500;
        } else if (this.transform.name == "singlewoman(Clone)") {
            Maxhp = 11000;
            Hp = Maxhp;
            Dmg = 2200;
            Arm = 1600;
            Exp = 2150000;
            Energy = 2750;
        } else if (this.transform.name == "tradespeople(Clone)") {
            Maxhp = 11700;
            Hp = Maxhp;
            Dmg = 2300;
            Arm = 1600;
            Exp = 2250000;
            Energy = 2850;
        } else if (this.transform.name == "man(Clone)") {
            Maxhp = 11500;
            Hp = Maxhp;
            Dmg = 2400;
            Arm = 1650;
            Exp = 2350000;
            Energy = 2950;
        } else if (this.transform.name == "cow(Clone)") {
            Maxhp = 12200;
            Hp = Maxhp;
            Dmg = 2250;
            Arm = 1900;
            Exp = 2470000;
            Energy = 3100;
        } else if (this.transform.name == "blacksmith(Clone)") {
            Maxhp = 12000;
            Hp = Maxhp;
            Dmg = 2500;
            Arm = 1800;
            Exp = 2600000;
            Energy = 3250;
        } else if (this.transform.name == "adventurer(Clone)") {
            Maxhp = 12800;
            Hp = Maxhp;
            Dmg = 2600;
            Arm = 1850;
            Exp = 2700000;
            Energy = 3400;
        } else if (this.transform.name == "vigilante(Clone)") {
            Maxhp = 13600;
            Hp = Maxhp;
            Dmg = 2600;
            Arm = 2000;
            Exp = 2800000;
            Energy = 3550;
        } else if (this.transform.name == "vigilanteleader(Clone)") {
            Maxhp = 15000;
            Hp = Maxhp;
            Dmg = 2650;
            Arm = 2100;
            Exp = 2900000;
            Energy = 3700;
        } else if (this.transform.name == "dobermann(Clone)") {
            Maxhp = 14000;
            Hp = Maxhp;
            Dmg = 2850;
            Arm = 2250;
            Exp = 3000000;
            Energy = 3900;
        } else if (this.transform.name == "guard(Clone)") {
            Maxhp = 14000;
            Hp = Maxhp;
            Dmg = 2900;
            Arm = 2400;
            Exp = 3100000;
            Energy = 4100;
        } else if (this.transform.name == "priest(Clone)") {
            Maxhp = 13500;
            Hp = Maxhp;
            Dmg = 3150;
            Arm = 2400;
            Exp = 3200000;
            Energy = 4300;
        } else if (this.transform.name == "mercenary(Clone)") {
            Maxhp = 14000;
            Hp = Maxhp;
            Dmg = 3250;
            Arm = 2450;
            Exp = 3350000;
            Energy = 4500;
        } else if (this.transform.name == "witch(Clone)") {
            Maxhp = 15000;
            Hp = Maxhp;
            Dmg = 3500;
            Arm = 2350;
            Exp = 3450000;
            Energy = 4700;
        } else if (this.transform.name == "assassin(Clone)") {
            Maxhp = 14000;
            Hp = Maxhp;
            Dmg = 3850;
            Arm = 2150;
            Exp = 3600000;
            Energy = 4900;
        } else if (this.transform.name == "archer(Clone)") {
            Maxhp = 16000;
            Hp = Maxhp;
            Dmg = 3800;
            Arm = 2300;
            Exp = 3750000;
            Energy = 5100;
        } else if (this.transform.name == "shieldman(Clone)") {
            Maxhp = 23000;
            Hp = Maxhp;
            Dmg = 3600;
            Arm = 2600;
            Exp = 3900000;
            Energy = 5300;
        } else if (this.transform.name == "maid(Clone)") {
            Maxhp = 22000;
            Hp = Maxhp;
            Dmg = 3800;
            Arm = 2500;
            Exp = 4400000;
            Energy = 6250;
        } else if (this.transform.name == "butler(Clone)") {
            Maxhp = 24000;
            Hp = Maxhp;
            Dmg = 3800;
            Arm = 2700;
            Exp = 4600000;
            Energy = 6600;
        } else if (this.transform.name == "princess(Clone)") {
            Maxhp = 23000;
            Hp = Maxhp;
            Dmg = 4000;
            Arm = 2750;
            Exp = 4800000;
            Energy = 7050;
        } else if (this.transform.name == "womanknight(Clone)") {
            Maxhp = 25000;
            Hp = Maxhp;
            Dmg = 4200;
            Arm = 2800;
            Exp = 5050000;
            Energy = 7500;
        } else if (this.transform.name == "magician(Clone)") {
            Maxhp = 26000;
            Hp = Maxhp;
            Dmg = 4300;
            Arm = 2900;
            Exp = 5200000;
            Energy = 7950;
        } else if (this.transform.name == "count(Clone)") {
            Maxhp = 28000;
            Hp = Maxhp;
            Dmg = 4450;
            Arm = 2950;
            Exp = 5400000;
            Energy = 8400;
        } else if (this.transform.name == "duke(Clone)") {
            Maxhp = 27000;
            Hp = Maxhp;
            Dmg = 4600;
            Arm = 3050;
            Exp = 5700000;
            Energy = 8650;
        } else if (this.transform.name == "royalguard(Clone)") {
            Maxhp = 30000;
            Hp = Maxhp;
            Dmg = 4800;
            Arm = 3200;
            Exp = 6000000;
            Energy = 9000;
        }
        
        

        // Must run after the stat table so the timed debuffs restore the table values.
        tempDmg = Dmg;
        tempArm = Arm;

    }

	void Update () {

        // Stun lasts just over 2 seconds of frames. Dmg is forced to 0 on every frame, and another
        // stun during that time leaves the timer running as it was.
        if(stunbool) {
            stuntime += Time.deltaTime;
            Dmg = 0;
            if(stuntime > 2f) {
                Dmg = tempDmg;
                stuntime = 0;
                stunbool = false;
            }
        }
        // The 20% cut is applied only on the frame when the timer is still 0, so it happens once
        // per run; for example, Dmg 145 becomes 116 for 5 seconds. Another lightning hit during
        // the run sets the flag again but does not extend it.
        if(dmgdownbool) {
            if(dmgdowntime == 0) {
                Dmg = (int)(Dmg * 0.8f);
            }
            
            dmgdowntime += Time.deltaTime;
            if(dmgdowntime > 5f) {
                Dmg = tempDmg;
                dmgdowntime = 0;
                dmgdownbool = false;
            }
        }
        // Same pattern for armour, for example Arm 90 becomes 72 for 5 seconds. A lower Arm raises
        // the Pain of normal, scar, smash and triple-attack hits, which subtract Arm.
        if(armdownbool) {
            if(armdowntime == 0) {
                Arm = (int)(Arm * 0.8f);
            }
            
            armdowntime += Time.deltaTime;
            if(armdowntime > 5f) {
                Arm = tempArm;
                armdowntime = 0;
                armdownbool = false;
            }
        }

        // "expbuff" is a global key, not tied to the slot. On this enemy's first buffed frame, Exp
        // and Energy rise by 10% and are truncated, so Exp 250 becomes 275 while Energy 5 stays 5.
        // The first enemy whose timer passes 20 seconds clears the key for all enemies.
        expbuffbool = PlayerPrefs.GetInt("expbuff");
        if(PlayerPrefs.GetInt("expbuff") == 1) {
            if(exptime == 0) {
                Exp = (int)(Exp + Exp * 0.1f);
                Energy = (int)(Energy + Energy * 0.1f);
            }
            exptime += Time.deltaTime;
            if(exptime > 20f) {
                exptime = 0;
                PlayerPrefs.SetInt("expbuff", 0);
            }
        } else if(PlayerPrefs.GetInt("expbuff") == 0){
            exptime = 0;
        }
        // Poison ticks every 1.1 seconds, five times per run. It goes straight to Hp, so it skips
        // Arm, the damage floor and DmgText, and shows only the poison effect. Example: Hp 100 and
        // poisondmg 40 go 60, 20, then -20, and Expbool turns on at Hp 20.
        if(poisoningbool) {
            poisontime += Time.deltaTime;
            if(poisontime > 1.1f) {
                Instantiate(poison, new Vector3(enermyx, enermyy + 0.1f, -3), Quaternion.identity);
                Hp -= poisondmg;
                if(Hp - poisondmg <= 0) {
                    Expbool = true;
                }
                // 몬스터 체력이 0이면?
                if(Hp <= 0) {
                    Expbool = false;
                    // 몬스터킬 증가
                    enermykill = PlayerPrefs.GetInt("enermykill");
                    enermykill++;
                    PlayerPrefs.SetInt("enermykill", enermykill);
                    // 디아이 생성
                    Instantiate(die, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                    // 에너지 생성
                    Energyran = Random.Range(1, 4);
                    if(Energyran == 1) {
                        Energy = Energy;
                    } else if(Energyran == 2) {
                        Energy *= 2;
                    } else if(Energyran == 3) {
                        Energy *= 3;
                    }
                    // Both calls spend their totals down to the drop pickups, so they must run
                    // before Destroy and after the Energy multiplier.
                    Energycreate();
                    // 경험치 생성
                    Expcreate();
                    // 몬스터 사망
                    Destroy(this.gameObject);
                }
                // Reset on the killing tick as well; Destroy takes effect only after the current
                // frame, so the rest of Update still runs for this enemy.
                poisontime = 0;
                poisoncount++;
                // 포이즌 5번치면 꺼짐
                if(poisoncount == 5) {
                    poisoningbool = false;
                    poisoncount = 0;
                }
            }
        }
        // An enemy that the poison has just killed bleeds no more, so it dies once.
        if(hemorrhagebool && Hp > 0) {
            // Bleed ticks every 1.3 seconds, five times per run. It uses the same Hp, Expbool and
            // death logic as poison, with its own timer and count.
            hemorrhagetime += Time.deltaTime;
            if(hemorrhagetime > 1.3f) {
                Instantiate(hemorrhage, new Vector3(enermyx, enermyy + 0.1f, -3), Quaternion.identity);
                Hp -= hemorrhagedmg;
                if(Hp - hemorrhagedmg <= 0) {
                    Expbool = true;
                }
                // 몬스터 체력이 0이면?
                if(Hp <= 0) {
                    Expbool = false;
                    // 몬스터킬 증가
                    enermykill = PlayerPrefs.GetInt("enermykill");
                    enermykill++;
                    PlayerPrefs.SetInt("enermykill", enermykill);
                    // 디아이 생성
                    Instantiate(die, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                    // 에너지 생성
                    Energyran = Random.Range(1, 4);
                    if(Energyran == 1) {
                        Energy = Energy;
                    } else if(Energyran == 2) {
                        Energy *= 2;
                    } else if(Energyran == 3) {
                        Energy *= 3;
                    }
                    Energycreate();
                    // 경험치 생성
                    Expcreate();
                    // 몬스터 사망
                    Destroy(this.gameObject);
                }
                // Another scar hit during a run sets the flag and damage again but does not reset
                // the tick count.
                hemorrhagetime = 0;
                hemorrhagecount++;
                // 출혈 5번치면 꺼짐
                if(hemorrhagecount == 5) {
                    hemorrhagebool = false;
                    hemorrhagecount = 0;
                }
            }
        }

        // 몬스터 움직이기
        if(vibration) {
            // With rl true the enemy first moves left, away from the player, to 0.05 below rest,
            // then right to 0.05 above, then back to rest. At 0.025 per frame this takes about
            // eight frames, and the directions mirror when rl is false.
            if(vib == 0) {
                if(rl) {
                    rlx -= 0.025f;
                    if(enermyx - 0.05f >= rlx) {
                        vib = 1;
                    }
                } else {
                    rlx += 0.025f;
                    if(rlx >= enermyx + 0.05f) {
                        vib = 1;
                    }
                }
            } else if(vib == 1) {
                if(rl) {
                    rlx += 0.025f;
                    if(enermyx + 0.05f <= rlx) {
                        vib = 2;
                    }
                } else {
                    rlx -= 0.025f;
                    if(rlx <= enermyx - 0.05f) {
                        vib = 2;
                    }
                }
            } else if(vib == 2) {
                if(rl) {
                    rlx -= 0.025f;
                    if(enermyx >= rlx) {
                        vib = 0;
                        vibration = false;
                    }
                } else {
                    rlx += 0.025f;
                    if(rlx >= enermyx) {
                        vib = 0;
                        vibration = false;
                    }
                }
            }
            // 애매하게 정지하는거 방지
            this.transform.localPosition = new Vector3(rlx, enermyy, -1f);
        }
        if(this.transform.localRotation.y == 180) {
            stackz = -2;
        } else if(this.transform.localRotation.y == 180) {
            stackz = -3;
        }
	}

    void OnTriggerEnter2D(Collider2D other) {

        // Computed on every trigger, but used only by the "0_Monster" branch; spell damage is not
        // randomised.
        dmgran = Random.Range(900, 1100) * 0.001f;

        // Read fresh each hit, so a skill change elsewhere applies from the next hit on.
        attackskill = PlayerPrefs.GetInt("attackskill");
        // 독 속성이면?
        if(PlayerPrefs.GetInt("poision" + datan) == 1) {
            poisionbool = true;
        }

        // 몬스터 공격 받으면 데미지 넣기
        if(other.transform.name == "0_Monster") {

            // With the stack flag at 1, hits one to five count stackn up to 5, and the sixth hit
            // resets it and fires the stack explosion. The count then starts again, so one hit in
            // six explodes.
            if(stackn < 5) {
                if(stack == 1) {
                    stackn++;
                }
            } else if(stackn == 5) {
                stackn = 0;
                attackskill = 5;
            }

            // 공격
            if(attackskill == 0) {
                if(monster == 0) {
                    Instantiate(attack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                } else if(monster == 1) {
                    Instantiate(batattack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                } else if(monster == 2) {
                    Instantiate(ghostattack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                }
                // 데미지 계산
                Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) - Arm;
            }
            // 상처내기
            else if(attackskill == 1) {
                Instantiate(scar, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                // Adds three times the player's Dex on top of the normal formula, and starts or
                // refreshes the bleed with the player's hemorrhagedmg.
                Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Dex * 3 - Arm;
                hemorrhagebool = true;
                hemorrhagedmg = other.gameObject.GetComponent<monster>().hemorrhagedmg;
            }
            // 휘두르기
            else if(attackskill == 2) {
                Instantiate(smash, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                // Adds five times the player's Str on top of the normal formula.
                Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str * 5 - Arm;
            }
            // 세번베기
            else if(attackskill == 3) {
                Instantiate(tripleattack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                // Adds three times the player's Str and three times the player's Dex on top of the
                // normal formula.
                Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str * 3 + other.gameObject.GetComponent<monster>().Dex * 3 - Arm;
            }
            // 스턴
            else if(attackskill == 4) {
                GameObject _stunattack = Instantiate(stun, new Vector3(enermyx, enermyy + 0.25f, -3), Quaternion.identity) as GameObject;
                // Parented to the enemy so the stun effect stays on it and is destroyed with it.
                _stunattack.transform.parent = this.transform;
                // Unlike skills 0 to 3, stun damage does not subtract Arm.
                Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str * 3;
                stunbool = true;
            }
            // 스택폭발
            else if(attackskill == 5) {
                Instantiate(stackexplosion, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
                // Also ignores Arm. Resetting attackskill changes only this local copy; the saved
                // key is read again on the next hit.
                Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str * 5 + other.gameObject.GetComponent<monster>().Dex * 5;
                
                attackskill = 0;
            }
            // 독 속성이면?
            if(poisionbool) {
                // poisondmg is taken from the current hit; the tick count and timer of a running
                // poison carry on.
                poisoningbool = true;
                poisondmg = other.gameObject.GetComponent<monster>().poisondmg;
            }
            // 피격시 데미지 밸런스
            if(stage == 1) {
                if(Pain <= 3) {
                    Painran = Random.Range(1, 4);
                    Pain = Painran;
                }
            } else if(stage == 2) {
                if(Pain <= 10) {
                    Painran = Random.Range(1, 11);
                    Pain = Painran;
                }
            } else if(stage == 3) {
                if(Pain <= 18) {
                    Painran = Random.Range(1, 19);
                    Pain = Painran;
                }
            } else if(stage == 4) {
                if(Pain <= 25) {
                    Painran = Random.Range(1, 26);
                    Pain = Painran;
                }
            } else if(stage == 5) {
                if(Pain <= 40) {
                    Painran = Random.Range(1, 41);
                    Pain = Painran;
                }
            } else if(stage == 6) {
                if(Pain <= 55) {
                    Painran = Random.Range(1, 56);
                    Pain = Painran;
                }
            } else if(stage == 7) {
                if(Pain <= 80) {
                    Painran = Random.Range(1, 81);
                    Pain = Painran;
                }
            } else if(stage == 8) {
                if(Pain <= 120) {
                    Painran = Random.Range(1, 121);
                    Pain = Painran;
                }
            } else if(stage == 9) {
                if(Pain <= 200) {
                    Painran = Random.Range(1, 201);
                    Pain = Painran;
                }
            } else if(stage == 10) {
                if(Pain <= 400) {
                    Painran = Random.Range(1, 401);
                    Pain = Painran;
                }
            }

            // 몬스터 회전
            monsterx = other.gameObject.GetComponent<monster>().monsterx;
            // The rest position is refreshed here, after this hit's effects have already spawned
            // at the old coordinates.
            enermyx = this.transform.localPosition.x;
            enermyy = this.transform.localPosition.y;
            // The enemy faces the player: 0 degrees when the player is at or to its right, 180
            // degrees around y otherwise. rl records the side for the shake.
            if(monsterx >= enermyx) {
                this.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                rl = true;
            } else {
                this.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
                rl = false;
            }
            // 몬스터 진동
            vibration = true;

            // 데미지 텍스트 색 일반 공격
            PlayerPrefs.SetInt("enermydmgcolor", 0);
            DmgText();

        }
        // 파이어볼에 맞으면?
        else if(other.transform.name == "fireball(Clone)") {
            // Spell damage comes straight from the spell's component, with no Arm, random factor
            // or stage floor.
            Pain = other.gameObject.GetComponent<fireball>().Dmg;
            // 몬스터 진동
            vibration = true;
            // 데미지 텍스트 색 파이어볼
            PlayerPrefs.SetInt("enermydmgcolor", 1);
            DmgText();

        }
        // 토네이튜(토네이도)에 맞으면?
        else if(other.transform.name == "tornado(Clone)") {
            // This spell also spawns its own hit effect, one unit further forward in z than the
            // other effects.
            Instantiate(tornadoattack, new Vector3(enermyx, enermyy, -4), Quaternion.identity);
            Pain = other.gameObject.GetComponent<tornado>().Dmg;
            // 몬스터 진동
            vibration = true;
            // 데미지 텍스트 색 파이어볼
            PlayerPrefs.SetInt("enermydmgcolor", 1);
            DmgText();
        }
        // 블리츠오(블리자드)에 맞으면?
        else if(other.transform.name == "blizzard(Clone)") {
            Pain = other.gameObject.GetComponent<blizzard>().Dmg;
            // 몬스터 진동
            vibration = true;
            // 데미지 텍스트 색 파이어볼
            PlayerPrefs.SetInt("enermydmgcolor", 1);
            DmgText();
        }
        // 라이트닝(라이트닝)에 맞으면?
        else if(other.transform.name == "lightning(Clone)") {
            // Lightning also starts the 5-second 20% damage cut in Update.
            dmgdownbool = true;
            Pain = other.gameObject.GetComponent<lightning>().Dmg;
            // 몬스터 진동
            vibration = true;
            // 데미지 텍스트 색 파이어볼
            PlayerPrefs.SetInt("enermydmgcolor", 1);
            DmgText();
        }
        // 얼스퀘이크(지진)에 맞으면?
        else if(other.transform.name == "earthquake(Clone)") {
            // Earthquake also starts the 5-second 20% armour cut in Update.
            armdownbool = true;
            Pain = other.gameObject.GetComponent<earthquake>().Dmg;
            // 몬스터 진동
            vibration = true;
            // 데미지 텍스트 색 파이어볼
            PlayerPrefs.SetInt("enermydmgcolor", 1);
            DmgText();
        }
        // 몬스터 체력이 0이면?
        if(Hp <= 0) {
            // 몬스터킬 증가
            enermykill = PlayerPrefs.GetInt("enermykill");
            enermykill++;
            PlayerPrefs.SetInt("enermykill", enermykill);
            // 디아이 생성
            Instantiate(die, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
            // 에너지 생성
            Energyran = Random.Range(1, 4);
            if(Energyran == 1) {
                Energy = Energy;
            } else if(Energyran == 2) {
                Energy *= 2;
            } else if(Energyran == 3) {
                Energy *= 3;
            }
            Energycreate();
            // 경험치 생성
            Expcreate();
            // 몬스터 사망
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// The text height rises by 0.05 per stage, from 0.2 above the enemy at stage 1 to 0.65 at
    /// stage 10. For other stages dmgtexty keeps its previous value.
    /// </summary>
    void DmgText() {
        // 데미지 텍스트 몬스터 y좌표
        if(stage == 1) {
            dmgtexty = enermyy + 0.2f;
        } else if(stage == 2) {
            dmgtexty = enermyy + 0.25f;
        } else if(stage == 3) {
            dmgtexty = enermyy + 0.3f;
        } else if(stage == 4) {
            dmgtexty = enermyy + 0.35f;
        } else if(stage == 5) {
            dmgtexty = enermyy + 0.4f;
        } else if(stage == 6) {
            dmgtexty = enermyy + 0.45f;
        } else if(stage == 7) {
            dmgtexty = enermyy + 0.5f;
        } else if(stage == 8) {
            dmgtexty = enermyy + 0.55f;
        } else if(stage == 9) {
            dmgtexty = enermyy + 0.6f;
        } else if(stage == 10) {
            dmgtexty = enermyy + 0.65f;
        }
        // 몬스터 체력을 깎아주자
        Hp -= Pain;
        // Written to a global key and not read back in this class.
        PlayerPrefs.SetInt("enermyPain", Pain);
        // 데미지 텍스트 표시
        GameObject _dmgtext = Instantiate(dmgtext, new Vector3(enermyx, dmgtexty, -3f), Quaternion.identity) as GameObject;
        _dmgtext.transform.parent = _enermydmg.transform;
    }
    void Energycreate() {
        // Splits Energy into pickups from the largest coin down. Energy 21 spawns two energy_1 and
        // one energy_0. The loop uses Energy up completely, and zero or negative Energy spawns
        // nothing.
        while(Energy >= 10000) {
            Energy -= 10000;
            Instantiate(energy_4, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Energy >= 1000) {
            Energy -= 1000;
            Instantiate(energy_3, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Energy >= 100) {
            Energy -= 100;
            Instantiate(energy_2, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Energy >= 10) {
            Energy -= 10;
            Instantiate(energy_1, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Energy >= 1) {
            Energy -= 1;
            Instantiate(energy_0, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
    }
    void Expcreate() {
        // Splits Exp into pickups from the largest denomination down to 10. Anything under 10
        // spawns nothing, so Exp 275 gives two exp_1 and seven exp_0, and the remaining 5 is
        // dropped.
        while(Exp >= 100000000) {
            Exp -= 100000000;
            Instantiate(exp_7, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Exp >= 10000000) {
            Exp -= 10000000;
            Instantiate(exp_6, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Exp >= 1000000) {
            Exp -= 1000000;
            Instantiate(exp_5, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Exp >= 100000) {
            Exp -= 100000;
            Instantiate(exp_4, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Exp >= 10000) {
            Exp -= 10000;
            Instantiate(exp_3, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Exp >= 1000) {
            Exp -= 1000;
            Instantiate(exp_2, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Exp >= 100) {
            Exp -= 100;
            Instantiate(exp_1, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
        while(Exp >= 10) {
            Exp -= 10;
            Instantiate(exp_0, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
        }
    }
}
