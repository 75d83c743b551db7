/*
 * Runs one level of play. Start reads the save slot and stage from PlayerPrefs, resets some shared
 * keys, and loads that stage's eight enemy prefabs, its boss and its hazard from Resources. Update
 * then drives everything on timers: bubbles, keys and boxes appear at random spots, the stage
 * hazard fires on a fixed period, and enemies are added under _enermy in ten waves. The waves
 * advance on a kill count that another script keeps in PlayerPrefs. After the last wave spawning
 * stops, and the warning and boss are raised through the "bossbool" key. Stage 11 only places the
 * boss state bar and Hero at start and skips the hazard, wave and boss logic.
 */
using UnityEngine;

public class GM_ingame : MonoBehaviour
{
	/// <summary>
	/// Parent of spawned enemies; new spawns wait while it holds five or more children.
	/// </summary>
	public Transform _enermy;
	public Transform _monster;
	public Transform _boss;
	public Transform _ui;
	/// <summary>
	/// Spawn points within 1 unit of this object's local position are rejected and redrawn.
	/// </summary>
	public GameObject _monsterpos;
	/// <summary>
	/// Holder for the stage hazard; a new hazard is only created while it has no children.
	/// </summary>
	public GameObject _mapevent;

	//Deltatime
	public float gametime;
	/// <summary>
	/// Seconds toward the next enemy spawn; it only counts while spawning is allowed and resets to
	/// 0 on each spawn.
	/// </summary>
	public float appeartime;
	private float enermytime;

	//enermy
	public string enermy1;
	public string enermy2;
	public string enermy3;
	public string enermypath;
	private string monsterpath;
	private int enermyran;
	/// <summary>
	/// Copied from the "enermykill" key every frame; this class never writes that key.
	/// </summary>
	public int enermykill;
	/// <summary>
	/// Kills per wave step: 4 on stage 1, 5 on stage 2 and 6 on every other stage.
	/// </summary>
	private int enermykilln;
	private int wave = 1;
	/// <summary>
	/// Cleared once the last wave's kill target is met, which stops all further enemy spawns.
	/// </summary>
	private bool monsterbool = true;
	private float enermyx;
	private float enermyy;
	public float betweendis;
	private float disx;
	private float disy;
	public int way;
	private float Way;
	private bool bossbool;
	/// <summary>
	/// Public, so it may also be raised from elsewhere; any frame it is true shows the warning once
	/// and requests the boss.
	/// </summary>
	public bool warningbool;
	
	/// <summary>
	/// The three slots enermyrandom picks from; the wave switch refills them before each spawn.
	/// </summary>
	public GameObject enermyran_1;
	public GameObject enermyran_2;
	public GameObject enermyran_3;
	/// <summary>
	/// The prefab enermyrandom chose for the spawn happening this frame.
	/// </summary>
	public GameObject enermycre;
	public GameObject enermy_1;
	public GameObject enermy_2;
	public GameObject enermy_3;
	public GameObject enermy_4;
	public GameObject enermy_5;
	public GameObject enermy_6;
	public GameObject enermy_7;
	public GameObject enermy_8;
	public GameObject boss_1;
	public GameObject black;
	public GameObject warning;
	public GameObject bossstate;
	
	//UI
	public GameObject hero;
	public GameObject tutorial;
	public GameObject hpbubble_0;
	public GameObject hpbubble_1;
	public GameObject mpbubble_0;
	public GameObject mpbubble_1;
	public GameObject bubble;
	public GameObject key;
	public GameObject box;
	private int bubbleran;
	private float bubblex;
	private float bubbley;
	private float keytime;
	/// <summary>
	/// Seconds until the next key, drawn as whole numbers: 40 to 69 for the first, 60 to 119 after
	/// that.
	/// </summary>
	private float keyran;
	private float keyx;
	private float keyy;
	private float boxtime;
	private float boxran;
	private float boxx;
	private float boxy;
	public GameObject mapevent;
	private float mapeventtime;
	/// <summary>
	/// Hazard period in seconds, 7 or 10 depending on stage; it stays 0 for stages without a branch
	/// in Start.
	/// </summary>
	private float mapeventnum;
	/// <summary>
	/// True for about 0.2 s after each hazard period ends; pulse exposes it to other scripts.
	/// </summary>
	public bool mapeventbool;
	/// <summary>
	/// A non-zero "moneybuff" value copied here starts a 10 s window in which enemies spawn twice
	/// as fast.
	/// </summary>
	private int moneyint;
	private float moneytime;
	private bool moneybool = true;
	
	
	
