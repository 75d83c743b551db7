/*
 * Drives a stage boss. Start reads the save slot and stage from PlayerPrefs, finds tagged scene
 * objects, loads effect prefabs and sets the boss stats for stages 1 to 11. Each Update measures
 * the direction to the monster, runs that stage's skill timers unless the boss is stunned, ticks
 * stun, debuffs, poison and bleeding, shakes the sprite after hits, handles death or revival and
 * redraws the HP bar. OnTriggerEnter2D works out Pain from whatever touched the boss and passes it
 * to dmgtextcreate, which subtracts it from Hp. Much of the state shared with other scripts and
 * prefabs goes through PlayerPrefs keys such as bossskillstartnumber.
 */
using UnityEngine;

public class boss : MonoBehaviour {

	/// <summary>
	/// Scene references found by tag in Start. _monster is read at the top of every Update, so an
	/// object tagged monster has to exist for the boss to run.
	/// </summary>
	public GameObject _monster;
	public GameObject _scorpion;
	public GameObject _hero;
	public GameObject _boss;
	public GameObject _bossdmg;
	/// <summary>
	/// _Kingani has no lookup in Start. The stage 10 laser phase switches its kingbool parameter.
	/// </summary>
	public Animator _Kingani;
	public Sprite _King;

	private SpriteRenderer spriteRenderer;
	/// <summary>
	/// Start sets Maxhp, Hp, Dmg, Arm, Exp and Energy per stage. Hp goes down through dmgtextcreate
	/// and the poison and bleeding ticks, and goes up through the stage 1 and stage 11 heals.
	/// </summary>
	public int Maxhp;
	public int Hp;
	public int Dmg;
	/// <summary>
	/// dmgran is the random damage multiplier drawn on each trigger. tempDmg and tempArm keep the
	/// stage values so stun, damage-down and armor-down can restore them.
	/// </summary>
	private float dmgran;
	private int tempDmg;
	public int Arm;
	private int tempArm;
	public int Exp;
	public int Energy;
	public int Pain;
	private int Painran;
	/// <summary>
	/// While this is true, hits, poison and bleeding leave Hp unchanged. Update sets it for the
	/// three seconds of the stage 9 revival.
	/// </summary>
	public bool invinciblebool;

	private float monsterx;
	private float enermyx;
	private float enermyy;
	private int enermykill;
	private float energyranx;
	private float energyrany;

	/// <summary>
	/// pos1 is the boss position and pos2 the monster position. Both are refreshed at the top of
	/// Update.
	/// </summary>
	private double pos1x;
	private double pos1y;
	private double pos2x;
	private double pos2y;

	private double disx;
	private double disy;
	private double distance;
	/// <summary>
	/// Distance covered per frame when stage 11 chases the monster. Update splits the gap into
	/// moves = distance / speed steps, so xunits and yunits are one step's share. Example: a
	/// distance of 1.0 gives 400 moves of 0.0025 each.
	/// </summary>
	private double speed = 0.0025f;
	private double moves;
	private double xunits;
	private double yunits;
	private double bossang;
	private double deg;
	/// <summary>
	/// dx and dy form the unit vector from the boss to the monster. They are rebuilt each frame
	/// from bossang.
	/// </summary>
	public double dx;
	public double dy;
	private float x;
	private float y;
	private float dmgtexty;

	/// <summary>
	/// datan selects the save slot that is appended to PlayerPrefs keys. monster picks the effect
	/// for a basic hit, and stage selects the stats and the skill pattern.
	/// </summary>
	private int datan;
	private int monster;
	private int stage;
	
	public GameObject poison;
	public GameObject die;
	public GameObject energy_4;
	public GameObject energy_3;
	public GameObject energy_2;
	public GameObject energy_1;
	public GameObject energy_0;
	public GameObject exp_0;
	public GameObject exp_1;
	public GameObject exp_2;
	public GameObject exp_3;
	public GameObject exp_4;
	public GameObject exp_5;
	public GameObject exp_6;
	public GameObject exp_7;
	public GameObject hemorrhage;
	public GameObject attack;
	public GameObject batattack;
	public GameObject ghostattack;
	public GameObject scar;
	public GameObject smash;
	public GameObject tripleattack;
	public GameObject stun;
	public GameObject tornadoattack;
	public GameObject stackexplosion;
	public GameObject stageclear;
	public GameObject bossskill;
	public GameObject Bossskill;
	public GameObject reg;
	public GameObject bosstornado;
	public GameObject armbuff;
	public GameObject aura;
	public GameObject Aura;
	public GameObject swamp;
	public GameObject bubble;
	public GameObject skillwarning;
	public GameObject Skillwarning;
	public GameObject bosstriple;
	public GameObject laser;
	public GameObject heal;
	public GameObject hero;
	public GameObject herostory;
	public GameObject dmgtext;

	private int herostat;
	public float gametime;
	private int Energyran;
	private int blizzardran;
	private float blizzardx;
	private float blizzardy;
	/// <summary>
	/// explo1 to explo3 remember the corners already used in the current explosion burst, so later
	/// zones in that burst pick a different one. explonum counts the zones placed so far, and
	/// explobool marks a burst in progress.
	/// </summary>
	private int explo1;
	private int explo2;
	private int explo3;
	private bool explobool;
	private int explonum;
	/// <summary>
	/// revival gives the stage 9 boss one extra life. revplus and reva drive the alpha pulse while
	/// it revives.
	/// </summary>
	private bool revival = false;
	private bool revplus = false;
	private float reva = 1f;
	/// <summary>
	/// True during the stage 10 laser phase.
	/// </summary>
	private bool laserbool = false;

	public GameObject Hpbar;
	/// <summary>
	/// Scratch values for the HP bar layout at the end of Update.
	/// </summary>
	private float HpUnit;
	private int HpControl;
	private float HpPos;
	private float HpSca;
	/// <summary>
	/// rl chooses the shake direction after a monster hit. vib is the shake phase from 0 to 2, and
	/// rlx is the shaken x position.
	/// </summary>
	private bool rl = true;
	private int vib;
	private float rlx;
	private float rly;

	/// <summary>
	/// Skill timers add Time.deltaTime and go back to zero when their skill fires. skill1time to
	/// skill5time are shared between stages, so each stage gives them its own meaning.
	/// </summary>
	private float firetime;
	private float scartime;
	private float tornado2time = 0;
	private float tornadocretime;
	private float bosspoisontime;
	private float poisonfieldtime;
	private float bosssmash1time;
	private float swamptime = 0f;
	private float bubbletime = 0f;
	private float blizzardtime = 0f;
	private float notetime = 0f;
	private float bossstuntime = 0f;
	private float lungetime;
	private int herotext = 1;
	private float skill1time;
	private float skill2time;
	private float skill3time;
	private float skill4time;
	private float skill5time;

	/// <summary>
	/// Random lightning targets for stage 8. They are published through PlayerPrefs as lightning1x,
	/// lightning1y and so on.
	/// </summary>
	private float lightning1x;
	private float lightning1y;
	private float lightning2x;
	private float lightning2y;
	private float lightning3x;
	private float lightning3y;
	private float lightning4x;
	private float lightning4y;
	private float lightning5x;
	private float lightning5y;

