/*
 * Builds the player's creature from the save slot in PlayerPrefs, keeps its HP, MP, experience and
 * energy up to date every frame, and applies damage when other colliders touch it. Start reads the
 * slot, picks one of three species and an evolution stage from 0 to 10, loads that body prefab,
 * sizes the trigger collider and derives all stats from the saved base values plus level. Update
 * polls PlayerPrefs keys such as mpcost, healing and the buff flags, clears the one-shot ones
 * after use, and redraws four bars by scaling and shifting child objects. OnTriggerEnter2D picks a
 * damage source by the other object's name, subtracts the damage and either revives the creature
 * or shows the death overlay and pauses time. Start must run before the other two, because they
 * rely on the prefabs, maxima and slot index it sets.
 */
using UnityEngine;

/// <summary>
/// Positions for effects and damage text come from this object's own localPosition, so the
/// component is expected to sit on the moving creature itself.
/// </summary>
public class monster : MonoBehaviour {
    /// <summary>
    /// Fetched from the same GameObject in Start; its clip is chosen by species and played on most
    /// trigger contacts.
    /// </summary>
    private AudioSource audioSource;
    /// <summary>
    /// One attack clip per species; Start copies the matching one into the AudioSource.
    /// </summary>
    public AudioClip slimeattack;
    public AudioClip batattack;
    public AudioClip ghostattack;
    //몬스터 경로
    public Transform _monster;
    /// <summary>
    /// Parent of the body prefab instantiated in Start.
    /// </summary>
    public Transform _monsterrot;
    /// <summary>
    /// Parent of each floating damage-number object.
    /// </summary>
    public Transform _monsterdmg;
    //몬스터하드코딩
    private string babyslime = "Prefabs/monster/slime/1_babyslime";
    private string smallslime = "Prefabs/monster/slime/2_smallslime";
    private string slime = "Prefabs/monster/slime/3_slime";
    private string poisionslime = "Prefabs/monster/slime/4_poisionslime";
    private string swampslime = "Prefabs/monster/slime/5_swampslime";
    private string blueslime = "Prefabs/monster/slime/6_blueslime";
    private string angryslime = "Prefabs/monster/slime/7_angryslime";
    private string slimewarrior = "Prefabs/monster/slime/8_slimewarrior";
    private string slimeknight = "Prefabs/monster/slime/9_slimeknight";
    private string slimehero = "Prefabs/monster/slime/10_slimehero";
    private string kingslime = "Prefabs/monster/slime/11_kingslime";
    /// <summary>
    /// Resources paths for species 1, in the same evolution order as the slime list.
    /// </summary>
    private string babybat = "Prefabs/monster/bat/1_babybat";
    private string smallbat = "Prefabs/monster/bat/2_smallbat";
    private string bat = "Prefabs/monster/bat/3_bat";
    private string poisionbat = "Prefabs/monster/bat/4_poisionbat";
    private string swampbat = "Prefabs/monster/bat/5_swampbat";
    private string windbat = "Prefabs/monster/bat/6_windbat";
    private string bloodbat = "Prefabs/monster/bat/7_bloodbat";
    private string bampir = "Prefabs/monster/bat/8_bampir";
    private string vampire = "Prefabs/monster/bat/9_vampire";
    private string vampirecount = "Prefabs/monster/bat/10_vampirecount";
    private string vampireload = "Prefabs/monster/bat/11_vampireload";
    /// <summary>
    /// Resources paths for species 2, in the same evolution order.
    /// </summary>
    private string babyghost = "Prefabs/monster/ghost/1_babyghost";
    private string smallghost = "Prefabs/monster/ghost/2_smallghost";
    private string ghost = "Prefabs/monster/ghost/3_ghost";
    private string poisionghost = "Prefabs/monster/ghost/4_poisionghost";
    private string swampghost = "Prefabs/monster/ghost/5_swampghost";
    private string specter = "Prefabs/monster/ghost/6_specter";
    private string banshee = "Prefabs/monster/ghost/7_banshee";
    private string phantom = "Prefabs/monster/ghost/8_phantom";
    private string phantommage = "Prefabs/monster/ghost/9_phantommage";
    private string ripper = "Prefabs/monster/ghost/10_ripper";
    private string nightmare = "Prefabs/monster/ghost/11_nightmare";
    //하드코딩
    //스킬UI
    public GameObject reg;
    public GameObject you;
    public GameObject die;
    public GameObject black;
    public GameObject stackcre;
    public GameObject bossstack;
    public GameObject bossstackexplo;
    public GameObject levelup;
    public GameObject bubblepang;
    public GameObject dmgtext;
    //스킬UI끝
    //몬스터스킬스텟
    public BoxCollider2D boxCollider;
    /// <summary>
    /// Hp and Mp are current values and MaxHp and MaxMp their ceilings. All six are recomputed on
    /// level-up and when the all-stat buff ends, and those recomputations refill Hp and Mp.
    /// </summary>
    public int MaxHp, MaxMp, Hp, Mp, Dmg, Arm;
    /// <summary>
    /// Snapshot of Dmg, Arm and Sp taken when the money buff starts, so that exactly those values
    /// can be restored 30 seconds later.
    /// </summary>
    private int tempDmg, tempArm, tempSp;
    /// <summary>
    /// Damage multiplier drawn on each contact. Random.Range with int bounds excludes the maximum,
    /// so the value lies from 0.900 to 1.099.
    /// </summary>
    private float dmgran;
    /// <summary>
    /// Written to speed_&lt;slot&gt; whenever it is computed; nothing in this component reads it
    /// back.
    /// </summary>
    public float Speed;
    /// <summary>
    /// Pain holds the damage of the latest contact. poisondmg and hemorrhagedmg are derived only
    /// once, at the end of Start.
    /// </summary>
    public int Sp, Pain, poisondmg, hemorrhagedmg;
    /// <summary>
    /// Painran is the random replacement used when a computed hit falls at or below its floor. es
    /// is read from the es key and must be 0 for the attack sound to play.
    /// </summary>
    private int Painran, es;
    /// <summary>
    /// Kill counter read from and written back to PlayerPrefs only on death, where it is halved.
    /// </summary>
    private int enermykill;
    /// <summary>
    /// Final attributes: saved base value plus a per-level bonus, which depends on species. Buffs
    /// modify these in place.
    /// </summary>
    public int Str, Dex, Int, Con, Soul;
    /// <summary>
    /// Save slot index. It is appended to most PlayerPrefs keys so that each slot keeps its own
    /// values.
    /// </summary>
    private int datan;
    /// <summary>
    /// monsters is the species (0, 1 or 2) and drives every species branch. stage picks the damage
    /// floor for ordinary enemies.
    /// </summary>
    private int level,stage,monsters;
    /// <summary>
    /// 0 to 10; selects the body prefab, the collider size and the height of damage text.
    /// </summary>
    public int evolution;
    /// <summary>
    /// Total energy points ever earned; the energy needed for the next point is ten times this.
    /// </summary>
    private int accumulatepoint;
    /// <summary>
    /// MaxExp is level cubed times 100, so level 2 needs 800 and level 3 needs 2700.
    /// </summary>
    public int MaxExp, Exp, MaxEnergy, Energy;
    private int point;
    /// <summary>
    /// Refreshed from localPosition each Update and used as the x of spawned effects and damage
    /// text.
    /// </summary>
    public float monsterx;
    /// <summary>
    /// dmgtexty is set only in the damage branch of OnTriggerEnter2D, from monstery plus an
    /// evolution-based offset.
    /// </summary>
    private float monstery, dmgtexty;
    /// <summary>
    /// Each timer accumulates Time.deltaTime and is reset to 0 when its period ends. avoid instead
    /// holds the integer avoid_&lt;slot&gt; flag read every frame.
    /// </summary>
    private float mptime,regentime,armtime,dmgtime,sptime,alltime,moneytime,invincibletime,avoidtime,avoid;
    private bool bossstackminus;
    /// <summary>
    /// Accumulates only while the creature is more than 2.5 units from the boss point; every 3
    /// seconds it removes three boss stacks.
    /// </summary>
    public float bossstacktime;
    /// <summary>
    /// While either flag is true, contacts deal no damage because Pain is forced to 0.
    /// </summary>
    public  bool invinciblebool, avoidbool;
    //몬스터스킬스텟끝
    //HPBAR, MPBAR
    public GameObject Hpbar;
    /// <summary>
    /// HpUnit is one percent of MaxHp and HpControl the whole number of percent missing, from 0 to
    /// 100 while Hp is within range.
    /// </summary>
    private float HpUnit;
    private int HpControl;
    private float HpPos, HpSca;
    /// <summary>
    /// MP bar, driven by the same percent-missing scheme as the HP bar.
    /// </summary>
    public GameObject Mpbar;
    private float MpUnit;
    private int MpControl;
    private float MpPos, MpSca;
    //HP,MPBAR끝
    //몬스터스킬
    public int regeneration;
    /// <summary>
    /// stack set to 1 marks touched objects with a stack effect. revival set to 1 grants one
    /// revival; only the field is cleared when it is used.
    /// </summary>
    private int stack,revival;
    //몬스터스킬끝
    //보스 스택
    public int bossstackn,stackn;
    /// <summary>
    /// Reset to (0, 2) at the start of each distance check, so this fixed point is the reference
    /// for stack decay.
    /// </summary>
    public float bossx, bossy;
    //보스스택끝
    //EXPBAR, ENERGYBAR
    public GameObject Expbar;
    private float ExpUnit;
    private int ExpControl;
    private float ExpPos, ExpSca;
    private bool Expbool;
    /// <summary>
    /// Energy bar, scaled by whole percent of MaxEnergy reached.
    /// </summary>
    public GameObject Energybar;
    private float  EnergyUnit;
    private int EnergyControl;
    private float EnergyPos, EnergySca;
    private int Energyran;
    //EXPBAR,ENERGYBAR끝
    private string monsterpath;
    /// <summary>
    /// Reading level and base stats must come before the species branches, because every formula
    /// there uses them. The EXP and energy bars are drawn here once because MaxExp and MaxEnergy
    /// are first known here.
    /// </summary>
    void Start()
    {
        // Time.timeScale is global and persists between scenes; the death branch sets it to 0, so
        // it is set back to 1 on each start.
        Time.timeScale = 1;
        boxCollider = gameObject.GetComponent<BoxCollider2D>();
        audioSource = gameObject.GetComponent<AudioSource>();
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset slot index reads as slot 0.
        datan = PlayerPrefs.GetInt("datanumber");
        monsters = PlayerPrefs.GetInt("monster_" + datan);
        evolution = PlayerPrefs.GetInt("evolution_" + datan);
        stage = PlayerPrefs.GetInt("stage_" + datan);
        level= PlayerPrefs.GetInt("level_" + datan);
        // Example: saved level 3 gives 3*3*3*100 = 2700 experience needed for the next level.
        MaxExp = level * level * level * 100;
        Exp= PlayerPrefs.GetInt("exp_" + datan);
        Energy = PlayerPrefs.GetInt("energy_" + datan);
        point = PlayerPrefs.GetInt("point_" + datan);
        accumulatepoint = PlayerPrefs.GetInt("accumulatepoint_" + datan);
        // Example: accumulatepoint 4 gives MaxEnergy 40.
        MaxEnergy = accumulatepoint * 10;
        // Unlike the other keys, these three have no underscore between the name and the slot
        // number.
        revival = PlayerPrefs.GetInt("revival" + datan);
        regeneration = PlayerPrefs.GetInt("regeneration" + datan);
        stack= PlayerPrefs.GetInt("stack" + datan);
        //스킬UI
        reg = Resources.Load("Prefabs/skill/regeneration") as GameObject;
        you = Resources.Load("Prefabs/UI/you") as GameObject;
        die = Resources.Load("Prefabs/UI/die") as GameObject;
        black = Resources.Load("Prefabs/UI/ingame_black") as GameObject;
        stackcre = Resources.Load("Prefabs/skill/stack") as GameObject;
        bossstack = Resources.Load("Prefabs/skill/bossskill/bossstack") as GameObject;
        bossstackexplo = Resources.Load("Prefabs/skill/bossskill/bossstackexplo") as GameObject;
        levelup = Resources.Load("Prefabs/UI/levelup") as GameObject;
        bubblepang = Resources.Load("Prefabs/skill/heal") as GameObject;
        dmgtext = Resources.Load("Prefabs/UI/dmgtext") as GameObject;
        //스킬UI끝
        if (monsters == 0)
        {
            if (evolution == 0)
            {
                monsterpath = babyslime;
                boxCollider.size = new Vector2(0.4f, 0.35f);
            }
            else if (evolution == 1)
            {
                monsterpath = smallslime;
                boxCollider.size = new Vector2(0.45f, 0.35f);
            }
            else if (evolution == 2)
            {
                monsterpath = slime;
                boxCollider.size = new Vector2(0.5f, 0.4f);
            }
            else if (evolution == 3)
            {
                monsterpath = poisionslime;
                boxCollider.size = new Vector2(0.6f, 0.4f);
            }
            else if (evolution == 4)
            {
                monsterpath = swampslime;
                boxCollider.size = new Vector2(0.7f, 0.4f);
            }
            else if (evolution == 5)
            {
                monsterpath = blueslime;
                boxCollider.size = new Vector2(0.7f, 0.5f);
            }
            else if (evolution == 6)
            {
                monsterpath = angryslime;
                boxCollider.size = new Vector2(1.2f, 0.6f);
            }
            else if (evolution == 7)
            {
                monsterpath = slimewarrior;
                boxCollider.size = new Vector2(1.3f, 0.7f);
            }
            else if (evolution == 8)
            {
                monsterpath = slimeknight;
                boxCollider.size = new Vector2(1.4f, 0.7f);
            }
            else if (evolution == 9)
            {
                monsterpath = slimehero;
                boxCollider.size = new Vector2(1.2f, 0.55f);
            }
            else if (evolution == 10)
            {
                monsterpath = kingslime;
                boxCollider.size = new Vector2(1.4f, 0.6f);
            }
            // Species 0 gains 2 Str per level and 1 of each other attribute. Example: saved str 3
            // at level 5 gives Str 13.
            Str = PlayerPrefs.GetInt("str_" + datan) + level * 2;
            Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 1;
            Int = PlayerPrefs.GetInt("int_" + datan) + level * 1;
            Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
            Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
            // Example: Str 13 and Con 8 give MaxHp 130 + 400 = 530.
            MaxHp = Str * 10 + Con * 50;
            MaxMp = 100 + Int * 1 + Soul * 3;
            Hp = MaxHp;
            Mp = MaxMp;
            // Dmg depends only on Str here, so Str 13 gives Dmg 65.
            Dmg = Str * 5;
            Arm = Str * 1 + Dex * 5 + Con * 2;
            // Dex is scaled by 0.1 and truncated before adding thousandths. Example: Dex 47 gives
            // (int)4.7 = 4 and Speed 0.039; Dex 170 reaches the 0.052 cap.
            Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
            if(Speed>0.052f)
            {
                Speed = 0.052f;
            }
            // Saved per slot each time it is computed.
            PlayerPrefs.SetFloat("speed_" + datan, Speed);
            // Half of Soul is truncated. Example: Int 10 and Soul 7 give Sp 10 + 3 = 13.
            Sp = Int * 1 + (int)(Soul * 0.5f);
            audioSource.clip = slimeattack;
        }
        // Species 1 gains 2 Dex per level instead of Str, weights Con less in MaxHp, weights Soul
        // more in MaxMp and caps Speed at 0.055, reached at Dex 200.
        if (monsters == 1)
        {
            if (evolution == 0)
            {
                monsterpath = babybat;
                boxCollider.size = new Vector2(0.45f, 0.3f);
            }
            else if (evolution == 1)
            {
                monsterpath = smallbat;
                boxCollider.size = new Vector2(0.5f, 0.35f);
            }
            else if (evolution == 2)
            {
                monsterpath = bat;
                boxCollider.size = new Vector2(0.6f, 0.4f);
            }
            else if (evolution == 3)
            {
                monsterpath = poisionbat;
                boxCollider.size = new Vector2(0.6f, 0.45f);
            }
            else if (evolution == 4)
            {
                monsterpath = swampbat;
                boxCollider.size = new Vector2(0.65f, 0.45f);
            }
            else if (evolution == 5)
            {
                monsterpath = windbat;
                boxCollider.size = new Vector2(0.65f, 0.5f);
            }
            else if (evolution == 6)
            {
                monsterpath = bloodbat;
                boxCollider.size = new Vector2(0.7f, 0.55f);
            }
            else if (evolution == 7)
            {
                monsterpath = bampir;
                boxCollider.size = new Vector2(0.7f, 0.6f);
            }
            else if (evolution == 8)
            {
                monsterpath = vampire;
                boxCollider.size = new Vector2(0.7f, 0.6f);
            }
            else if (evolution == 9)
            {
                monsterpath = vampirecount;
                boxCollider.size = new Vector2(0.9f, 1f);
            }
            else if (evolution == 10)
            {
                monsterpath = vampireload;
                boxCollider.size = new Vector2(1.3f, 1.1f);
            }
            Str = PlayerPrefs.GetInt("str_" + datan) + level * 1;
            Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 2;
            Int = PlayerPrefs.GetInt("int_" + datan) + level * 1;
            Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
            Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
            MaxHp = Str * 10 + Con * 30;
            MaxMp = 100 + Int * 1 + Soul * 4;
            Hp = MaxHp;
            Mp = MaxMp;
            // Example: Str 8 and Dex 15 give Dmg 16 + 60 = 76.
            Dmg = Str * 2 + Dex * 4;
            Arm = Str * 2 + Dex * 2 + Con * 4;
            Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
            if(Speed>0.055f)
            {
                Speed = 0.055f;
            }
            PlayerPrefs.SetFloat("speed_" + datan, Speed);
            Sp = Int * 1 + (int)(Soul * 0.5f);
            audioSource.clip = batattack;
        }
        // Species 2 gains 2 Int per level and its Dmg is driven mainly by Int; its Speed cap of
        // 0.049 is reached at Dex 140.
        if (monsters == 2)
        {
            if (evolution == 0)
            {
                monsterpath = babyghost;
                boxCollider.size = new Vector2(0.3f, 0.4f);
            }
            else if (evolution == 1)
            {
                monsterpath = smallghost;
                boxCollider.size= new Vector2(0.4f, 0.4f);
            }
            else if (evolution == 2)
            {
                monsterpath = ghost;
                boxCollider.size = new Vector2(0.45f, 0.45f);
            }
            else if (evolution == 3)
            {
                monsterpath = poisionghost;
                boxCollider.size = new Vector2(0.55f, 0.55f);
            }
            else if (evolution == 4)
            {
                monsterpath = swampghost;
                boxCollider.size = new Vector2(0.6f, 0.5f);
            }
            else if (evolution == 5)
            {
                monsterpath = specter;
                boxCollider.size = new Vector2(0.65f, 0.55f);
            }
            else if (evolution == 6)
            {
                monsterpath = banshee;
                boxCollider.size = new Vector2(0.65f, 0.6f);
            }
            else if (evolution == 7)
            {
                monsterpath = phantom;
                boxCollider.size = new Vector2(0.7f, 0.7f);
            }
            else if (evolution == 8)
            {
                monsterpath = phantommage;
                boxCollider.size = new Vector2(1f, 0.9f);
            }
            else if (evolution == 9)
            {
                monsterpath = ripper;
                boxCollider.size = new Vector2(1.2f, 1.1f);
            }
            else if (evolution == 10)
            {
                monsterpath = nightmare;
                boxCollider.size = new Vector2(1.3f, 1.3f);
            }
            Str = PlayerPrefs.GetInt("str_" + datan) + level * 1;
            Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 1;
            Int = PlayerPrefs.GetInt("int_" + datan) + level * 2;
            Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
            Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
            MaxHp = Str * 10 + Con * 40;
            MaxMp = 100 + Int * 1 + Soul * 5;
            Hp = MaxHp;
            Mp = MaxMp;
            // Example: Str 6 and Int 12 give Dmg 6 + 60 = 66.
            Dmg = Str * 1 + Int * 5;
            Arm = Str * 2 + Dex * 3 + Con * 3;
            Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
            if(Speed>0.049f)
            {
                Speed = 0.049f;
            }
            PlayerPrefs.SetFloat("speed_" + datan, Speed);
            // Both halves are truncated separately. Example: Int 9 and Soul 5 give (int)13.5 +
            // (int)2.5 = 13 + 2 = 15.
            Sp = (int)(Int * 1.5f) + (int)(Soul * 0.5f);
            audioSource.clip = ghostattack;
        }
        
        // Created at world position (0, 0, -2) and then parented; assigning transform.parent keeps
        // the world position.
        GameObject monster = Resources.Load(monsterpath) as GameObject;
        GameObject monsterins = Instantiate(monster, new Vector3(0, 0, -2), Quaternion.identity) as GameObject;
        monsterins.transform.parent = _monsterrot;
        // ExpControl is the whole percent of MaxExp reached. Example: Exp 1000 of 2700 gives unit
        // 27 and 37%, so scale 0.37 and x = 0.60125 - 1.625 = -1.02375. At 0% x is -1.625; at 100%
        // x is 0 and scale is 1.
        ExpUnit= 0.01f * MaxExp;
        ExpControl = (int)(Exp / ExpUnit);
        ExpPos= 0.01625f * ExpControl - 1.625f;
        ExpSca = 0.01f * ExpControl;
        Expbar.transform.localPosition = new Vector3(ExpPos, 0, -0.1f);
        Expbar.transform.localScale = new Vector3(ExpSca, 1, 1);
        // Same scheme with an offset of 1.275. Example: Energy 10 of 40 gives 25%, scale 0.25 and
        // x = 0.31875 - 1.275 = -0.95625.
        EnergyUnit = 0.01f * MaxEnergy;
        EnergyControl = (int)(Energy / EnergyUnit);
        EnergyPos = 0.01275f * EnergyControl-1.275f;
        EnergySca = 0.01f * EnergyControl;
        Energybar.transform.localPosition = new Vector3(EnergyPos, 0, -0.1f);
        Energybar.transform.localScale = new Vector3(EnergySca, 1, 1);
        // Sp is published under sp_<slot> only here, so later buffs to Sp are not written to this
        // key.
        PlayerPrefs.SetInt("sp_" + datan, Sp);
        // Computed once from the starting Sp and Dex. Example: Sp 15 and Dex 12 give poisondmg 4 +
        // 2 = 6 and hemorrhagedmg 3 + 1 = 4.
        poisondmg= (int)(Sp*0.3f)+ (int)(Dex * 0.2f);
        hemorrhagedmg = (int)(Sp * 0.2f) + (int)(Dex * 0.1f);
    }
    /// <summary>
    /// The MP bar is drawn early in each frame, so Mp changes made later in the same Update, such
    /// as a level-up refill, appear on the next frame. The HP, EXP and energy bars are drawn last.
    /// </summary>
    void Update()
    {
        // mpcost is a one-shot signal: it is read, subtracted from Mp and set back to 0 so the
        // cost is applied once. No lower bound is applied to Mp at this step.
        if (PlayerPrefs.GetInt("mpcost") != 0)
        {
            Mp -= PlayerPrefs.GetInt("mpcost");
            PlayerPrefs.SetInt("mpcost", 0);
        }
        // Once more than one second has built up, 5% of MaxMp, truncated, is added and the timer
        // restarts at 0, dropping any excess. Example: MaxMp 150 restores 7 per second.
        mptime += Time.deltaTime;
        if(mptime>1)
        {
            Mp += (int)(MaxMp * 0.05f);
            mptime = 0;
            if (Mp > MaxMp)
            {
                Mp = MaxMp;
            }
        }
        // Current Mp is saved under the slot every frame.
        PlayerPrefs.SetInt("mp_" + datan, Mp);
        // MpControl is the whole percent missing. Example: Mp 100 of 150 gives 50 / 1.5 = 33, so
        // scale 0.67 and x = 0.3 - 0.264 = 0.036. A full bar is at x 0.3 with scale 1.
        MpUnit = 0.01f * MaxMp;
        MpControl = (int)((MaxMp - Mp) / MpUnit);
        MpPos = 0.3f - 0.008f * MpControl;
        MpSca = 1 - 0.01f * MpControl;
        Mpbar.transform.localPosition = new Vector3(MpPos, -0.05f, -0.1f);
        Mpbar.transform.localScale = new Vector3(MpSca, 1, 1);
        bossx = 0;
        bossy = 2;
        monsterx = transform.localPosition.x;
        monstery = transform.localPosition.y;
        // Straight-line distance to (0, 2). Example: the creature at (2, 0) is sqrt(4 + 4) ≈ 2.83
        // away, so the timer runs. The timer is not reset when the creature comes back inside the
        // radius, so time already built up carries over.
        if (Mathf.Sqrt((bossx - monsterx) * (bossx - monsterx) +(bossy - monstery) * (bossy - monstery))> 2.5f)
        {
            bossstacktime += Time.deltaTime;
            if ( bossstacktime>3)
            {
                // Three stacks are removed per 3-second period, and the count never goes below 0.
                bossstackn -= 3;
                if(bossstackn<0)
                {
                    bossstackn = 0;
                }
                bossstacktime = 0;
            }
        }
        // Integer division by three. Example: 7 stacks gives stackn 2. OnTriggerEnter2D resets the
        // count once it passes 15, so these branches cover every count that can remain, from 0 to
        // 15.
        if (bossstackn/3 < 1)
        {
            stackn = 0;
        }
        else if (bossstackn / 3 < 2)
        {
            stackn = 1;
        }
        else if (bossstackn / 3 < 3)
        {
            stackn = 2;
        }
        else if (bossstackn / 3 < 4)
        {
            stackn = 3;
        }
        else if (bossstackn / 3 < 5)
        {
            stackn = 4;
        }
        else if (bossstackn / 3 < 6)
        {
            stackn = 5;
        }
        // Read every frame; the avoid window runs only while the key is 1.
        avoid =PlayerPrefs.GetInt("avoid_" + datan);
        // Invincibility is switched on by a revival and switched off once more than 4 seconds have
        // passed.
        if(invinciblebool==true)
        {
            invincibletime += Time.deltaTime;
            if(invincibletime>4)
            {
                invinciblebool = false;
                invincibletime = 0;
            }
        }
        // avoidbool is set true every frame while the key is 1 and is false only on the frame the
        // 1-second timer wraps. It is cleared only inside this branch, so it keeps its last value
        // once the key stops being 1.
        if(avoid==1)
        {
            avoidtime += Time.deltaTime;
            avoidbool = true;
            if (avoidtime > 1)
            {
                avoidbool = false;
                avoidtime = 0;
            }
        }
        // Every ten seconds, if Hp is below the maximum, an effect is spawned and 3% of MaxHp,
        // truncated, is added before clamping. Example: MaxHp 530 heals 15.
        if (regeneration==1)
        {
            regentime += Time.deltaTime;
            if(regentime>10)
            {
                if (MaxHp > Hp)
                {
                    GameObject monsterreg = Instantiate(reg, new Vector3(monsterx, monstery,-4), Quaternion.identity) as GameObject;
                    monsterreg.transform.parent = _monster;
                    Hp += (int)(MaxHp * 0.03f);
                }
                if(Hp>MaxHp)
                {
                    Hp = MaxHp;
                }
                regentime = 0;
            }
        }
        // Exp, energy and points are reloaded from the slot every frame, so the saved keys are
        // what the level-up and energy checks below act on.
        Exp = PlayerPrefs.GetInt("exp_" + datan);
        Energy = PlayerPrefs.GetInt("energy_" + datan);
        point = PlayerPrefs.GetInt("point_" + datan);
        //레벨업
        if (Exp >= MaxExp)
        {
            // Several levels can be gained in one frame, each spawning its own level-up effect.
            // Example: Exp 3000 at level 3 (MaxExp 2700) leaves Exp 300 at level 4, with MaxExp
            // 6400.
            while(Exp>=MaxExp)
            {
                Exp -= MaxExp;
                level++;
                Instantiate(levelup, new Vector3(monsterx+0.5f, monstery+0.5f,-4), Quaternion.identity);
                MaxExp = level * level * level * 100;
            }
            //플레이어프리스
            PlayerPrefs.SetInt("exp_" + datan, Exp);
            PlayerPrefs.SetInt("level_" + datan, level);
            // Species is re-read from PlayerPrefs rather than from the cached field. Rebuilding
            // from base values replaces any buffed attributes and refills Hp and Mp. Prefab,
            // collider, poisondmg and hemorrhagedmg are left as they were.
            if (PlayerPrefs.GetInt("monster_" + datan)==0)
            {
                Str = PlayerPrefs.GetInt("str_" + datan) + level * 2;
                Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 1;
                Int = PlayerPrefs.GetInt("int_" + datan) + level * 1;
                Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
                Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
                MaxHp = Str * 10 + Con * 50;
                MaxMp = 100 + Int * 1 + Soul * 3;
                Hp = MaxHp;
                Mp = MaxMp;
                Dmg = Str * 5;
                Arm = Str * 1 + Dex * 5 + Con * 2;
                Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                if (Speed > 0.052f)
                {
                    Speed = 0.052f;
                }
                PlayerPrefs.SetFloat("speed_" + datan, Speed);
                Sp = Int * 1 + (int)(Soul * 0.5f);
            }
            else if (PlayerPrefs.GetInt("monster_" + datan) == 1)
            {
                Str = PlayerPrefs.GetInt("str_" + datan) + level * 1;
                Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 2;
                Int = PlayerPrefs.GetInt("int_" + datan) + level * 1;
                Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
                Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
                MaxHp = Str * 10 + Con * 30;
                MaxMp = 100 + Int * 1 + Soul * 4;
                Hp = MaxHp;
                Mp = MaxMp;
                Dmg = Str * 2 + Dex * 4;
                Arm = Str * 2 + Dex * 2 + Con * 4;
                Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                if (Speed > 0.055f)
                {
                    Speed = 0.055f;
                }
                PlayerPrefs.SetFloat("speed_" + datan, Speed);
                Sp = Int * 1 + (int)(Soul * 0.5f);
            }
            else if (PlayerPrefs.GetInt("monster_" + datan) == 2)
            {
                Str = PlayerPrefs.GetInt("str_" + datan) + level * 1;
                Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 1;
                Int = PlayerPrefs.GetInt("int_" + datan) + level * 2;
                Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
                Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
                MaxHp = Str * 10 + Con * 40;
                MaxMp = 100 + Int * 1 + Soul * 5;
                Hp = MaxHp;
                Mp = MaxMp;
                Dmg = Str * 1 + Int * 5;
                Arm = Str * 2 + Dex * 3 + Con * 3;
                Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                if (Speed > 0.049f)
                {
                    Speed = 0.049f;
                }
                PlayerPrefs.SetFloat("speed_" + datan, Speed);
                Sp = (int)(Int * 1.5f) + (int)(Soul * 0.5f);
            }
        }
        //레벨업 끝
        //에너지
        if (Energy >= MaxEnergy)
        {
            // Example: Energy 45 with accumulatepoint 4 (MaxEnergy 40) leaves Energy 5, adds one
            // point, and raises the requirement to 50. Each point earned loads and spawns the up
            // prefab at a fixed world position.
            while (Energy >= MaxEnergy)
            {
                Energy -= MaxEnergy;
                point++;
                GameObject upb = Resources.Load("Prefabs/UI/up") as GameObject;
                Instantiate(upb, new Vector3(3, 5.6f,-4), Quaternion.identity);
                accumulatepoint++;
                MaxEnergy = accumulatepoint * 10;
            }
            // Energy, spendable points and the running total are saved together, so the next
            // frame's reload sees the new values.
            PlayerPrefs.SetInt("energy_" + datan, Energy);
            PlayerPrefs.SetInt("point_" + datan, point);
            PlayerPrefs.SetInt("accumulatepoint_" + datan, accumulatepoint);
        }
        //스킬
        //포션
        if (PlayerPrefs.GetInt("allbuff")== 1)
        {
            if (alltime == 0)
            {
                // Each attribute rises by 5% and is truncated. Example: Str 13 becomes (int)13.65
                // = 13 and is unchanged, while Str 20 becomes 21; attributes below 20 do not grow.
                Str = (int)(Str + Str * 0.05f);
                Dex = (int)(Dex + Dex * 0.05f);
                Con = (int)(Con + Con * 0.05f);
                Int = (int)(Int + Int * 0.05f);
                Soul = (int)(Soul + Soul * 0.05f);
                if (monsters == 0)
                {
                    Dmg = Str * 5;
                    Arm = Str * 1 + Dex * 5 + Con * 2;
                    Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                    if (Speed > 0.052f)
                    {
                        Speed = 0.052f;
                    }
                    PlayerPrefs.SetFloat("speed_" + datan, Speed);
                    Sp = Int * 1 + (int)(Soul * 0.5f);
                }
                else if (monsters == 1)
                {
                    Dmg = Str * 2 + Dex * 4;
                    Arm = Str * 2 + Dex * 2 + Con * 4;
                    Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                    if (Speed > 0.055f)
                    {
                        Speed = 0.055f;
                    }
                    PlayerPrefs.SetFloat("speed_" + datan, Speed);
                    Sp = Int * 1 + (int)(Soul * 0.5f);
                }
                else if (monsters == 2)
                {
                    Dmg = Str * 1 + Int * 5;
                    Arm = Str * 2 + Dex * 3 + Con * 3;
                    Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                    if (Speed > 0.049f)
                    {
                        Speed = 0.049f;
                    }
                    PlayerPrefs.SetFloat("speed_" + datan, Speed);
                    Sp = (int)(Int * 1.5f) + (int)(Soul * 0.5f);
                }
            }
            alltime += Time.deltaTime;
            // After 20 seconds every attribute is rebuilt from its base value and level, which
            // also refills Hp and Mp; the timer restarts and the key is cleared so the buff runs
            // once per activation.
            if(alltime>20)
            {
                if (PlayerPrefs.GetInt("monster_" + datan) == 0)
                {
                    Str = PlayerPrefs.GetInt("str_" + datan) + level * 2;
                    Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 1;
                    Int = PlayerPrefs.GetInt("int_" + datan) + level * 1;
                    Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
                    Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
                    MaxHp = Str * 10 + Con * 50;
                    MaxMp = 100 + Int * 1 + Soul * 3;
                    Hp = MaxHp;
                    Mp = MaxMp;
                    Dmg = Str * 5;
                    Arm = Str * 1 + Dex * 5 + Con * 2;
                    Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                    if (Speed > 0.052f)
                    {
                        Speed = 0.052f;
                    }
                    PlayerPrefs.SetFloat("speed_" + datan, Speed);
                    Sp = Int * 1 + (int)(Soul * 0.5f);
                }
                else if (PlayerPrefs.GetInt("monster_" + datan) == 1)
                {
                    Str = PlayerPrefs.GetInt("str_" + datan) + level * 1;
                    Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 2;
                    Int = PlayerPrefs.GetInt("int_" + datan) + level * 1;
                    Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
                    Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
                    MaxHp = Str * 10 + Con * 30;
                    MaxMp = 100 + Int * 1 + Soul * 4;
                    Hp = MaxHp;
                    Mp = MaxMp;
                    Dmg = Str * 2 + Dex * 4;
                    Arm = Str * 2 + Dex * 2 + Con * 4;
                    Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                    if (Speed > 0.055f)
                    {
                        Speed = 0.055f;
                    }
                    PlayerPrefs.SetFloat("speed_" + datan, Speed);
                    Sp = Int * 1 + (int)(Soul * 0.5f);
                }
                else if (PlayerPrefs.GetInt("monster_" + datan) == 2)
                {
                    Str = PlayerPrefs.GetInt("str_" + datan) + level * 1;
                    Dex = PlayerPrefs.GetInt("dex_" + datan) + level * 1;
                    Int = PlayerPrefs.GetInt("int_" + datan) + level * 2;
                    Con = PlayerPrefs.GetInt("con_" + datan) + level * 1;
                    Soul = PlayerPrefs.GetInt("soul_" + datan) + level * 1;
                    MaxHp = Str * 10 + Con * 40;
                    MaxMp = 100 + Int * 1 + Soul * 5;
                    Hp = MaxHp;
                    Mp = MaxMp;
                    Dmg = Str * 1 + Int * 5;
                    Arm = Str * 2 + Dex * 3 + Con * 3;
                    Speed = 0.035f + (int)(Dex * 0.1f) * 0.001f;
                    if (Speed > 0.049f)
                    {
                        Speed = 0.049f;
                    }
                    PlayerPrefs.SetFloat("speed_" + datan, Speed);
                    Sp = (int)(Int * 1.5f) + (int)(Soul * 0.5f);
                }
                alltime = 0;
                    PlayerPrefs.SetInt("allbuff", 0);
            }
        }
        // Arm rises by 10%, truncated, on the first frame. Example: Arm 85 becomes 93. After 20
        // seconds it is recomputed from the current attributes with the species formula, and the
        // key is cleared.
        if (PlayerPrefs.GetInt("armbuff")== 1)
        {
            if (armtime == 0)
            {
                Arm = (int)(Arm+ Arm*0.1f);
            }
            armtime += Time.deltaTime;
            if(armtime>20)
            {
                if (monsters == 0)
                {
                    Arm= Str * 1 + Dex * 5 + Con * 2;
                }
                else if (monsters == 1)
                {
                    Arm = Str * 2 + Dex * 2 + Con * 4;
                }
                else if (monsters == 2)
                {
                    Arm = Str * 2 + Dex * 3 + Con * 3;
                }
                armtime = 0;
                PlayerPrefs.SetInt("armbuff", 0);
            }
        }
        // Same pattern as the armour buff, applied to Dmg. Example: Dmg 65 becomes 71 for 20
        // seconds.
        if (PlayerPrefs.GetInt("dmgbuff") == 1)
        {
            if (dmgtime == 0)
            {
                Dmg = (int)(Dmg + Dmg * 0.1f);
            }
            dmgtime += Time.deltaTime;
            if(dmgtime>20)
            {
                if (monsters == 0)
                {
                    Dmg = Str * 5;
                }
                else if (monsters == 1)
                {
                    Dmg = Str * 2 + Dex * 4;
                }
                else if (monsters == 2)
                {
                    Dmg = Str * 1 + Int * 5;
                }
                dmgtime = 0;
                PlayerPrefs.SetInt("dmgbuff", 0);
            }
        }
        // Same pattern, applied to Sp. Species 0 and 1 share one Sp formula, so both restore it
        // the same way.
        if (PlayerPrefs.GetInt("spbuff") == 1)
        {
            if (sptime == 0)
            {
                Sp = (int)(Sp + Sp * 0.1f);
            }
            sptime += Time.deltaTime;
            if (sptime > 20)
            {
                if (monsters == 0)
                {
                    Sp = Int * 1 + (int)(Soul * 0.5f);
                }
                else if (monsters == 1)
                {
                    Sp = Int * 1 + (int)(Soul * 0.5f);
                }
                else if (monsters == 2)
                {
                    Sp = (int)(Int * 1.5f) + (int)(Soul * 0.5f);
                }
                sptime = 0;
                PlayerPrefs.SetInt("spbuff", 0);
            }
        }
        // Dmg, Arm and Sp are saved before the 20% boost and restored after 30 seconds. Any change
        // made to these stats in between, such as by a level-up, is overwritten by the snapshot.
        if (PlayerPrefs.GetInt("moneybuff") == 1)
        {
            if (moneytime == 0)
            {
                tempDmg = Dmg;
                tempArm = Arm;
                tempSp = Sp;
                // Example: Dmg 65, Arm 85 and Sp 13 become 78, 102 and 15.
                Dmg = (int)(Dmg + Dmg * 0.2f);
                Arm = (int)(Arm + Arm * 0.2f);
                Sp = (int)(Sp + Sp * 0.2f);
            }
            moneytime += Time.deltaTime;
            if(moneytime>30)
            {
                Dmg = tempDmg;
                Arm = tempArm;
                Sp = tempSp;
                PlayerPrefs.SetInt("moneybuff", 0);
                moneytime = 0;
            }
        }
        // One-shot signal: the key is cleared first, then 20% of MaxHp is added and clamped.
        // Example: MaxHp 530 heals 106.
        if(PlayerPrefs.GetInt("healing")==1)
        {    
            PlayerPrefs.SetInt("healing", 0);
            Hp += (int)(MaxHp * 0.2f);
            if(Hp>MaxHp)
            {
                Hp = MaxHp;
            }
        }
        //스킬끝
        //몬스터스텟UI
        PlayerPrefs.SetInt("Hptext", Hp);
        PlayerPrefs.SetInt("Mptext", Mp);
        // Same percent-missing scheme as the MP bar, drawn at y 0.3. Example: Hp 400 of 530 gives
        // 130 / 5.3 ≈ 24.5, truncated to 24, so scale 0.76 and x = 0.3 - 0.192 = 0.108.
        HpUnit = 0.01f * MaxHp;
        HpControl = (int)((MaxHp - Hp) / HpUnit);
        HpPos = 0.3f - 0.008f * HpControl;
        HpSca = 1f - 0.01f * HpControl;
        Hpbar.transform.localPosition = new Vector3(HpPos, 0.3f, -0.1f);
        Hpbar.transform.localScale = new Vector3(HpSca, 1f, 1);
        //exp바
        ExpUnit = 0.01f * MaxExp;
        ExpControl = (int)(Exp / ExpUnit);
        ExpPos = 0.01625f * ExpControl - 1.625f;
        ExpSca = 0.01f * ExpControl;
        Expbar.transform.localPosition = new Vector3(ExpPos, 0, -0.1f);
        Expbar.transform.localScale = new Vector3(ExpSca, 1, 1);
        //에너지바
        EnergyUnit = 0.01f * MaxEnergy;
        EnergyControl = (int)(Energy / EnergyUnit);
        EnergyPos = 0.01275f * EnergyControl - 1.275f;
        EnergySca = 0.01f * EnergyControl;
        Energybar.transform.localPosition = new Vector3(EnergyPos, 0, -0.1f);
        Energybar.transform.localScale = new Vector3(EnergySca, 1, 1);
        //스텟UI끝
    }
    /// <summary>
    /// Each contact follows one path: an ignored name does nothing, a bubble heals, and any other
    /// object can play the attack sound, leave a stack mark, deal damage and trigger death or
    /// revival. Positions come from the monsterx and monstery values stored during Update.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // A fresh multiplier from 0.900 to 1.099 is drawn on every contact, before the name is
        // checked.
        dmgran = Random.Range(900, 1100) * 0.001f;
        //스킬끼리 충돌시 예외
        if (other.transform.name == "fireball(Clone)") { }
        else if (other.transform.name == "tornado(Clone)") {}
        else if (other.transform.name == "blizzard(Clone)") {}
        else if (other.transform.name == "lightning(Clone)") {}
        else if (other.transform.name == "earthquake(Clone)") {}
        else if (other.transform.name == "skill_0") {}
        else if (other.transform.name == "skill_1") {}
        else if (other.transform.name == "skill_2") {}
        else if (other.transform.name == "key(Clone)") {}
        else if (other.transform.name == "box(Clone)") {}
        else if (other.transform.name == "7_Loading") {}
        //스킬끼리 충돌시 예외 끝
        //치료구슬
        else if (other.transform.name == "hpbubble_0(Clone)")
        {
            GameObject monsterbub= Instantiate(bubblepang, new Vector3(monsterx, monstery, -4), Quaternion.identity) as GameObject;
            monsterbub.transform.parent = _monster;
            Hp += (int)(MaxHp * 0.1f);
            if (Hp > MaxHp)
            {
                Hp = MaxHp;
            }
            HpUnit = 0.01f * MaxHp;
            HpControl = (int)((MaxHp - Hp) / HpUnit);
            HpPos = 0.3f - 0.008f * HpControl;
            HpSca = 1 - 0.01f * HpControl;
            Hpbar.transform.localPosition = new Vector3(HpPos, 0.3f, -0.1f);
            Hpbar.transform.localScale = new Vector3(HpSca, 1, 1);
        }
        else if (other.transform.name == "hpbubble_1(Clone)")
        {
            GameObject monsterbub= Instantiate(bubblepang, new Vector3(monsterx, monstery, -4), Quaternion.identity) as GameObject;
            monsterbub.transform.parent = _monster;
            Hp += (int)(MaxHp * 0.2f);
            if (Hp > MaxHp)
            {
                Hp = MaxHp;
            }
            HpUnit = 0.01f * MaxHp;
            HpControl = (int)((MaxHp - Hp) / HpUnit);
            HpPos = 0.3f - 0.008f * HpControl;
            HpSca = 1 - 0.01f * HpControl;
            Hpbar.transform.localPosition = new Vector3(HpPos, 0.3f, -0.1f);
            Hpbar.transform.localScale = new Vector3(HpSca, 1, 1);
        }
        else if (other.transform.name == "mpbubble_0(Clone)")
        {
            GameObject monsterbub= Instantiate(bubblepang, new Vector3(monsterx, monstery, -4), Quaternion.identity) as GameObject;
            monsterbub.transform.parent = _monster;
            Mp += (int)(MaxMp * 0.25f);
            if (Mp > MaxMp)
            {
                Mp = MaxMp;
            }
        }
        else if (other.transform.name == "mpbubble_1(Clone)")
        {
            GameObject monsterbub= Instantiate(bubblepang, new Vector3(monsterx, monstery, -4), Quaternion.identity) as GameObject;
            monsterbub.transform.parent = _monster;
            Mp += (int)(MaxMp * 0.5f);
            if (Mp > MaxMp)
            {
                Mp = MaxMp;
            }
        }
        //치료구슬끝
        else
        {
            // The attack sound plays only when the es key is 0, and never for the object named
            // stela(Clone).
            es = PlayerPrefs.GetInt("es");
            if(es==0&& other.transform.name!="stela(Clone)")
            {
                audioSource.Play();
            }
            // Only a touched object with no children, whose parent exists and is not named
            // 5_Mapevent, gets a stack mark. The mark becomes its child, so later contacts see a
            // child and do not add another.
            if (stack == 1&&other.transform.childCount==0)
            {
                if (other.transform.parent)
                {
                    if (other.transform.parent.name != "5_Mapevent")
                    {
                        GameObject monsterstack = Instantiate(stackcre, new Vector3(other.transform.localPosition.x, other.transform.localPosition.y, -4), Quaternion.identity) as GameObject;
                        monsterstack.transform.parent = other.transform;
                    }
                }
            }
            //몬스터 스킬1
            if (invinciblebool==false&&avoidbool==false)
            {
                // Named boss bodies deal their Dmg times the multiplier, truncated, minus Arm. A
                // result at or below the boss's threshold is replaced by a random value. Example:
                // Dmg 50, multiplier 1.0 and Arm 60 give -10, replaced by 1 to 3.
                if (other.transform.name == "FireLizard(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg*dmgran)-Arm;
                    if(Pain<=3)
                    {
                        Painran = Random.Range(1, 4);
                        Pain = Painran;
                    }
                    // monsterdmgcolor is written with each hit: 0 for bodily hits, and 1 for most
                    // skill and map hazards.
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Eagle(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 10)
                    {
                        Painran = Random.Range(4, 8);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Scorpion(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 18)
                    {
                        Painran = Random.Range(8, 12);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Lizardman(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 25)
                    {
                        Painran = Random.Range(12, 16);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Undine(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 40)
                    {
                        Painran = Random.Range(16, 20);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Shepherd(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 55)
                    {
                        Painran = Random.Range(20, 25);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Farmer(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 80)
                    {
                        Painran = Random.Range(25, 32);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Chief(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 120)
                    {
                        Painran = Random.Range(32, 40);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "Mayor(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 200)
                    {
                        Painran = Random.Range(40, 55);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "King(Clone)")
                {
                    // Each hit adds a boss stack before damage is settled. The stack count shown
                    // is cut by the distance decay in Update.
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    bossstackn++;
                    if (Pain <= 400)
                    {
                        // Random.Range(55, 100) gives 55 to 99.
                        Painran = Random.Range(55, 100);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                    // The 16th stack held without decay spawns the explosion, replaces the hit
                    // with 30000 and resets the count to 0.
                    if (bossstackn>15)
                    {
                        Instantiate(bossstackexplo, new Vector3(transform.localPosition.x, transform.localPosition.y ,-3), Quaternion.identity);
                        Pain = 30000;
                        bossstackn = 0;
                    }
                    // When the count reaches exactly 3, one bossstack marker is attached, unless a
                    // child with that name already exists.
                    if (bossstackn==3)
                    {
                        if (!transform.FindChild ("bossstack(Clone)"))
                        {
                            GameObject monsterbossstack = Instantiate(bossstack, new Vector3(transform.localPosition.x, transform.localPosition.y, -4), Quaternion.identity) as GameObject;
                            monsterbossstack.transform.parent = transform;
                        }
                    }
                }
                else if (other.transform.name == "Hero(Clone)")
                {
                    Pain = (int)(other.gameObject.GetComponent<boss>().Dmg * dmgran)-Arm;
                    if (Pain <= 500)
                    {
                        Painran = Random.Range(100, 200);
                        Pain = Painran;
                    }
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                //몬스터 스킬1보스
                else if (other.transform.name == "bossfire(Clone)")
                {
                    Pain = other.gameObject.GetComponent<bossfire>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "bossscar(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "bosstornado(Clone)")
                {
                    Pain = other.gameObject.GetComponent<bosstornado>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "bosspoison(Clone)")
                {
                    Pain = other.gameObject.GetComponent<bosspoison>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "poisonfield(Clone)")
                {
                    Pain = other.gameObject.GetComponent<bosspoison>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "bosssmash(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "swamp(Clone)")
                {
                    Pain = other.gameObject.GetComponent<bossswamp>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "bubble(Clone)")
                {
                    Pain = other.gameObject.GetComponent<bossbubble>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "bossblizzard(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "note(Clone)")
                {
                    Pain = other.gameObject.GetComponent<bossnote>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "bossstun(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "bosstriple(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "lunge(Clone)")
                {
                    Pain = other.gameObject.GetComponent<lunge>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "bossearth(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "bosslightning(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "explosion(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "laser(Clone)")
                {
                    Pain = other.gameObject.GetComponent<laser>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "sworddancing(Clone)")
                {
                    Pain = other.gameObject.GetComponent<skilldelete>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                //보스스킬끝
                else if (other.transform.name== "aurablade(Clone)")
                {
                    Pain = other.gameObject.GetComponent<laser>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                else if (other.transform.name == "stela(Clone)")
                {
                    Pain = other.gameObject.GetComponent<stela>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                }
                //맵
                else if (other.transform.name== "maptornado(Clone)")
                {
                    Pain = other.gameObject.GetComponent<maptornado>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "sandstorm(Clone)")
                {
                    Pain = other.gameObject.GetComponent<sandstorm>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "mapswamp(Clone)")
                {
                    Pain = other.gameObject.GetComponent<mapswamp>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "trap(Clone)")
                {
                    Pain = other.gameObject.GetComponent<trap>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "mapegg(Clone)")
                {
                    Pain = other.gameObject.GetComponent<mapegg>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "mole(Clone)")
                {
                    Pain = other.gameObject.GetComponent<mole>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "maprock(Clone)")
                {
                    Pain = other.gameObject.GetComponent<maprock>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name == "magictrap(Clone)")
                {
                    Pain = other.gameObject.GetComponent<magictrap>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                else if (other.transform.name== "shadow(Clone)")
                {
                    Pain = other.gameObject.GetComponent<shadow>().Dmg;
                    PlayerPrefs.SetInt("monsterdmgcolor", 1);
                }
                //몹스킬끝
                else//일반몹
                {
                    Pain = (int)(other.gameObject.GetComponent<enermy>().Dmg*dmgran) - Arm;
                    PlayerPrefs.SetInt("monsterdmgcolor", 0);
                    // Stages 1 to 10 each have a threshold; at or below it the hit becomes a
                    // random value from 1 to the threshold. Example: at stage 3 a computed 12 is
                    // replaced by 1 to 18, so it may rise.
                    if (stage ==1)
                    {
                        if (Pain <= 3)
                        {
                            Painran = Random.Range(1, 4);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 2)
                    {
                        if (Pain <= 10)
                        {
                            Painran = Random.Range(1, 11);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 3)
                    {
                        if (Pain <= 18)
                        {
                            Painran = Random.Range(1, 19);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 4)
                    {
                        if (Pain <= 25)
                        {
                            Painran = Random.Range(1, 26);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 5)
                    {
                        if (Pain <= 40)
                        {
                            Painran = Random.Range(1, 41);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 6)
                    {
                        if (Pain <= 55)
                        {
                            Painran = Random.Range(1, 56);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 7)
                    {
                        if (Pain <= 80)
                        {
                            Painran = Random.Range(1, 81);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 8)
                    {
                        if (Pain <= 120)
                        {
                            Painran = Random.Range(1, 121);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 9)
                    {
                        if (Pain <= 200)
                        {
                            Painran = Random.Range(1, 201);
                            Pain = Painran;
                        }
                    }
                    else if (stage == 10)
                    {
                        if (Pain <= 400)
                        {
                            Painran = Random.Range(1, 401);
                            Pain = Painran;
                        }
                    }
                }
                // Damage text rises higher above the creature as evolution grows, from 0.25 at
                // evolution 0 to 0.65 at evolution 10.
                if (evolution == 0)
                {
                    dmgtexty = monstery + 0.25f;
                }
                else if (evolution == 1)
                {
                    dmgtexty = monstery + 0.35f;
                }
                else if (evolution == 2)
                {
                    dmgtexty = monstery + 0.4f;
                }
                else if (evolution == 3)
                {
                    dmgtexty = monstery + 0.4f;
                }
                else if (evolution == 4)
                {
                    dmgtexty = monstery + 0.45f;
                }
                else if (evolution == 5)
                {
                    dmgtexty = monstery + 0.45f;
                }
                else if (evolution == 6)
                {
                    dmgtexty = monstery + 0.5f;
                }
                else if (evolution == 7)
                {
                    dmgtexty = monstery + 0.5f;
                }
                else if (evolution == 8)
                {
                    dmgtexty = monstery + 0.55f;
                }
                else if (evolution == 9)
                {
                    dmgtexty = monstery + 0.6f;
                }
                else if (evolution == 10)
                {
                    dmgtexty = monstery + 0.65f;
                }
            }
            else
            {
                // With Pain 0 there is no HP loss and no damage text, but the death check and the
                // HP bar still run.
                Pain = 0;
            }
            //몬스터 스킬1 끝
            //몬스터 스킬2
            if (Pain != 0)
            {
                Hp -= Pain;
                PlayerPrefs.SetInt("monsterPain", Pain);
                GameObject dmgtext_ = Instantiate(dmgtext, new Vector3(monsterx, dmgtexty, -3), Quaternion.identity) as GameObject;
                dmgtext_.transform.parent = _monsterdmg;
            }
            // Hp is clamped to 0 before choosing between revival and death.
            if (Hp <= 0)
            {
                Hp = 0;
                //몬스터 스킬 부활
                if (revival == 1)
                {
                    // Revival restores 30% of MaxHp and starts the 4-second invincibility timed in
                    // Update. Example: MaxHp 530 gives 159. Only the field is cleared;
                    // revival<slot> in PlayerPrefs is not changed here.
                    Hp = (int)(MaxHp*0.3f);
                    invinciblebool =true;
                    revival = 0;
                    PlayerPrefs.SetInt("invincible", 1);
                    PlayerPrefs.SetInt("revivalstop", 1);
                }
                //죽으므로 결과창
                else
                {
                    // On death the overlay objects are spawned, the kill count is halved by
                    // integer division (7 becomes 3), and time is frozen; Start sets timeScale
                    // back to 1.
                    PlayerPrefs.SetInt("resultbutton", 0);
                    Instantiate(you, new Vector3(-1.8f, 0.3f, -5.5f), Quaternion.identity);
                    Instantiate(die, new Vector3(1.3f, 0.3f, -5.5f), Quaternion.identity);
                    Instantiate(black,  new Vector3(0, 0, -5), Quaternion.identity);
                    enermykill = PlayerPrefs.GetInt("enermykill");
                    enermykill /=2;
                    PlayerPrefs.SetInt("enermykill", enermykill);
                    Time.timeScale = 0f;
                }
            }
            // The HP bar is redrawn right away so the hit or revival shows without waiting for
            // Update.
            HpUnit = 0.01f * MaxHp;
            HpControl = (int)((MaxHp - Hp) / HpUnit);
            HpPos = 0.3f - 0.008f * HpControl;
            HpSca = 1f - 0.01f * HpControl;
            Hpbar.transform.localPosition = new Vector3(HpPos, 0.3f, -0.1f);
            Hpbar.transform.localScale = new Vector3(HpSca, 1f, 1);
            //몬스터 스킬2 끝
        }
       
    }
   
}