	//enermyimg
	private string moss = "Prefabs/enermy/stage_1/moss";
	private string bug = "Prefabs/enermy/stage_1/bug";
	private string worm = "Prefabs/enermy/stage_1/worm";
	private string amoeba = "Prefabs/enermy/stage_1/amoeba";
	private string spider = "Prefabs/enermy/stage_1/spider";
	private string centipede = "Prefabs/enermy/stage_1/centipede";
	private string frog = "Prefabs/enermy/stage_1/frog";
	private string plant = "Prefabs/enermy/stage_1/plant";
	private string FireLizard = "Prefabs/enermy/stage_1/FireLizard";
	
	
	private string stagbeetle = "Prefabs/enermy/stage_2/stagbeetle";
	private string sparrow = "Prefabs/enermy/stage_2/sparrow";
	private string rat = "Prefabs/enermy/stage_2/rat";
	private string squirrel = "Prefabs/enermy/stage_2/squirrel";
	private string rabbit = "Prefabs/enermy/stage_2/rabbit";
	private string hedgehog = "Prefabs/enermy/stage_2/hedgehog";
	private string crab = "Prefabs/enermy/stage_2/crab";
	private string armadillo = "Prefabs/enermy/stage_2/armadillo";
	private string Eagle = "Prefabs/enermy/stage_2/Eagle";
	
	private string ant = "Prefabs/enermy/stage_3/ant";
	private string lizard = "Prefabs/enermy/stage_3/lizard";
	private string desertrat = "Prefabs/enermy/stage_3/desertrat";
	private string meerkat = "Prefabs/enermy/stage_3/meerkat";
	private string turtle = "Prefabs/enermy/stage_3/turtle";
	private string snake = "Prefabs/enermy/stage_3/snake";
	private string fox = "Prefabs/enermy/stage_3/fox";
	private string digger = "Prefabs/enermy/stage_3/digger";
	private string Scorpion = "Prefabs/enermy/stage_3/Scorpion";
	
	
	private string bigfrog = "Prefabs/enermy/stage_4/bigfrog";
	private string crawfish = "Prefabs/enermy/stage_4/crawfish";
	private string leech = "Prefabs/enermy/stage_4/leech";
	private string nutria = "Prefabs/enermy/stage_4/nutria";
	private string eatingplant = "Prefabs/enermy/stage_4/eatingplant";
	private string frogman = "Prefabs/enermy/stage_4/frogman";
	private string crocodile = "Prefabs/enermy/stage_4/crocodile";
	private string catfishman = "Prefabs/enermy/stage_4/catfishman";
	private string Lizardman = "Prefabs/enermy/stage_4/Lizardman";
	
	private string deer = "Prefabs/enermy/stage_5/deer";
	private string rafflesia = "Prefabs/enermy/stage_5/rafflesia";
	private string owl = "Prefabs/enermy/stage_5/owl";
	private string imp = "Prefabs/enermy/stage_5/imp";
	private string ent = "Prefabs/enermy/stage_5/ent";
	private string pixie = "Prefabs/enermy/stage_5/fixie";
	private string dryad = "Prefabs/enermy/stage_5/dryad";
	private string badger = "Prefabs/enermy/stage_5/badger";
	private string Undine = "Prefabs/enermy/stage_5/Undine";
	