	/// <summary>
	/// Poison and bleeding each tick five times. The count tracks ticks so far, and the damage is
	/// copied from the monster on the hit that applied it.
	/// </summary>
	private float poisontime = 0f;
	private int poisoncount = 0;
	private int poisondmg;
	private float hemorrhagetime = 0f;
	private int hemorrhagecount = 0;
	private int hemorrhagedmg;
	private float stuntime = 0f;

	/// <summary>
	/// armdowntime and dmgdowntime also act as first-frame markers. A value of exactly zero means
	/// the 80 percent cut has not been applied yet.
	/// </summary>
	private float armdowntime = 0f;
	private float dmgdowntime = 0f;
	private bool vibration = false;
	/// <summary>
	/// attackskill selects the damage formula in OnTriggerEnter2D. The value 5 is the stack
	/// explosion that stackn forces.
	/// </summary>
	private int attackskill = 0;
	private bool poisionbool = false;
	private bool poisoningbool = false;
	private bool hemorrhagebool = false;
	public bool stunbool = false;
	private bool dmgdownbool = false;
	private bool armdownbool = false;
	private float exptime = 0f;
	private int expbuffbool;
	/// <summary>
	/// stack is a save-slot flag. When it is 1, monster hits are counted in stackn. stackz is set
	/// by the rotation check near the end of Update.
	/// </summary>
	private int stack;
	public int stackz = -2;
	public int stackn = 0;

	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
		// datanumber picks the save slot. monster, stage and stack are then read with that slot
		// number appended to the key.
		datan = PlayerPrefs.GetInt("datanumber");
		monster = PlayerPrefs.GetInt("monster_"+datan);
		stage = PlayerPrefs.GetInt("stage_"+datan);
		// enermyx and enermyy hold the resting position. It is used to place effects and as the
		// centre of the hit shake, and rlx and rly start there.
		enermyx = transform.localPosition.x;
		enermyy = transform.localPosition.y;
		rlx = enermyx;
		rly = enermyy;
		stack = PlayerPrefs.GetInt("stack"+datan);

		// Scene objects are found by tag once, and later code dereferences them directly. Each tag
		// must therefore exist when its stage uses it: Scorpion on stage 3, bossdmg on every hit,
		// and boss on stage 11.
		_monster = GameObject.FindWithTag("monster");
		_scorpion = GameObject.FindWithTag("Scorpion");
		_hero = GameObject.FindWithTag("hero");
		_boss = GameObject.FindWithTag("boss");
		_bossdmg = GameObject.FindWithTag("bossdmg");
		// Prefabs are loaded by path from a Resources folder. Resources.Load returns null for a
		// path with no asset, and the as cast keeps that null.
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
		stageclear = Resources.Load("Prefabs/UI/stageclear") as GameObject;
		reg = Resources.Load("Prefabs/skill/bossskill/bossregen") as GameObject;
		bossskill = Resources.Load("Prefabs/skill/bossskill/bossskill") as GameObject;
		bosstornado = Resources.Load("Prefabs/skill/bossskill/bosstornado") as GameObject;
		armbuff = Resources.Load("Prefabs/skill/shield") as GameObject;
		aura = Resources.Load("Prefabs/skill/aura") as GameObject;
		swamp = Resources.Load("Prefabs/skill/bossskill/swamp") as GameObject;
		bubble = Resources.Load("Prefabs/skill/bossskill/bubble") as GameObject;
		skillwarning = Resources.Load("Prefabs/skill/bossskill/skillwarning") as GameObject;
		bosstriple = Resources.Load("Prefabs/skill/bossskill/bosstriple") as GameObject;
		laser = Resources.Load("Prefabs/skill/bossskill/laser") as GameObject;
		heal = Resources.Load("Prefabs/skill/heal") as GameObject;
		herostory = Resources.Load("Prefabs/UI/herostory") as GameObject;
		dmgtext = Resources.Load("Prefabs/UI/dmgtext") as GameObject;
		Hpbar = GameObject.FindWithTag("bosshp");

		// Stat table per stage. A stage outside 1 to 11 leaves the private stats at 0 and the
		// public ones at their serialized values.
		if(stage == 1)
		{
			Maxhp = 4000;
			Hp = Maxhp;
			Dmg = 120;
			Arm = 70;
			Exp = 20000;
			Energy = 500;
		}
		else if(stage == 2)
		{
			Maxhp = 12000;
			Hp = Maxhp;
			Dmg = 305;
			Arm = 160;
			Exp = 200000;
			Energy = 1500;
		}
		else if(stage == 3)
		{
			Maxhp = 28000;
			Hp = Maxhp;
			Dmg = 580;
			Arm = 350;
			Exp = 1300000;
			Energy = 3500;
		}
		else if(stage == 4)
		{
			Maxhp = 37000;
			Hp = Maxhp;
			Dmg = 870;
			Arm = 620;
			Exp = 4200000;
			Energy = 6000;
		}
		else if(stage == 5)
		{
			Maxhp = 55000;
			Hp = Maxhp;
			Dmg = 1430;
			Arm = 860;
			Exp = 7600000;
			Energy = 8000;
		}
		else if(stage == 6)
		{
			Maxhp = 110000;
			Hp = Maxhp;
			Dmg = 1720;
			Arm = 1270;
			Exp = 17000000;
			Energy = 15000;
		}
		else if(stage == 7)
		{
			Maxhp = 140000;
			Hp = Maxhp;
			Dmg = 2150;
			Arm = 1550;
			Exp = 25000000;
			Energy = 30000;
		}
		else if(stage == 8)
		{
			Maxhp = 170000;
			Hp = Maxhp;
			Dmg = 2650;
			Arm = 2200;
			Exp = 38500000;
			Energy = 60000;
		}
		else if(stage == 9)
		{
			Maxhp = 350000;
			Hp = Maxhp;
			Dmg = 3650;
			Arm = 2650;
			Exp = 62000000;
			Energy = 110000;
			// Only stage 9 gets a second life; see the Hp <= 0 branch near the end of Update.
			revival = true;
		}
		else if(stage == 10)
		{
			Maxhp = 500000;
			Hp = Maxhp;
			Dmg = 4950;
			Arm = 3300;
			Exp = 100000000;
			Energy = 210000;
		}
		else if(stage == 11)
		{
			Maxhp = 1000000;
			Hp = Maxhp;
			Dmg = 5600;
			Arm = 3600;
			Exp = 270000000;
			Energy = 270000;
			// herostat 0 makes Update play the rising entrance. The fight logic runs once herostat
			// reads 1.
			PlayerPrefs.SetInt("herostat",0);
			PlayerPrefs.SetInt("herostop",1);
		}

		// These copies let stun and the timed debuffs restore the stage values instead of
		// compounding.
		tempDmg = Dmg;
		tempArm = Arm;