	private string sheep = "Prefabs/enermy/stage_6/sheep";
	private string wildpig = "Prefabs/enermy/stage_6/wildpig";
	private string wolf = "Prefabs/enermy/stage_6/wolf";
	private string kobold = "Prefabs/enermy/stage_6/kobold";
	private string buffalo = "Prefabs/enermy/stage_6/buffalo";
	private string goblin = "Prefabs/enermy/stage_6/goblin";
	private string golem = "Prefabs/enermy/stage_6/golem";
	private string centaur = "Prefabs/enermy/stage_6/centaur";
	private string Shepherd = "Prefabs/enermy/stage_6/Shepherd";
	
	private string scarecrow = "Prefabs/enermy/stage_7/scarecrow";
	private string girl = "Prefabs/enermy/stage_7/girl";
	private string boy = "Prefabs/enermy/stage_7/boy";
	private string woman = "Prefabs/enermy/stage_7/woman";
	private string locust = "Prefabs/enermy/stage_7/locust";
	private string thief = "Prefabs/enermy/stage_7/thief";
	private string pig = "Prefabs/enermy/stage_7/pig";
	private string pumpkin = "Prefabs/enermy/stage_7/pumpkin";
	private string Farmer = "Prefabs/enermy/stage_7/Farmer";

	
	private string singlewoman = "Prefabs/enermy/stage_8/singlewoman";
	private string tradespeople = "Prefabs/enermy/stage_8/tradespeople";
	private string man = "Prefabs/enermy/stage_8/man";
	private string cow = "Prefabs/enermy/stage_8/cow";
	private string blacksmith = "Prefabs/enermy/stage_8/blacksmith";
	private string adventurer = "Prefabs/enermy/stage_8/adventurer";
	private string vigilante = "Prefabs/enermy/stage_8/vigilante";
	private string vigilanteleader = "Prefabs/enermy/stage_8/vigilanteleader";
	private string Chief = "Prefabs/enermy/stage_8/Chief";

	
	private string dobermann = "Prefabs/enermy/stage_9/dobermann";
	private string guard = "Prefabs/enermy/stage_9/guard";
	private string priest = "Prefabs/enermy/stage_9/priest";
	private string mercenary = "Prefabs/enermy/stage_9/mercenary";
	private string witch = "Prefabs/enermy/stage_9/witch";
	private string assassin = "Prefabs/enermy/stage_9/assassin";
	private string archer = "Prefabs/enermy/stage_9/archer";
	private string shieldman = "Prefabs/enermy/stage_9/shieldman";
	private string Mayor = "Prefabs/enermy/stage_9/Mayor";
	
	private string maid = "Prefabs/enermy/stage_10/maid";
	private string butler = "Prefabs/enermy/stage_10/butler";
	private string princess = "Prefabs/enermy/stage_10/princess";
	private string womanknight = "Prefabs/enermy/stage_10/womanknight";
	private string magician = "Prefabs/enermy/stage_10/magician";
	private string count = "Prefabs/enermy/stage_10/count";
	private string duke = "Prefabs/enermy/stage_10/duke";
	private string royalguard = "Prefabs/enermy/stage_10/royalguard";
	private string King = "Prefabs/enermy/stage_10/King";
	private string Hero = "Prefabs/enermy/stage_10/Hero";
	
	
	/// <summary>
	/// Height at which the hazard is created; stage 10 raises it to 12.
	/// </summary>
	private float mapeventy = 7.2f;

	/// <summary>
	/// Seconds between enemy spawns: 4 normally, 2 while the money buff runs.
	/// </summary>
	private float createspeed = 4;

	//datanumber
	private int datan;
	private int stage;
	
	// Use this for initialization
	void Start () {
		// The slot is read first because the stage key is built from it; a missing key reads as 0,
		// which matches no stage branch, so no enemies or hazard are loaded.
		datan = PlayerPrefs.GetInt("datanumber");
		stage = PlayerPrefs.GetInt("stage_" + datan);

		// Resets shared keys to 0 at the start of each level so later checks by other scripts
		// begin from a known state.
		PlayerPrefs.SetInt("resultbutton", 0);
		PlayerPrefs.SetInt("attackskill",0);
		
	 	// Hero is only instantiated on stage 11, but it is loaded for every stage.
	 	hero = Resources.Load ("Prefabs/enermy/stage_10/Hero") as GameObject;
		
	  	tutorial = Resources.Load ("Prefabs/tutorial") as GameObject;
		hpbubble_0 = Resources.Load ("Prefabs/UI/hpbubble_0")as GameObject;
		hpbubble_1 = Resources.Load ("Prefabs/UI/hpbubble_1") as GameObject;
		mpbubble_0 = Resources.Load ("Prefabs/UI/mpbubble_0") as GameObject;
		mpbubble_1 = Resources.Load ("Prefabs/UI/mpbubble_1") as GameObject;
		key = Resources.Load ("Prefabs/UI/key") as GameObject;
		box = Resources.Load ("Prefabs/UI/box") as GameObject;
		black = Resources.Load ("Prefabs/UI/black") as GameObject;
		warning = Resources.Load ("Prefabs/UI/warning") as GameObject;
		bossstate = Resources.Load ("Prefabs/Bossstate") as GameObject;

		PlayerPrefs.SetInt("moneybuff",0);
		
		// Each branch sets the hazard prefab and its period, then the eight enemy prefabs and the
		// boss; stage 11 has no branch, so these stay unset there.
		if(stage == 1){
			mapevent = Resources.Load ("Prefabs/mapevent/stela") as GameObject;
			mapeventnum = 7;

		 	enermy_1 = Resources.Load (moss) as GameObject;
		 	enermy_2 = Resources.Load (bug) as GameObject;
	     	enermy_3 = Resources.Load (worm) as GameObject;
	     	enermy_4 = Resources.Load (amoeba) as GameObject;
		 	enermy_5 = Resources.Load (spider) as GameObject;
	      	enermy_6 = Resources.Load (centipede) as GameObject;
	     	enermy_7 = Resources.Load (frog) as GameObject;
	     	enermy_8 = Resources.Load (plant) as GameObject;
			boss_1 = Resources.Load (FireLizard) as GameObject;		
		}
		else if(stage == 2){
			mapevent = Resources.Load ("Prefabs/mapevent/maptornado") as GameObject;
			mapeventnum = 7;
			
			enermy_1 = Resources.Load (stagbeetle) as GameObject;
		 	enermy_2 = Resources.Load (sparrow) as GameObject;
	     	enermy_3 = Resources.Load (rat) as GameObject;
	     	enermy_4 = Resources.Load (squirrel) as GameObject;
		 	enermy_5 = Resources.Load (rabbit) as GameObject;
	      	enermy_6 = Resources.Load (hedgehog) as GameObject;
	     	enermy_7 = Resources.Load (crab) as GameObject;
	     	enermy_8 = Resources.Load (armadillo) as GameObject;
			boss_1 = Resources.Load (Eagle) as GameObject;
		}
		else if(stage == 3){
			mapevent = Resources.Load ("Prefabs/mapevent/sandstorm") as GameObject;
			mapeventnum = 10;
			
			enermy_1 = Resources.Load (ant) as GameObject;
		 	enermy_2 = Resources.Load (lizard) as GameObject;
	     	enermy_3 = Resources.Load (desertrat) as GameObject;
	     	enermy_4 = Resources.Load (meerkat) as GameObject;
		 	enermy_5 = Resources.Load (turtle) as GameObject;
	      	enermy_6 = Resources.Load (snake) as GameObject;
	     	enermy_7 = Resources.Load (fox) as GameObject;
	     	enermy_8 = Resources.Load (digger) as GameObject;
			boss_1 = Resources.Load (Scorpion) as GameObject;
		}
		else if(stage == 4){
			mapevent = Resources.Load ("Prefabs/mapevent/mapswamp") as GameObject;
			mapeventnum = 10;
			
			enermy_1 = Resources.Load (bigfrog) as GameObject;
		 	enermy_2 = Resources.Load (crawfish) as GameObject;
	     	enermy_3 = Resources.Load (leech) as GameObject;
	     	enermy_4 = Resources.Load (nutria) as GameObject;
		 	enermy_5 = Resources.Load (eatingplant) as GameObject;
	      	enermy_6 = Resources.Load (frogman) as GameObject;
	     	enermy_7 = Resources.Load (crocodile) as GameObject;
	     	enermy_8 = Resources.Load (catfishman) as GameObject;
			boss_1 = Resources.Load (Lizardman) as GameObject;
		}
		else if(stage == 5){
			mapevent = Resources.Load ("Prefabs/mapevent/trap") as GameObject;
			mapeventnum = 7;
			
			enermy_1 = Resources.Load (deer) as GameObject;
		 	enermy_2 = Resources.Load (rafflesia) as GameObject;
	     	enermy_3 = Resources.Load (owl) as GameObject;
	     	enermy_4 = Resources.Load (imp) as GameObject;
		 	enermy_5 = Resources.Load (ent) as GameObject;
	      	enermy_6 = Resources.Load (pixie) as GameObject;
	     	enermy_7 = Resources.Load (dryad) as GameObject;
	     	enermy_8 = Resources.Load (badger) as GameObject;
			boss_1 = Resources.Load (Undine) as GameObject;
		}
		else if(stage == 6){
			mapevent = Resources.Load ("Prefabs/mapevent/mapbird") as GameObject;
			mapeventnum = 7;
			
			enermy_1 = Resources.Load (sheep) as GameObject;
		 	enermy_2 = Resources.Load (wildpig) as GameObject;
	     	enermy_3 = Resources.Load (wolf) as GameObject;
	     	enermy_4 = Resources.Load (kobold) as GameObject;
		 	enermy_5 = Resources.Load (buffalo) as GameObject;
	      	enermy_6 = Resources.Load (goblin) as GameObject;
	     	enermy_7 = Resources.Load (golem) as GameObject;
	     	enermy_8 = Resources.Load (centaur) as GameObject;
			boss_1 = Resources.Load (Shepherd) as GameObject;
		}
		else if(stage == 7){
			mapevent = Resources.Load ("Prefabs/mapevent/mole") as GameObject;
			mapeventnum = 7;
			
			enermy_1 = Resources.Load (scarecrow) as GameObject;
		 	enermy_2 = Resources.Load (girl) as GameObject;
	     	enermy_3 = Resources.Load (boy) as GameObject;
	     	enermy_4 = Resources.Load (woman) as GameObject;
		 	enermy_5 = Resources.Load (locust) as GameObject;
	      	enermy_6 = Resources.Load (thief) as GameObject;
	     	enermy_7 = Resources.Load (pig) as GameObject;
	     	enermy_8 = Resources.Load (pumpkin) as GameObject;
			boss_1 = Resources.Load (Farmer) as GameObject;
		}
		else if(stage == 8){
			mapevent = Resources.Load ("Prefabs/mapevent/rockboy") as GameObject;
			mapeventnum = 10;
			
			enermy_1 = Resources.Load (singlewoman) as GameObject;
		 	enermy_2 = Resources.Load (tradespeople) as GameObject;
	     	enermy_3 = Resources.Load (man) as GameObject;
	     	enermy_4 = Resources.Load (cow) as GameObject;
		 	enermy_5 = Resources.Load (blacksmith) as GameObject;
	      	enermy_6 = Resources.Load (adventurer) as GameObject;
	     	enermy_7 = Resources.Load (vigilante) as GameObject;
	     	enermy_8 = Resources.Load (vigilanteleader) as GameObject;
			boss_1 = Resources.Load (Chief) as GameObject;
		}
		else if(stage == 9){
			mapevent = Resources.Load ("Prefabs/mapevent/magictrap") as GameObject;
			mapeventnum = 7;
			
			enermy_1 = Resources.Load (dobermann) as GameObject;
		 	enermy_2 = Resources.Load (guard) as GameObject;
	     	enermy_3 = Resources.Load (priest) as GameObject;
	     	enermy_4 = Resources.Load (mercenary) as GameObject;
		 	enermy_5 = Resources.Load (witch) as GameObject;
	      	enermy_6 = Resources.Load (assassin) as GameObject;
	     	enermy_7 = Resources.Load (archer) as GameObject;
	     	enermy_8 = Resources.Load (shieldman) as GameObject;
			boss_1 = Resources.Load (Mayor) as GameObject;
		}
		else if(stage == 10){
			mapevent = Resources.Load ("Prefabs/mapevent/irontrap") as GameObject;
			mapeventnum = 10;
			// Stage 10 also creates its hazard higher, at 12 instead of 7.2.
			mapeventy = 12;
			
			enermy_1 = Resources.Load (maid) as GameObject;
		 	enermy_2 = Resources.Load (butler) as GameObject;
	     	enermy_3 = Resources.Load (princess) as GameObject;
	     	enermy_4 = Resources.Load (womanknight) as GameObject;
		 	enermy_5 = Resources.Load (magician) as GameObject;
	      	enermy_6 = Resources.Load (count) as GameObject;
	     	enermy_7 = Resources.Load (duke) as GameObject;
	     	enermy_8 = Resources.Load (royalguard) as GameObject;
			boss_1 = Resources.Load (King) as GameObject;
		}
		
		PlayerPrefs.SetInt("herostop",0);
		// With 4 kills per step, stage 1 reaches wave 2 after the 5th kill and ends spawning at 40
		// kills; stages using 6 end at 60.
		if(stage == 1){
			enermykilln = 4;}
		else if(stage == 2){
			enermykilln = 5;}
		else{
			enermykilln = 6;}

		// Stage 11 starts the boss fight at once: the state bar is parented to _ui and Hero is
		// placed at (0, -7).
		if(stage == 11){
		 	GameObject bossstate_ = Instantiate(bossstate, new Vector3( 2.2f, 4.7f, -3f),Quaternion.identity) as GameObject;
			bossstate_.transform.parent = _ui;
		
        	Instantiate(hero, new Vector3(0f, -7f, -2f) ,Quaternion.identity);
		}
		// When the tutorial key is 1, its step counter is set to 1 and the tutorial prefab is
		// placed in front at z -4.
		if(PlayerPrefs.GetInt("tutorial") == 1){
			PlayerPrefs.SetInt("tutorialnum",1);
        	Instantiate(tutorial, new Vector3(0 ,0 , -4f) ,Quaternion.identity);
		}
		
		// The first key and box come after 40 to 69 whole seconds; later ones wait longer.
		keyran = Random.Range(40,70);
		boxran = Random.Range(40,70);
		
	}
	