		pos1x = transform.localPosition.x;
		pos1y = transform.localPosition.y;


	}

	/// <summary>
	/// Converts radians to degrees; Update uses it to turn Math.Atan2 into bossang. Example: pi/2
	/// gives 90.
	/// </summary>
	public static double RadianToDegree(double rad)
	{
		return rad * (180.0 / System.Math.PI);
	}

	/// <summary>
	/// Inverse of RadianToDegree. Update uses it to rebuild dx and dy from bossang.
	/// </summary>
	public static double DegreeToRadian(double deg)
	{
		return deg * (System.Math.PI / 180.0);
	}

	// Update is called once per frame
	void Update () {

		// The geometry toward the monster is recomputed every frame from both local positions, so
		// moves, xunits and yunits always match the current gap.
		pos1x = transform.localPosition.x;
		pos1y = transform.localPosition.y;
		pos2x = _monster.transform.localPosition.x;
		pos2y = _monster.transform.localPosition.y;
		disx = System.Math.Abs(pos2x - pos1x);
		disy = System.Math.Abs(pos2y - pos1y);
		distance = System.Math.Sqrt((disx * disx) + (disy * disy));
		moves = distance / speed;
		xunits = (pos2x - pos1x) / moves;
		yunits = (pos2y - pos1y) / moves;
		// Atan2 takes y first. A monster straight above the boss gives 90 degrees, so dy becomes 1
		// and dx about 0.
		bossang = (RadianToDegree(System.Math.Atan2((pos2y - pos1y),(pos2x - pos1x))));
		
		// Written every frame so that other objects can read the angle from PlayerPrefs.
		PlayerPrefs.SetFloat("bossang", (float)bossang);
		
		deg = bossang;
		dy = (float)System.Math.Sin(DegreeToRadian(deg));
		dx = (float)System.Math.Cos(DegreeToRadian(deg));

		// The whole skill block is skipped while the boss is stunned. No timer advances and no
		// skill fires until the stun ends.
		if(!stunbool) {
			gametime += Time.deltaTime;
			// Stage 1 regenerates 100 HP every 7 s once Hp is at or below 2900 of 4000. skill1time
			// keeps running above that line, so if 7 s have already passed, the first heal comes
			// on the first frame after Hp drops.
			if(stage == 1) {
				skill1time += Time.deltaTime;
				if(skill1time > 7 && Hp <= 2900) {
					Instantiate(reg, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
					Hp += 100;
					skill1time = 0;
				}
				firetime += Time.deltaTime;
				if (firetime > 5) {
					// Bossskill is the shared cast prefab. In later stages, bossskillstartnumber
					// is written next to each of its spawns; stage 1 writes none.
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
					firetime = 0f;
				}
			}
			else if(stage == 2) {
				// Stage 2 runs two casts on separate 7 s and 10 s timers, tagged 1 and 2.
				scartime += Time.deltaTime;
				if(scartime > 7) {
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
					PlayerPrefs.SetInt("bossskillstartnumber",1);
					scartime = 0;
				}
				tornado2time += Time.deltaTime;
				if(tornado2time > 10) {
					tornado2time = 0;
					PlayerPrefs.SetInt("bossskillstartnumber",2);
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
				}
			}
			else if(stage == 3) {
				// Stage 3 casts tagged 1 every 7 s and a field every 11 s. The field is tagged 2
				// above half HP and 3 at or below it.
				bosspoisontime += Time.deltaTime;
				poisonfieldtime += Time.deltaTime;
				if(bosspoisontime > 7) {
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
					bosspoisontime = 0;
					PlayerPrefs.SetInt("bossskillstartnumber",1);
				}
				if(Hp > (int)(Maxhp  * 0.5f))
				{
					if(poisonfieldtime > 11) {
						Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
						poisonfieldtime = 0;
						PlayerPrefs.SetInt("bossskillstartnumber",2);
					}
				}
				else {
					// At or below half HP, the shield and aura are parented to the Scorpion
					// object. A childCount of 0 means neither is there, so they are created once
					// and recreated only if that object has no children again.
					if(_scorpion.transform.childCount == 0)
					{
						GameObject armBuff = Instantiate(armbuff, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
						armBuff.transform.parent = _scorpion.transform;
						Aura = Instantiate(aura, new Vector3(enermyx, enermyy - 0.5f, 0), Quaternion.identity) as GameObject;
						Aura.transform.parent = _scorpion.transform;
					}
					if(poisonfieldtime > 11) {
						Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
						poisonfieldtime = 0;
						PlayerPrefs.SetInt("bossskillstartnumber",3);
					}
				}
			}
			else if(stage == 4) {
				// Stage 4 casts every 7 s, tagged 1 above 20 percent HP and 2 at or below it (7400
				// of 37000). It also drops a swamp at a fixed point every 11 s.
				bosssmash1time += Time.deltaTime;
				swamptime += Time.deltaTime;
				if(Hp > (int)(Maxhp * 0.2f)) {
					if(bosssmash1time > 7) {
						Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
						PlayerPrefs.SetInt("bossskillstartnumber",1);
						bosssmash1time = 0;
					}
				}
				else {
					if(bosssmash1time > 7) {
						Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
						PlayerPrefs.SetInt("bossskillstartnumber",2);
						bosssmash1time = 0;
					}
				}
				if(swamptime > 11){
					Instantiate(swamp, new Vector3(0, 1, 0), Quaternion.identity);
					swamptime = 0;
				}
			}
			else if(stage == 5) {
				// Stage 5 spawns a bubble 1.5 above the boss every 10 s, tagged 1 or 2 by the same
				// 20 percent line, and a cast tagged 3 every 7 s.
				bubbletime += Time.deltaTime;
				blizzardtime += Time.deltaTime;
				if(Hp > (int)(Maxhp * 0.2f)) {
					if(bubbletime > 10) {
						Instantiate(bubble, new Vector3(enermyx, enermyy + 1.5f, -3), Quaternion.identity);
						PlayerPrefs.SetInt("bossskillstartnumber",1);
						bubbletime = 0;
					}
				}
				else {
					if(bubbletime > 10) {
						Instantiate(bubble, new Vector3(enermyx, enermyy + 1.5f, -3), Quaternion.identity);
						PlayerPrefs.SetInt("bossskillstartnumber",2);
						bubbletime = 0;
					}
				}
				if(blizzardtime > 7) {
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
					PlayerPrefs.SetInt("bossskillstartnumber",3);
					blizzardtime = 0;
					// Integer Random.Range excludes its upper bound, so blizzardran is 1 to 4.
					// Each value is one corner at x ±1.3 and y ±1.5, and the warning marks that
					// corner.
					blizzardran = UnityEngine.Random.Range(1,5);
					PlayerPrefs.SetInt("blizzardran",blizzardran);
					if(blizzardran == 1){
						blizzardx = -1.3f;
						blizzardy = 1.5f;
					}
					else if(blizzardran == 2){
						blizzardx = 1.3f;
						blizzardy = 1.5f;
					}
					else if(blizzardran == 3)
					{
						blizzardx = 1.3f;
						blizzardy = -1.5f;
					}
					else if(blizzardran == 4)
					{
						blizzardx = -1.3f;
						blizzardy = -1.5f;
					}
					Skillwarning = Instantiate(skillwarning, new Vector3(blizzardx, blizzardy ,-3), Quaternion.identity) as GameObject;
				}
			}
			else if(stage == 6) {
				// Every 8 s, stage 6 sets notenumber from the 10 percent HP band, rising from 2
				// near full HP to 10. Example: Maxhp 110000 and Hp 75000 fail the 0.9, 0.8 and 0.7
				// tests (77000) and pass 0.6 (66000), giving 5. At or below 10 percent no band
				// matches, so the previous value stays.
				notetime += Time.deltaTime;
				if(notetime > 8)
				{
					if(Hp > (int)(Maxhp * 0.9f))
					{
						PlayerPrefs.SetInt("notenumber",2);
					}
					else if(Hp > (int)(Maxhp * 0.8f))
					{
						PlayerPrefs.SetInt("notenumber",3);
					}
					else if(Hp > (int)(Maxhp * 0.7f))
					{
						PlayerPrefs.SetInt("notenumber",4);
					}
					else if(Hp > (int)(Maxhp * 0.6f))
					{
						PlayerPrefs.SetInt("notenumber",5);
					}
					else if(Hp > (int)(Maxhp * 0.5f))
					{
						PlayerPrefs.SetInt("notenumber",6);
					}
					else if(Hp > (int)(Maxhp * 0.4f))
					{
						PlayerPrefs.SetInt("notenumber",7);
					}
					else if(Hp > (int)(Maxhp * 0.3f))
					{
						PlayerPrefs.SetInt("notenumber",8);
					}
					else if(Hp > (int)(Maxhp * 0.2f))
					{
						PlayerPrefs.SetInt("notenumber",9);
					}
					else if(Hp > (int)(Maxhp * 0.1f))
					{
						PlayerPrefs.SetInt("notenumber",10);
					}
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
					notetime = 0f;
				}
			}
			else if(stage == 7) {
				// Every 5 s, stage 7 tags the cast 1 if the monster is closer than 2 units and 2
				// otherwise.
				skill1time += Time.deltaTime;
				if(skill1time > 5) {
					if(System.Math.Sqrt((pos2x - pos1x)*(pos2x - pos1x) + (pos2y - pos1y)*(pos2y - pos1y)) < 2) {
						Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
						PlayerPrefs.SetInt("bossskillstartnumber",1);
						skill1time = 0f;
					}
					else {
						Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
						PlayerPrefs.SetInt("bossskillstartnumber",2);
						skill1time = 0f;
					}
				}
				// While the bosstriple key is 1, a triple strike lands on the monster's current
				// position every 0.7 s. Otherwise the timer is held at zero, so the first strike
				// always waits a full 0.7 s.
				if(PlayerPrefs.GetInt("bosstriple") == 1) {
					skill2time += Time.deltaTime;
					if(skill2time > 0.7f) {
						Instantiate(bosstriple, new Vector3((float)pos2x, (float)pos2y,-3), Quaternion.identity);
						skill2time = 0f;
					}
				}
				else {
					skill2time = 0f;
				}
			}
			else if(stage == 8) {
				// Stage 8 casts every 7 s with a warning 1 unit below the boss. Every 9 s it fires
				// a lightning volley whose strike count grows from 1 to 5 as HP falls through 20
				// percent bands.
				skill1time += Time.deltaTime;
				skill2time += Time.deltaTime;
				if(skill1time > 7) {
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
					PlayerPrefs.SetInt("bossskillstartnumber",1);
					skill1time = 0f;
					Skillwarning = Instantiate(skillwarning, new Vector3(enermyx, enermyy -1, -3), Quaternion.identity) as GameObject;
				}
				if(skill2time > 9) {
					if(Hp > (int)(Maxhp * 0.8f)) {
						PlayerPrefs.SetInt("lightningnumber",1);
						// Integer Random.Range(-30,30) gives -30 to 29, so each coordinate runs
						// from -3.0 to 2.9 in steps of 0.1. The warning is drawn 0.7 to the right
						// of and 0.7 below the stored point.
						lightning1x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning1y = UnityEngine.Random.Range(-30,30)*0.1f;
						PlayerPrefs.SetFloat("lightning1x",lightning1x);
						PlayerPrefs.SetFloat("lightning1y",lightning1y);
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning1x+0.7f, lightning1y-0.7f, -3), Quaternion.identity) as GameObject;
					}
					else if(Hp > (int)(Maxhp * 0.6f)) {
						PlayerPrefs.SetInt("lightningnumber",2);
						lightning1x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning1y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2y = UnityEngine.Random.Range(-30,30)*0.1f;
						PlayerPrefs.SetFloat("lightning1x",lightning1x);
						PlayerPrefs.SetFloat("lightning1y",lightning1y);
						PlayerPrefs.SetFloat("lightning2x",lightning2x);
						PlayerPrefs.SetFloat("lightning2y",lightning2y);
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning1x+0.7f, lightning1y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning2x+0.7f, lightning2y-0.7f, -3), Quaternion.identity) as GameObject;
					}
					else if(Hp > (int)(Maxhp * 0.4f)) {
						PlayerPrefs.SetInt("lightningnumber",3);
						lightning1x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning1y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning3x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning3y = UnityEngine.Random.Range(-30,30)*0.1f;
						PlayerPrefs.SetFloat("lightning1x",lightning1x);
						PlayerPrefs.SetFloat("lightning1y",lightning1y);
						PlayerPrefs.SetFloat("lightning2x",lightning2x);
						PlayerPrefs.SetFloat("lightning2y",lightning2y);
						PlayerPrefs.SetFloat("lightning3x",lightning3x);
						PlayerPrefs.SetFloat("lightning3y",lightning3y);
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning1x+0.7f, lightning1y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning2x+0.7f, lightning2y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning3x+0.7f, lightning3y-0.7f, -3), Quaternion.identity) as GameObject;
					}
					else if(Hp > (int)(Maxhp * 0.2f)) {
						PlayerPrefs.SetInt("lightningnumber",4);
						lightning1x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning1y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning3x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning3y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning4x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning4y = UnityEngine.Random.Range(-30,30)*0.1f;
						PlayerPrefs.SetFloat("lightning1x",lightning1x);
						PlayerPrefs.SetFloat("lightning1y",lightning1y);
						PlayerPrefs.SetFloat("lightning2x",lightning2x);
						PlayerPrefs.SetFloat("lightning2y",lightning2y);
						PlayerPrefs.SetFloat("lightning3x",lightning3x);
						PlayerPrefs.SetFloat("lightning3y",lightning3y);
						PlayerPrefs.SetFloat("lightning4x",lightning4x);
						PlayerPrefs.SetFloat("lightning4y",lightning4y);
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning1x+0.7f, lightning1y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning2x+0.7f, lightning2y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning3x+0.7f, lightning3y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning4x+0.7f, lightning4y-0.7f, -3), Quaternion.identity) as GameObject;
					}
					else {
						PlayerPrefs.SetInt("lightningnumber",5);
						lightning1x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning1y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning2y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning3x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning3y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning4x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning4y = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning5x = UnityEngine.Random.Range(-30,30)*0.1f;
						lightning5y = UnityEngine.Random.Range(-30,30)*0.1f;
						PlayerPrefs.SetFloat("lightning1x",lightning1x);
						PlayerPrefs.SetFloat("lightning1y",lightning1y);
						PlayerPrefs.SetFloat("lightning2x",lightning2x);
						PlayerPrefs.SetFloat("lightning2y",lightning2y);
						PlayerPrefs.SetFloat("lightning3x",lightning3x);
						PlayerPrefs.SetFloat("lightning3y",lightning3y);
						PlayerPrefs.SetFloat("lightning4x",lightning4x);
						PlayerPrefs.SetFloat("lightning4y",lightning4y);
						PlayerPrefs.SetFloat("lightning5x",lightning5x);
						PlayerPrefs.SetFloat("lightning5y",lightning5y);
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning1x+0.7f, lightning1y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning2x+0.7f, lightning2y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning3x+0.7f, lightning3y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning4x+0.7f, lightning4y-0.7f, -3), Quaternion.identity) as GameObject;
						Skillwarning = Instantiate(skillwarning, new Vector3(lightning5x+0.7f, lightning5y-0.7f, -3), Quaternion.identity) as GameObject;
					}
					// The strike count and coordinates are all written before this cast is
					// spawned.
					PlayerPrefs.SetInt("bossskillstartnumber",2);
					skill2time = 0f;
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;	
				}
			}
			else if(stage == 9) {
				// Every 10 s, stage 9 casts and starts a burst of zones, each placed by
				// blizzardcre in a corner not yet used in that burst. Before revival, the burst
				// has two zones 2 s apart above half HP, or three zones 1.5 s apart at or below
				// it. After revival it has four zones, so every corner is hit.
				skill1time += Time.deltaTime;
				if(skill1time > 10) {
					Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
					explobool = true;
					skill1time = 0f;
				}
				if(explobool) {
					if(revival) {
						if(Hp > (int)(Maxhp * 0.5f)) {
							skill2time += Time.deltaTime;
							if(skill2time > 2) {
								if(explonum == 0) {
									blizzardran = UnityEngine.Random.Range(1,5);
									blizzardcre();
									explo1 = blizzardran; explonum++;}
									else if(explonum == 1) {
										// Redraw until the corner differs from the first one in
										// the burst.
										while(true) {
											blizzardran = UnityEngine.Random.Range(1,5);
											if(explo1 != blizzardran)
											break;
									}
									blizzardcre();
									// Resetting explonum and explobool ends the burst; the next
									// one waits for skill1time.
									explonum = 0; explobool = false;}
								skill2time = 0f;
							}
						}
						else {
							skill2time += Time.deltaTime;
							if(skill2time > 1.5f) {
								if(explonum == 0) {
									blizzardran = UnityEngine.Random.Range(1,5);
									blizzardcre();
									explo1 = blizzardran; explonum++;}
								else if(explonum == 1) {
									while(true) {
										blizzardran = UnityEngine.Random.Range(1,5);
										if(explo1 != blizzardran)
											break;
									}
									blizzardcre();
									explo2 = blizzardran; explonum++;}
								else if(explonum == 2) {
									while(true) {
										blizzardran = UnityEngine.Random.Range(1,5);
										if(blizzardran != explo1 && blizzardran != explo2)
											break;
									}
									blizzardcre();
									explonum = 0; explobool = false;}
								skill2time = 0f;
							}
						}
					}
					else {
						skill2time += Time.deltaTime;
						if(skill2time > 1.5f) {
							if(explonum == 0) {
								blizzardran = UnityEngine.Random.Range(1,5);
								blizzardcre();
								explo1 = blizzardran; explonum++;}
							else if(explonum == 1) {
								while(true) {
									blizzardran = UnityEngine.Random.Range(1,5);
									if(explo1 != blizzardran)
										break;
								}
								blizzardcre();
								explo2 = blizzardran; explonum++;}
							else if(explonum == 2) {
								while(true) {
									blizzardran = UnityEngine.Random.Range(1,5);
									if(blizzardran != explo1 && blizzardran != explo2)
										break;
								}
								blizzardcre();
								explo3 = blizzardran; explonum++;}
							else if(explonum == 3) {
								// Only one corner is left for the fourth draw, so the loop retries
								// until it lands on that one.
								while(true) {
									blizzardran = UnityEngine.Random.Range(1,5);
									if(blizzardran != explo1 && blizzardran != explo2 && blizzardran != explo3)
										break;
								}
								blizzardcre();
								explonum = 0; explobool = false;}
							skill2time = 0f;
						}
					}	
				}
			}
			else if(stage == 10) {
				// Stage 10 skills run only on the object named King(Clone). While the monster is
				// within 2.5 units the laser timer pauses. Otherwise, after 5 s, the laser phase
				// starts and kingbool is switched off.
				if(transform.name == "King(Clone)") {
					if(System.Math.Sqrt((pos2x - pos1x)*(pos2x - pos1x) + (pos2y - pos1y)*(pos2y - pos1y)) < 2.5){}
					else if(!laserbool){
						skill2time += Time.deltaTime;
						if(skill2time > 5){
							PlayerPrefs.SetInt("bossskillstartnumber",2);
							Bossskill = Instantiate(bossskill, new Vector3(enermyx, enermyy, -3), Quaternion.identity) as GameObject;
							skill2time = 0f;
							laserbool = true;
							_Kingani.SetBool("kingbool",false);
						}
					}
					// The laser phase is checked regardless of distance. Once started, it fires a
					// laser at a fixed point every second, ends after 10 s and switches kingbool
					// back on.
					if(laserbool) {
						skill2time += Time.deltaTime;
						skill3time += Time.deltaTime;
						if(skill2time > 1) {
							Instantiate(laser, new Vector3(-0.35f, 2.8f, -3), Quaternion.identity);
							skill2time = 0f;
						}
						if(skill3time > 10){
							laserbool = false;
							_Kingani.SetBool("kingbool",true);
							skill3time = 0f;
						}
					}
				}
			}
			else if(stage == 11) {
				// Stage 11 reads herostat each frame. At 0 the boss climbs 0.05 per frame until y
				// reaches -3, then shows the story prompt; herotext makes that spawn happen once.
				herostat = PlayerPrefs.GetInt("herostat");
				if(herostat == 0) {
					if(pos1y < -3f) {
						pos1y += 0.05f;
						transform.localPosition = new Vector3(0, (float)pos1y ,-2);
					}
					else {
						if(herotext == 1) {
							herotext = 0;
							Instantiate(herostory, new Vector3(0, -4.52f ,-5), Quaternion.identity);
						}
					}
				}
				else if(herostat == 1) {
					// At herostat 1 the boss takes one step toward the monster per frame, but only
					// while timeScale is 1 and moves is positive, meaning there is still a gap.
					if(Time.timeScale == 1 && moves > 0) {
						moves -= 1;
						pos1x += xunits;
						pos1y += yunits;
						// Clamp to the arena: x stays within ±3.4, and y stays between -4 and 3.2.
						if(pos1x > 3.4f) {
							pos1x = 3.4f;
						}
						else if(pos1x < -3.4f) {
							pos1x = -3.4f;
						}
						if(pos1y > 3.2f) {
							pos1y = 3.2f;
						}
						else if(pos1y < -4f) {
							pos1y = -4f;
						}
						// Turn 180 degrees about Y when the monster is to the left, so the boss
						// faces it.
						if(pos2x < pos1x)
						{
							transform.localRotation = Quaternion.Euler(new Vector3(0,180,0));
						}
						else if(pos1x <= pos2x)
						{
							transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
						}
						transform.localPosition = new Vector3((float)pos1x, (float)pos1y, -2);
					}
					// Stage 11 casts tagged 1 every 9 s and 3 every 7 s. They spawn at the boss's
					// moving position rather than at enermyx and enermyy.
					skill1time += Time.deltaTime;
					if(skill1time > 9) {
						Bossskill = Instantiate(bossskill, new Vector3((float)pos1x, (float)pos1y,-3), Quaternion.identity) as GameObject;
						skill1time = 0f;
						PlayerPrefs.SetInt("bossskillstartnumber",1);
					}
					skill2time += Time.deltaTime;
					if(skill2time > 7) {
						Bossskill = Instantiate(bossskill, new Vector3((float)pos1x, (float)pos1y,-3), Quaternion.identity) as GameObject;
						skill2time = 0f;
						PlayerPrefs.SetInt("bossskillstartnumber",3);
					}
					// Below half HP, a cast tagged 4 every 15 s starts a two-zone burst with zones
					// 2 s apart. Here blizzardran draws only 1 or 2, the two stage 11 spots in
					// blizzardcre.
					if(Hp < (int)(Maxhp *0.5f)) {
						skill3time += Time.deltaTime;
						if(skill3time > 15) {
							Bossskill = Instantiate(bossskill, new Vector3((float)pos1x, (float)pos1y,-3), Quaternion.identity) as GameObject;
							skill3time = 0f;
							explobool = true;
							PlayerPrefs.SetInt("bossskillstartnumber",4);
						}
						if(explobool) {
							skill4time += Time.deltaTime;
							if(skill4time > 2) {
								if(explonum == 0) {
									blizzardran = UnityEngine.Random.Range(1,3);
									blizzardcre();
									explo1 = blizzardran; explonum++;}
								else if(explonum == 1) {
									while(true) {
										blizzardran = UnityEngine.Random.Range(1,3);
										if(explo1 != blizzardran)
											break;
									}
									blizzardcre();
									explonum = 0; explobool = false;}
								skill4time = 0f;
							}
						}
					}
					// Every 10 s the boss heals 10 percent of Maxhp, clamped to Maxhp. On stage 11
					// that is 100000 of 1000000.
					skill5time += Time.deltaTime;
					if(skill5time > 10) {
						GameObject Heal = Instantiate(heal, new Vector3((float)pos1x, (float)pos1y, -3), Quaternion.identity) as GameObject;
						Heal.transform.parent = _boss.transform;
						Hp += (int)(Maxhp * 0.1f);
						if(Hp > Maxhp){
							Hp = Maxhp;
						}
						skill5time = 0f;
					}
				}
			}
		}

		// Stun lasts a little over 2 s. Dmg is held at 0 every frame and then restored from
		// tempDmg, and the stunbool key mirrors the state.
		if(stunbool) {
			PlayerPrefs.SetInt("stunbool",1);
			stuntime += Time.deltaTime;
			Dmg = 0;
			if(stuntime > 2) {
				Dmg = tempDmg;
				stuntime = 0f;
				PlayerPrefs.SetInt("stunbool",0);
				stunbool = false;
			}
		}
		// On its first frame, damage-down cuts Dmg to 80 percent, so 120 becomes 96. After 5 s,
		// Dmg returns to tempDmg.
		if(dmgdownbool) {
			if(dmgdowntime == 0) {
				Dmg = (int)(Dmg * 0.8f);
			}
			dmgdowntime += Time.deltaTime;
			if(dmgdowntime > 5) {
				Dmg = tempDmg;
				dmgdowntime = 0f;
				dmgdownbool = false;
			}
		}
		// Armor-down works the same way: Arm drops to 80 percent for 5 s, then returns to tempArm.
		if(armdownbool) {
			if(armdowntime == 0) {
				Arm = (int)(Arm * 0.8f);
			}
			armdowntime += Time.deltaTime;
			if(armdowntime > 5) {
				Arm = tempArm;
				armdowntime = 0f;
				armdownbool = false;
			}
		}
		
		// While the expbuff key is 1, the first frame raises Exp and Energy by 10 percent, so
		// 20000 becomes 22000. After 3 s the key is cleared, but the raised values stay.
		expbuffbool = PlayerPrefs.GetInt("expbuff");
		if(PlayerPrefs.GetInt("expbuff") == 1) {
			if(exptime == 0) {
				Exp = (int)(Exp + Exp * 0.1f);
				Energy = (int)(Energy + Energy * 0.1f);
			}
			exptime += Time.deltaTime;
			if(exptime > 3){
				exptime = 0f;
				PlayerPrefs.SetInt("expbuff",0);
			}
		}
		else if(PlayerPrefs.GetInt("expbuff") == 0) {
			exptime = 0f;
		}

		// Poison ticks every 1.1 s, showing its effect and subtracting poisondmg unless the boss
		// is invincible. After the fifth tick it stops and the count resets. A new poisoning hit
		// while poison is active only replaces poisondmg and does not reset the count.
		if(poisoningbool) {
			poisontime += Time.deltaTime;
			if(poisontime > 1.1f) {
				Instantiate(poison, new Vector3(enermyx, enermyy + 0.1f, -3), Quaternion.identity);
				if(!invinciblebool){
					Hp -= poisondmg;
				}
				poisontime = 0f;
				poisoncount++;
				if(poisoncount == 5) {
					poisoningbool = false;
					poisoncount = 0;
				}
			}
		}

		// Bleeding works the same way on a 1.3 s period, using hemorrhagedmg.
		if(hemorrhagebool) {
			hemorrhagetime += Time.deltaTime;
			if(hemorrhagetime > 1.3f) {
				Instantiate(hemorrhage, new Vector3(enermyx, enermyy + 0.1f, -3), Quaternion.identity);
				if(!invinciblebool){
					Hp -= hemorrhagedmg;
				}
				hemorrhagetime = 0f;
				hemorrhagecount++;
				if(hemorrhagecount == 5) {
					hemorrhagebool = false;
					hemorrhagecount = 0;
				}
			}
		}

		// Hit shake, skipped on stage 11 because that boss moves itself. rlx moves 0.025 per
		// frame. With rl true it goes 0.05 left of enermyx, then 0.05 right, then back to centre,
		// which takes about 2, 4 and 2 frames; rl false mirrors this.
		if(stage != 11 && vibration)
		{
			if(vib == 0)
			{
				if(rl) {
					rlx -= 0.025f;
					if(enermyx - 0.05f >= rlx) {
						vib = 1;
					}
				}
				else {
					rlx += 0.025f;
					if(rlx >= enermyx + 0.05f) {
						vib = 1;
					}
				}
			}
			else if(vib == 1)
			{
				if(rl) {
					rlx += 0.025f;
					if(enermyx + 0.05f <= rlx) {
						vib = 2;
					}
				}
				else {
					rlx -= 0.025f;
					if(rlx <= enermyx - 0.05f){
						vib = 2;
					}
				}
			}
			else if(vib == 2)
			{
				if(rl) {
					rlx -= 0.025f;
					if(enermyx >= rlx) {
						vib = 0;
						vibration = false;
					}
				}
				else {
					rlx += 0.025f;
					if(rlx >= enermyx) {
						vib = 0;
						vibration = false;
					}
				}
			}
			// While shaking, the boss is drawn at z -1.
			transform.localPosition = new Vector3(rlx, enermyy, -1);
		}

		if(transform.localRotation.y == 180f) {
			stackz = -2;
		}
		else if(transform.localRotation.y == 180f){
			stackz = -3;
		}

		// Hp is floored at 0. With a revival left, the boss stays invincible for 3 s and its alpha
		// swings by 0.05 per frame between about 0 and 1. skill1time and skill2time are held at 0,
		// and the boss returns at 30 percent of Maxhp, which is 105000 on stage 9.
		if(Hp <= 0) {
			Hp = 0;
			if(revival) {
				invinciblebool = true;
				skill3time += Time.deltaTime;
				skill1time = 0f;
				skill2time = 0f;
				if(revplus) {
					reva += 0.05f;
				}
				else {
					reva -= 0.05f;
				}
				if(reva > 1) {
					revplus = false;
				}
				else if(reva < 0){
					revplus = true;
				}
				if(skill3time > 3) {
					reva = 1;
					revival = false;
					Hp = (int)(Maxhp * 0.3f);
					invinciblebool = false;
				}
				spriteRenderer.color = new Color(1f, 1f, 1f, reva); 
			}
			else {
				// Final death: increment the kill counter and multiply Energy by a random 1, 2 or
				// 3. Then show the stage clear UI, spawn the orbs and destroy the boss.
				enermykill = PlayerPrefs.GetInt("enermykill");
				enermykill++;
				PlayerPrefs.SetInt("enermykill", enermykill);
				Instantiate(die, new Vector3(enermyx, enermyy,-3), Quaternion.identity);
				Energyran = UnityEngine.Random.Range(1,4);
				if(Energyran == 1) {
					Energy = Energy;
				}
				else if(Energyran == 2) {
					Energy *= 2;
				}
				else if(Energyran == 3) {
					Energy *= 3;
				}
				Instantiate(stageclear, new Vector3(0 , 0, -4), Quaternion.identity);
				Energycreate();
				Expcreate();
				Destroy(this.gameObject);
			}
		}

		// HpControl is the whole percent of HP lost. Each percent moves the bar 0.008 right and
		// shrinks it by 0.01. Example: Maxhp 4000 and Hp 3000 give HpUnit 40, HpControl 25, HpPos
		// -0.17 and HpSca 0.75.
		HpUnit = Maxhp * 0.01f;
		HpControl = (int)((Maxhp - (float)Hp) / HpUnit);
		HpPos = -0.37f + 0.008f * HpControl;
		HpSca = 1f - 0.01f * HpControl;
  	    Hpbar.transform.localPosition = new Vector3(HpPos, 0.3f, -1);
		Hpbar.transform.localScale = new Vector3(HpSca, 1, 1);
	}

	/// <summary>
	/// Publishes blizzardran and places the warning for that zone. Stage 11 has two spots, drawn
	/// tilted 30 degrees; other stages use the four corners at x ±1.3 and y ±1.5. A value with no
	/// matching branch keeps the previous blizzardx and blizzardy.
	/// </summary>
	void blizzardcre(){
		PlayerPrefs.SetInt("blizzardran",blizzardran);
		if(stage == 11) {
			if(blizzardran == 1){
				blizzardx = -2.0f;
				blizzardy = -0.7f;
			}
			else if(blizzardran == 2){
				blizzardx = 1.5f;
				blizzardy = 1.5f;
			}
			Skillwarning = Instantiate(skillwarning, new Vector3(blizzardx, blizzardy ,-3), Quaternion.Euler(new Vector3(0, 0 ,30f))) as GameObject;
		}
		else {
			if(blizzardran == 1){
				blizzardx = -1.3f;
				blizzardy = 1.5f;
			}
			else if(blizzardran == 2){
				blizzardx = 1.3f;
				blizzardy = 1.5f;
			}
			else if(blizzardran == 3){
				blizzardx = 1.3f;
				blizzardy = -1.5f;
			}
			else if(blizzardran == 4){
				blizzardx = -1.3f;
				blizzardy = -1.5f;
			}
			Skillwarning = Instantiate(skillwarning, new Vector3(blizzardx, blizzardy ,-3), Quaternion.identity) as GameObject;
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		// dmgran runs from 0.9 to 1.099, because the integer Range stops below 1100. Once the
		// slot's poision key sets poisionbool, it stays set for every later monster hit.
		dmgran = UnityEngine.Random.Range(900,1100)*0.001f;
		attackskill = PlayerPrefs.GetInt("attackskill");
		if(PlayerPrefs.GetInt("poision"+datan) == 1){
			poisionbool = true;
		}
		// Objects named bossfire(Clone) cause no damage.
		if(other.transform.name == "bossfire(Clone)") {
		}
		else {
			if(other.transform.name == "0_Monster") {
				// With the stack flag on, each monster hit adds one to stackn, up to 5. The hit
				// after that resets the count and forces attackskill 5, so every sixth hit is a
				// stack explosion.
				if(stackn < 5){
					if(stack == 1){
						stackn ++;
					}
				}
				else if(stackn == 5){
					stackn = 0;
					attackskill = 5;
				}
				if(attackskill == 0) {
					if(monster == 0) {
						Instantiate(attack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
						}
					else if(monster == 1) {
						Instantiate(batattack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
						}
					else if(monster == 2) {
						Instantiate(ghostattack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
						}
					// A normal hit deals monster Dmg times dmgran, minus Arm. Example: Dmg 200,
					// dmgran 1.0 and Arm 70 give 130.
					Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) - Arm;
				}
				else if(attackskill == 1) {
					// Scar adds three times Dex and starts bleeding with the monster's
					// hemorrhagedmg.
					Instantiate(scar, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
					Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Dex*3 - Arm;
					hemorrhagebool = true;
					hemorrhagedmg = other.gameObject.GetComponent<monster>().hemorrhagedmg;
				}
				else if(attackskill == 2) {
					Instantiate(smash, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
					Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str*5 - Arm;
				}
				else if(attackskill == 3) {
					Instantiate(tripleattack, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
					Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str*3 + other.gameObject.GetComponent<monster>().Dex*3 - Arm;
				}
				else if(attackskill == 4) {
					// Stun and the stack explosion ignore Arm. The stun effect is parented to the
					// boss, so it moves with it.
					GameObject Stun = Instantiate(stun, new Vector3(enermyx, enermyy + 0.25f, -3), Quaternion.identity) as GameObject;
					Stun.transform.parent = this.transform; 
					Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str*1;
					stunbool = true;
				}
				else if(attackskill == 5) {
					Instantiate(stackexplosion, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
					Pain = (int)(other.gameObject.GetComponent<monster>().Dmg * dmgran) + other.gameObject.GetComponent<monster>().Str*5 + other.gameObject.GetComponent<monster>().Dex*5;
					attackskill = 0;
				}

				// Poisoning takes the damage value of the monster that made this hit.
				if(poisionbool) {
					poisoningbool = true;
					poisondmg = other.gameObject.GetComponent<monster>().poisondmg;
				}
				
				// Low or negative Pain is replaced by a small random value per stage, so a hit on
				// stages 1 to 11 always removes at least 1 HP. Example on stage 1: Dmg 50 against
				// Arm 70 gives -20, which becomes 1 to 3.
				if(stage == 1) {
					if(Pain <= 3) {
						Painran = UnityEngine.Random.Range(1,4);
						Pain = Painran;
					}
				}
				else if(stage == 2) {
					if(Pain <= 10) {
						Painran = UnityEngine.Random.Range(1,8);
						Pain = Painran;
					}
				}
				else if(stage == 3) {
					if(Pain <= 18) {
						Painran = UnityEngine.Random.Range(1,12);
						Pain = Painran;
					}
				}
				else if(stage == 4) {
					if(Pain <= 25) {
						Painran = UnityEngine.Random.Range(1,16);
						Pain = Painran;
					}
				}
				else if(stage == 5) {
					if(Pain <= 40) {
						Painran = UnityEngine.Random.Range(1,20);
						Pain = Painran;
					}
				}
				else if(stage == 6) {
					if(Pain <= 55) {
						Painran = UnityEngine.Random.Range(1,25);
						Pain = Painran;
					}
				}
				else if(stage == 7) {
					if(Pain <= 80) {
						Painran = UnityEngine.Random.Range(1,32);
						Pain = Painran;
					}
				}
				else if(stage == 8) {
					if(Pain <= 120) {
						Painran = UnityEngine.Random.Range(1,40);
						Pain = Painran;
					}
				}
				else if(stage == 9) {
					if(Pain <= 200) {
						Painran = UnityEngine.Random.Range(1,55);
						Pain = Painran;
					}
				}
				else if(stage == 10) {
					if(Pain <= 400) {
						Painran = UnityEngine.Random.Range(1,100);
						Pain = Painran;
					}
				}
				else if(stage == 11) {
					if(Pain <= 500) {
						Painran = UnityEngine.Random.Range(1,200);
						Pain = Painran;
					}
				}
				// enermyx and enermyy are refreshed from the transform on each monster hit. Except
				// on stages 8 and 9 and for the King, the boss turns toward the monster, and rl
				// records the side so the shake starts away from it.
				monsterx = other.gameObject.GetComponent<monster>().monsterx;
				enermyx = transform.localPosition.x;
				enermyy = transform.localPosition.y;
				if(stage != 8 && stage != 9 && transform.name != "King(Clone)") {
					if(monsterx >= enermyx) {
						transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
						rl = true;
						}
					else {
						transform.localRotation = Quaternion.Euler(new Vector3(0,180,0));	
						rl = false;
						}
				}
				vibration = true;
				// bossdmgcolor is 0 for a monster hit and 1 for a spell hit. It is written before
				// dmgtextcreate spawns the text.
				PlayerPrefs.SetInt("bossdmgcolor",0);
				dmgtextcreate();
			}
			else if(other.transform.name == "fireball(Clone)") {
				// Spell hits use the spell's own Dmg, with no armor and no random factor.
				// Lightning also starts damage-down, and earthquake starts armor-down.
				Pain = other.gameObject.GetComponent<fireball>().Dmg;
				vibration = true;
				PlayerPrefs.SetInt("bossdmgcolor",1);
				dmgtextcreate();
			}
			else if(other.transform.name == "tornado(Clone)") {
				Instantiate(tornadoattack, new Vector3(enermyx, enermyy, -4), Quaternion.identity);
				Pain = other.gameObject.GetComponent<tornado>().Dmg;
				vibration = true;
				PlayerPrefs.SetInt("bossdmgcolor",1);
				dmgtextcreate();
			}
			else if(other.transform.name == "blizzard(Clone)") {
				Pain = other.gameObject.GetComponent<blizzard>().Dmg;
				vibration = true;
				PlayerPrefs.SetInt("bossdmgcolor",1);
				dmgtextcreate();
			}
			else if(other.transform.name == "lightning(Clone)") {
				dmgdownbool = true;
				Pain = other.gameObject.GetComponent<lightning>().Dmg;
				vibration = true;
				PlayerPrefs.SetInt("bossdmgcolor",1);
				dmgtextcreate();
			}
			else if(other.transform.name == "earthquake(Clone)") {
				armdownbool = true;
				Pain = other.gameObject.GetComponent<earthquake>().Dmg;
				vibration = true;
				PlayerPrefs.SetInt("bossdmgcolor",1);
				dmgtextcreate();
			}
		}
	}
	
	/// <summary>
	/// Applies Pain and shows it. The text sits 0.05 higher per stage, from 0.2 above the boss on
	/// stage 1 to 0.65 on stage 10. Stage 11 has no branch, so dmgtexty keeps its earlier value.
	/// </summary>
	void dmgtextcreate() {

		if(stage == 1) {
			dmgtexty = enermyy + 0.2f;
		}
		else if(stage == 2) {
			dmgtexty = enermyy + 0.25f;
		}
		else if(stage == 3) {
			dmgtexty = enermyy + 0.3f;
		}
		else if(stage == 4) {
			dmgtexty = enermyy + 0.35f;
		}
		else if(stage == 5) {
			dmgtexty = enermyy + 0.4f;
		}
		else if(stage == 6) {
			dmgtexty = enermyy + 0.45f;
		}
		else if(stage == 7) {
			dmgtexty = enermyy + 0.5f;
		}
		else if(stage == 8) {
			dmgtexty = enermyy + 0.55f;
		}
		else if(stage == 9) {
			dmgtexty = enermyy + 0.6f;
		}
		else if(stage == 10) {
			dmgtexty = enermyy + 0.65f;
		}

		// While the boss is invincible, Hp, bossPain and the damage text all stay unchanged.
		if(!invinciblebool){
			Hp -= Pain;
			PlayerPrefs.SetInt("bossPain", Pain);
			GameObject DmgText = Instantiate(dmgtext, new Vector3(enermyx, dmgtexty, -3), Quaternion.identity) as GameObject;
			DmgText.transform.parent = _bossdmg.transform;
		}
		
	}

	/// <summary>
	/// Splits Energy greedily into orbs worth 10000, 1000, 100, 10 and 1, leaving Energy at 0.
	/// Example: 1500 gives one energy_3 and five energy_2.
	/// </summary>
	void Energycreate() {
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

	/// <summary>
	/// Splits Exp the same greedy way, from 100000000 down to 10; a remainder under 10 spawns
	/// nothing. Example: 20000 gives two exp_3.
	/// </summary>
	void Expcreate() {
		while(Exp >= 100000000){
			Exp -= 100000000;
			Instantiate(exp_7, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
		while(Exp >= 10000000){
			Exp -= 10000000;
			Instantiate(exp_6, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
		while(Exp >= 1000000){
			Exp -= 1000000;
			Instantiate(exp_5, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
		while(Exp >= 100000){
			Exp -= 100000;
			Instantiate(exp_4, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
		while(Exp >= 10000){
			Exp -= 10000;
			Instantiate(exp_3, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
		while(Exp >= 1000){
			Exp -= 1000;
			Instantiate(exp_2, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
		while(Exp >= 100){
			Exp -= 100;
			Instantiate(exp_1, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
		while(Exp >= 10){
			Exp -= 10;
			Instantiate(exp_0, new Vector3(enermyx, enermyy, -3), Quaternion.identity);
		}
	}
}