	void Update () {

		// Refreshed every frame so the wave checks below see kills counted by other scripts.
		enermykill = PlayerPrefs.GetInt("enermykill");
	
		gametime = gametime + Time.deltaTime;
		// While no buff runs, the "moneybuff" key is polled. A non-zero value starts a 10 s window
		// at createspeed 2. When the window ends, moneyint returns to 0, so if the key is still
		// non-zero the next frame starts another window.
		if(moneyint == 0){
			moneyint = PlayerPrefs.GetInt("moneybuff");
		}
		else{		
			if(moneybool){
				createspeed = 2;
				moneybool = false;
				moneytime = 0;
			}
		moneytime += Time.deltaTime;
		if(moneytime >10){			
			moneybool = true;
			moneyint = 0;
			createspeed = 4;
			}
		}
		
		// Every 30 s one of four bubbles appears at a random point, with x from -2.5 to 2.4 and y
		// from -3.5 to 2.9 in 0.1 steps; keys, boxes and enemies use the same area.
		if(gametime >30){
			bubbleran = Random.Range(1,5);
			bubblex = Random.Range(-25,25)*0.1f;
			bubbley = Random.Range(-35,30)*0.1f;

			if(bubbleran ==1){
				bubble = hpbubble_0;
			}
			else if(bubbleran ==2){
				bubble = hpbubble_1;
			}
			else if(bubbleran ==3){
				bubble = mpbubble_0;
			}
			else if(bubbleran ==4){
				bubble = mpbubble_1;
			}


        	Instantiate(bubble, new Vector3( bubblex, bubbley, -2f),Quaternion.identity);
			gametime = 0;
		}
		keytime = keytime + Time.deltaTime;
		boxtime = boxtime + Time.deltaTime;
		
		// After a key appears, the next wait is redrawn from 60 to 119 s; boxes run the same cycle
		// on their own timer.
		if (keytime > keyran){
			keyx = Random.Range(-25,25)*0.1f;
			keyy = Random.Range(-35,30)*0.1f;
			
        	Instantiate(key, new Vector3( keyx, keyy, -0.5f),Quaternion.identity);
			keytime = 0;
			keyran = Random.Range(60,120);	
		}
		if (boxtime > boxran){
			boxx = Random.Range(-25,25)*0.1f;
			boxy = Random.Range(-35,30)*0.1f;
			
        	Instantiate(box, new Vector3( boxx, boxy, -0.5f),Quaternion.identity);
			boxtime = 0;
			boxran = Random.Range(60,120);
			
		}
		
		if(stage !=11){
		// When the timer passes mapeventnum seconds, mapeventbool goes true and the timer
		// restarts. The check above clears the flag once 0.2 s have passed, so every period gives
		// a short pulse even when no new hazard is made.
		mapeventtime += Time.deltaTime;
		if(mapeventbool && mapeventtime >0.2f){
			mapeventbool = false;
		}
		if(mapeventtime >mapeventnum){
			mapeventbool = true;
			
			// If the previous hazard is still under the holder, this period creates no new one.
			if(_mapevent.transform.childCount == 0){
	        	GameObject mapevent_ = Instantiate(mapevent, new Vector3( 0, mapeventy, 0),Quaternion.identity) as GameObject;
				mapevent_.transform.parent = _mapevent.transform;
			}
			mapeventtime = 0;
		}
		}
		
		if(stage !=11){
		// While five or more enemies are alive or the waves are over, the spawn timer does not
		// count. With createspeed 4, a new enemy appears about every 4 s while fewer than five are
		// alive.
		if (_enermy.childCount<5 && monsterbool){
			appeartime = appeartime + Time.deltaTime;
			if(appeartime > createspeed){
			// The current wave, from 1 to 10. Each wave sets three slots for
			// enermyrandom, and a prefab placed in two slots is picked twice as often. For
			// example, wave 2 gives enermy_1 a 2 in 3 chance. The wave only moves on once a spawn
			// is attempted, so passing a threshold takes effect at the next spawn.
			switch (wave)
			{
			case 1:
				enermyran_1 = enermy_1;
				enermyran_2 = enermy_1;
				enermyran_3 = enermy_1;
				enermyrandom();
				if(enermykill>enermykilln){
					wave = 2;
				}
				break;
			case 2:
				enermyran_1 = enermy_1;
				enermyran_2 = enermy_1;
				enermyran_3 = enermy_2;
				enermyrandom();
				if(enermykill>enermykilln*2){
					wave = 3;
				}
				break;
			case 3:
				enermyran_1 = enermy_1;
				enermyran_2 = enermy_2;
				enermyran_3 = enermy_3;
				enermyrandom();
				if(enermykill>enermykilln*3){
						wave = 4;
				}
				break;
			case 4:
				enermyran_1 = enermy_2;
				enermyran_2 = enermy_3;
				enermyran_3 = enermy_4;
				enermyrandom();
				if(enermykill>enermykilln*4){
					wave = 5;
				}
				break;
			case 5:
				enermyran_1 = enermy_3;
				enermyran_2 = enermy_4;
				enermyran_3 = enermy_5;
				enermyrandom();
				if(enermykill>enermykilln*5){
					wave = 6;
				}
				break;
			case 6:
				enermyran_1 = enermy_4;
				enermyran_2 = enermy_5;
				enermyran_3 = enermy_6;
				enermyrandom();
				if(enermykill>enermykilln*6){
					wave = 7;
				}
				break;
			case 7:
				enermyran_1 = enermy_5;
				enermyran_2 = enermy_6;
				enermyran_3 = enermy_7;
				enermyrandom();
				if(enermykill>enermykilln*7){
					wave = 8;
				}
				break;
			case 8:
				enermyran_1 = enermy_6;
				enermyran_2 = enermy_7;
				enermyran_3 = enermy_8;
				enermyrandom();
				if(enermykill>enermykilln*8){
					wave = 9;
				}
				break;
			case 9:
				enermyran_1 = enermy_7;
				enermyran_2 = enermy_7;
				enermyran_3 = enermy_8;
				enermyrandom();
				if(enermykill>enermykilln*9){
					wave = 10;
				}
				break;
			case 10:
				enermyran_1 = enermy_7;
				enermyran_2 = enermy_8;
				enermyran_3 = enermy_8;
				enermyrandom();
				// Unlike earlier waves, this test is met at exactly the target, because kills >
				// n*10-1 is the same as kills >= n*10; on stage 1 that is 40 kills.
				if(enermykill>enermykilln*10-1){
					warningbool = true;
					monsterbool = false;
				}
				break;
			}
			
			//monster create position
			while(true)
			{
			enermyx = Random.Range(-25,25)*0.1f;
			enermyy = Random.Range(-35,30)*0.1f;
			
			disx = _monsterpos.transform.localPosition.x - enermyx;
			disy = _monsterpos.transform.localPosition.y - enermyy;
			
			betweendis = Mathf.Sqrt(disx*disx+disy*disy);
			
				if(betweendis>1f){
					break;
				}
			
			}
			
				// A draw of 0 or 1 turns the enemy 180 or 0 degrees about Y, so it faces one way
				// or the other.
				way = Random.Range(0,2);
			if(way ==0){
				Way = 180;
			}
			else if(way ==1){
				Way = 0;
			}
			
			GameObject enermy_ = Instantiate(enermycre, new Vector3(enermyx, enermyy, -1), Quaternion.Euler(new Vector3(0,Way,0))) as GameObject;
			// Parenting under _enermy is what the five-enemy limit above counts.
			enermy_.transform.parent = _enermy;
			appeartime=0;
			}
		}
		
		if(warningbool){
			// Shows the dark overlay and warning banner once, just before the boss, and sets the
			// key that the boss check below reads.
			Instantiate(black, new Vector3(0,0,-3.5f), Quaternion.identity);
			Instantiate(warning, new Vector3(0,1,-4), Quaternion.identity);
			warningbool = false;
			PlayerPrefs.SetInt("bossbool", 1);
		}
		
		
		//Boss create
		if(PlayerPrefs.GetInt("bossbool") == 1){
			bossbool = true;
		}
		else if(PlayerPrefs.GetInt("bossbool") == 0){
			bossbool = false;
		}
		
		// The boss and its state bar are made once, then the key is set back to 0 so the next
		// frame reads false.
		if(bossbool){
		GameObject boss_ = Instantiate(boss_1, new Vector3(0, 2, -1), Quaternion.identity) as GameObject;
		boss_.transform.parent = _boss;
		GameObject bossstate_ = Instantiate(bossstate, new Vector3( 2.2f, 4.7f, -3f),Quaternion.identity) as GameObject;
		bossstate_.transform.parent = _ui;
		
		PlayerPrefs.SetInt("bossbool",0);
		}
		}
	}
	/// <summary>
	/// Picks one of the three slots with equal chance; Random.Range(1,4) returns 1, 2 or 3 because
	/// the int overload excludes its upper bound.
	/// </summary>
	void enermyrandom(){
		enermyran = Random.Range(1,4);
		
		if(enermyran ==1){
					enermycre = enermyran_1;
				}
				else if (enermyran ==2){
					enermycre = enermyran_2;
				}
				else if (enermyran ==3){
					enermycre = enermyran_3;
				}
	
	}
	// The hazards' pulse, from whichever manager the scene holds: the level's or the demo's.
	public static bool pulse (GameObject gm) {
		// The component's implicit bool test chooses GM_ingame when it is attached; otherwise the
		// GM_ingamedemo on the same object is read.
		return gm.GetComponent<GM_ingame>() ? gm.GetComponent<GM_ingame>().mapeventbool : gm.GetComponent<GM_ingamedemo>().mapeventbool;
	}
}
