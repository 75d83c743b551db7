/*
 * Runs a demo session of one stage. Start reads the save slot and stage from PlayerPrefs, loads
 * the pickup prefabs and the stage's map event, and writes demo presets. Update then drives
 * several independent timers each frame: hp/mp bubbles, keys and boxes dropped at random spots,
 * the stage's repeating map event, and regular enemies spawned while fewer than five exist. Enemy
 * choice walks a ten-wave table per stage and moves up a wave when the kill count read from
 * PlayerPrefs passes a multiple of a per-stage step. After wave 10 spawning stops, a warning
 * overlay appears and the boss is spawned through the bossbool PlayerPrefs key, while stage 11
 * skips the map event, wave and boss logic and only places a boss panel and the hero in Start.
 */
using UnityEngine;

public class GM_ingamedemo : MonoBehaviour {
	/// <summary>
	/// _enermy parents every regular enemy, and its child count caps spawning at five; _boss
	/// parents the boss and _ui parents each boss status panel.
	/// </summary>
	public Transform _enermy, _monster, _boss, _ui;
	/// <summary>
	/// New enemies must spawn more than one unit from _monsterpos; _mapevent holds the live map
	/// event, and a new event only spawns while it has no children.
	/// </summary>
	public GameObject _monsterpos, _mapevent;
	/// <summary>
	/// gametime counts toward the next bubble drop at 30 seconds and appeartime toward the next
	/// enemy spawn; each is reset to 0 when it fires.
	/// </summary>
	public float gametime, appeartime;
	private float enermytime;
	/// <summary>
	/// enermy1 to enermy3 hold the current wave's three candidate prefab paths; enermypath holds
	/// the one picked for the next spawn, or the boss path.
	/// </summary>
	public string enermy1, enermy2, enermy3, enermypath;
	private string monsterpath;
	/// <summary>
	/// enermykilln is the kill step per wave: 4 on stage 1, 5 on stage 2, 6 otherwise; wave n
	/// advances once enermykill exceeds n times this step.
	/// </summary>
	private int enermyran, enermykilln;
	public int enermykill;
	private float enermyy, enermyx;
	public float betweendis;
	private float disx, disy;
	/// <summary>
	/// way is 0 or 1 and selects Way, the Y rotation of a new enemy: 0 gives 180 degrees, 1 gives
	/// 0.
	/// </summary>
	public int way;
	private float Way= 0;
	private bool bossbool;
	/// <summary>
	/// When true, Update shows the black and warning overlays once, raises the bossbool key and
	/// clears this flag.
	/// </summary>
	public bool warningbool;
	/// <summary>
	/// Start replaces these references with Resources.Load results, so Inspector values are
	/// overwritten; bubble is set by Update, and mapevent keeps its assigned value only when the
	/// stage is outside 1 to 10.
	/// </summary>
	public GameObject hero, tutorial, hpbubble_0, hpbubble_1, mpbubble_0, mpbubble_1, bubble, key, box, mapevent;
	/// <summary>
	/// datan is the save slot index used to build per-slot keys such as stage_ plus datan; stage
	/// selects the map event, wave tables and boss, and stage 11 follows a separate path.
	/// </summary>
	private int bubbleran, datan, stage;
	private float bubblex, bubbley;
	/// <summary>
	/// keyran and boxran are the seconds until the next key or box: 40 to 69 for the first, then 60
	/// to 119, always whole numbers from integer Random.Range.
	/// </summary>
	private float keytime, keyran, keyx, keyy;
	private float boxtime, boxran, boxx, boxy;
	/// <summary>
	/// mapeventnum is the seconds between map event attempts (7 or 10 by stage); mapeventy is the Y
	/// where the event appears, 7.2 unless stage 10 sets 12.
	/// </summary>
	private float mapeventtime, mapeventnum;
	private float mapeventy=7.2f;
	/// <summary>
	/// Set true when a map event interval ends; it stays true for about 0.2 seconds because the
	/// timer restarts at 0 at the same moment.
	/// </summary>
	public bool mapeventbool;
	/// <summary>
	/// Seconds between enemy spawns. Start sets 0.5 for the demo, a money buff sets 2, and the end
	/// of the buff sets 4.
	/// </summary>
	private float createspeed = 4;
	/// <summary>
	/// moneyint caches the moneybuff PlayerPrefs value. While it is nonzero, moneytime times a 10
	/// second buff and moneybool marks that the buff has not started yet.
	/// </summary>
	int moneyint;
	bool moneybool = true;
	float moneytime;
	/// <summary>
	/// Current wave, 1 to 10; it moves up by at most one per spawn.
	/// </summary>
	int wave=1;
	/// <summary>
	/// Cleared when wave 10's kill target is reached, and no shown code sets it again, so regular
	/// spawning ends for the rest of the scene.
	/// </summary>
	private bool monsterbool= true;
	void Start () {
		// The save slot index decides which per-slot keys are read and written below.
		datan = PlayerPrefs.GetInt ("datanumber");
		stage = PlayerPrefs.GetInt (("stage_" + datan));
		PlayerPrefs.SetInt ("resultbutton", 0);
		PlayerPrefs.SetInt ("attackskill", 0);
		// The hero prefab comes from the stage 10 folder and is only instantiated on stage 11.
		hero = (GameObject)Resources.Load ("Prefabs/enermy/stage_10/Hero");
		tutorial = (GameObject)Resources.Load ("Prefabs/tutorial");
		hpbubble_0 = (GameObject)Resources.Load ("Prefabs/UI/hpbubble_0");
		hpbubble_1 = (GameObject)Resources.Load ("Prefabs/UI/hpbubble_1");
		mpbubble_0 = (GameObject)Resources.Load ("Prefabs/UI/mpbubble_0");
		mpbubble_1 = (GameObject)Resources.Load ("Prefabs/UI/mpbubble_1");
		key = (GameObject)Resources.Load ("Prefabs/UI/key");
		box = (GameObject)Resources.Load ("Prefabs/UI/box");
		// Each stage from 1 to 10 loads its own map event prefab and repeat interval; other
		// stages, including 11, leave mapevent as it was and mapeventnum at 0.
		if (stage == 1) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/stela");
			mapeventnum = 7;
		}

		if (stage == 2) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/maptornado");
			mapeventnum = 7;
		}
		if (stage == 3) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/sandstorm");
			mapeventnum = 10;
		}
		if (stage == 4) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/mapswamp");
			mapeventnum = 10;
		}
		if (stage == 5) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/trap");
			mapeventnum = 7;
		}
		if (stage == 6) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/mapbird");
			mapeventnum = 7;
		}
		if (stage == 7) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/mole");
			mapeventnum = 7;
		}
		if (stage == 8) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/rockboy");
			mapeventnum = 10;
		}
		if (stage == 9) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/magictrap");
			mapeventnum = 7;
		}
		if (stage == 10) {
			mapevent = (GameObject)Resources.Load ("Prefabs/mapevent/irontrap");
			mapeventnum = 10;
			mapeventy = 12;
		}
		PlayerPrefs.SetInt ("herostop", 0);
		// Kill step per wave. On stage 6, for example, wave 1 moves to 2 once enermykill exceeds
		// 6, and wave 10 ends spawning at 60 kills.
		if (stage == 1) {
			enermykilln = 4;
		} else if (stage == 2) {
			enermykilln = 5;
		} else {
			enermykilln = 6;
		}
		// Stage 11 gets its boss status panel and the hero here, because Update skips the map
		// event, wave and boss blocks for this stage.
		if (stage == 11) {
			GameObject Bossstate = (GameObject)Resources.Load ("Prefabs/Bossstate");
			GameObject Bossstate_ = (GameObject)Instantiate (Bossstate, new Vector3 (2.2f, 4.7f, 0), Quaternion.identity);
			Bossstate_.transform.parent = _ui;
			Instantiate (hero, new Vector3 (0, -7, -2), Quaternion.identity);
		}

		// The tutorial runs once, since its flag is cleared. Time.timeScale 0 makes Time.deltaTime
		// 0, so every timer in Update stands still until the time scale is restored.
		if (PlayerPrefs.GetInt ("tutorial") == 1) {
			PlayerPrefs.SetInt ("tutorialnum", 1);
			Instantiate (tutorial, new Vector3 (0, 0, -4), Quaternion.identity);
			PlayerPrefs.SetInt ("tutorial", 0);
			Time.timeScale = 0;
		}

		// The first key and box come 40 to 69 seconds in; later ones use the 60 to 119 range drawn
		// in Update.
		keyran = Random.Range (40, 70);
		boxran = Random.Range (40, 70);
		// Demo preset: 60 kills already exceeds every tier threshold (60 > 6*9), so each spawn
		// advances the wave one tier. Tier 10 then triggers the warning on its first spawn.
		PlayerPrefs.SetInt ("enermykill", 60);
		// Half a second between spawns for the demo, until a money buff replaces it.
		createspeed = 0.5f;
		// The demo presets write into the current save slot's stat and max stage keys, so they
		// remain in PlayerPrefs after the scene ends.
		PlayerPrefs.SetInt (("str_" + datan), 10000);
		PlayerPrefs.SetInt (("dex_" + datan), 10000);
		PlayerPrefs.SetInt (("int_" + datan), 10000);
		PlayerPrefs.SetInt (("con_" + datan), 10000);
		PlayerPrefs.SetInt (("maxstage_" + datan), 10);
	}
	// Update is called once per frame
	void Update () {
		// The kill count lives in PlayerPrefs and is re-read every frame, so any change written to
		// that key is picked up on the next frame.
		enermykill = PlayerPrefs.GetInt ("enermykill");
		gametime += Time.deltaTime;
		// While moneyint is 0 the key is polled every frame. A nonzero value sets createspeed to 2
		// on the first frame; 10 seconds later it sets 4 and clears moneyint, so the key is polled
		// again and a value that is still nonzero starts another buff.
		if (moneyint == 0) {
			moneyint = PlayerPrefs.GetInt ("moneybuff");
		} else {
			if (moneybool) {
				createspeed = 2;
				moneybool = false;
				moneytime = 0;
			}
			moneytime += Time.deltaTime;
			if (moneytime > 10) {
				moneybool = true;
				moneyint = 0;
				createspeed = 4;
			}

		}
		// Every 30 seconds one of four bubbles drops. Random.Range(1, 5) on ints gives 1 to 4, so
		// each bubble has a one in four chance.
		if (gametime > 30) {
			bubbleran = Random.Range (1, 5);
			// Integer ranges scaled by 0.1 give x from -2.5 to 2.4 and y from -3.5 to 2.9 in steps
			// of 0.1; keys, boxes and enemies use the same area.
			bubblex = Random.Range (-25, 25) * 0.1f;
			bubbley = Random.Range (-35, 30) * 0.1f;

			if (bubbleran == 1) {
				bubble = hpbubble_0;
			} else if (bubbleran == 2) {
				bubble = hpbubble_1;
			} else if (bubbleran == 3) {
				bubble = mpbubble_0;
			} else if (bubbleran == 4) {
				bubble = mpbubble_1;
			}
			Instantiate (bubble, new Vector3 (bubblex, bubbley, -2), Quaternion.identity);

			gametime = 0;
		}
		keytime += Time.deltaTime;
		boxtime += Time.deltaTime;
		// After each key the next wait is drawn from 60 to 119 seconds and the timer restarts at
		// 0; the box below works the same way.
		if (keytime > keyran) {
			keyx = Random.Range (-25, 25) * 0.1f;
			keyy = Random.Range (-35, 30) * 0.1f;
			Instantiate (key, new Vector3 (keyx, keyy, 0), Quaternion.identity);
			keytime = 0;
			keyran = Random.Range (60, 120);
		}
		if (boxtime > boxran) {
			boxx = Random.Range (-25, 25) * 0.1f;
			boxy = Random.Range (-35, 30) * 0.1f;
			Instantiate (box, new Vector3 (boxx, boxy, 0), Quaternion.identity);
			boxtime = 0;
			boxran = Random.Range (60, 120);
		}
		// mapevent

		if (stage != 11) {
			mapeventtime += Time.deltaTime;

			// Because mapeventtime restarts at 0 when the flag is set, the flag clears about 0.2
			// seconds after each interval.
			if (mapeventbool && mapeventtime > 0.2f) {
				mapeventbool = false;
			}
			if (mapeventtime > mapeventnum) {
				mapeventbool = true;
				// Only one map event exists at a time. If the previous one is still a child of
				// _mapevent, this interval passes with no spawn, but the timer still restarts.
				if (_mapevent.transform.childCount == 0) {
					GameObject mapevent_ = (GameObject)Instantiate (mapevent, new Vector3 (0, mapeventy, 0), Quaternion.identity);
					mapevent_.transform.parent = _mapevent.transform;
				}
				mapeventtime = 0;
			}



		}
	
		// monster

		if (stage != 11) {
			// Spawning only runs while fewer than five enemies sit under _enermy and wave 10 has
			// not closed it. appeartime does not advance while the cap is reached, so it resumes
			// from where it stopped.
			if (_enermy.childCount < 5 && monsterbool) {
				appeartime += Time.deltaTime;
				if (appeartime > createspeed) {
					// Each case fills the three candidate paths for the current stage, picks one
					// with enermyrandom, and then checks the kill count against wave times
					// enermykilln; a passed check only changes which table the next spawn uses.
					switch (wave) {
					case 1:
						if (stage == 1) {
							enermy1 = moss;
							enermy2 = moss;
							enermy3 = moss;
						} else if (stage == 2) {
							enermy1 = stagbeetle;
							enermy2 = stagbeetle;
							enermy3 = stagbeetle;
						} else if (stage == 3) {
							enermy1 = ant;
							enermy2 = ant;
							enermy3 = ant;
						} else if (stage == 4) {
							enermy1 = bigfrog;
							enermy2 = bigfrog;
							enermy3 = bigfrog;
						} else if (stage == 5) {
							enermy1 = deer;
							enermy2 = deer;
							enermy3 = deer;
						} else if (stage == 6) {
							enermy1 = sheep;
							enermy2 = sheep;
							enermy3 = sheep;
						} else if (stage == 7) {
							enermy1 = scarecrow;
							enermy2 = scarecrow;
							enermy3 = scarecrow;
						} else if (stage == 8) {
							enermy1 = singlewoman;
							enermy2 = singlewoman;
							enermy3 = singlewoman;
						} else if (stage == 9) {
							enermy1 = dobermann;
							enermy2 = dobermann;
							enermy3 = dobermann;
						} else if (stage == 10) {
							enermy1 = maid;
							enermy2 = maid;
							enermy3 = maid;
						}
						enermyrandom ();


						// Example on stage 2 (step 5): 6 kills move the next spawn to wave 2, and
						// wave 2 then needs more than 10.
						if (enermykill > enermykilln) {
							wave = 2;
						}

						break;


					case 2:




						// A path repeated in the candidate slots is weighted: here the first enemy
						// has a two in three chance and the new one a one in three chance.
						if (stage == 1) {
							enermy1 = moss;
							enermy2 = moss;
							enermy3 = bug;
						} else if (stage == 2) {
							enermy1 = stagbeetle;
							enermy2 = stagbeetle;
							enermy3 = sparrow;
						} else if (stage == 3) {
							enermy1 = ant;
							enermy2 = ant;
							enermy3 = lizard;
						} else if (stage == 4) {
							enermy1 = bigfrog;
							enermy2 = bigfrog;
							enermy3 = crawfish;
						} else if (stage == 5) {
							enermy1 = deer;
							enermy2 = deer;
							enermy3 = rafflesia;
						} else if (stage == 6) {
							enermy1 = sheep;
							enermy2 = sheep;
							enermy3 = wildpig;
						} else if (stage == 7) {
							enermy1 = scarecrow;
							enermy2 = scarecrow;
							enermy3 = girl;
						} else if (stage == 8) {
							enermy1 = singlewoman;
							enermy2 = singlewoman;
							enermy3 = tradespeople;
						} else if (stage == 9) {
							enermy1 = dobermann;
							enermy2 = dobermann;
							enermy3 = guard;
						} else if (stage == 10) {
							enermy1 = maid;
							enermy2 = maid;
							enermy3 = butler;
						}
						enermyrandom ();


						if (enermykill > enermykilln * 2) {
							wave = 3;
						}
						break;
					case 3:




						if (stage == 1) {
							enermy1 = moss;
							enermy2 = bug;
							enermy3 = worm;
						} else if (stage == 2) {
							enermy1 = stagbeetle;
							enermy2 = sparrow;
							enermy3 = rat;
						} else if (stage == 3) {
							enermy1 = ant;
							enermy2 = lizard;
							enermy3 = desertrat;
						} else if (stage == 4) {
							enermy1 = bigfrog;
							enermy2 = crawfish;
							enermy3 = leech;
						} else if (stage == 5) {
							enermy1 = deer;
							enermy2 = rafflesia;
							enermy3 = owl;
						} else if (stage == 6) {
							enermy1 = sheep;
							enermy2 = wildpig;
							enermy3 = wolf;
						} else if (stage == 7) {
							enermy1 = scarecrow;
							enermy2 = girl;
							enermy3 = boy;
						} else if (stage == 8) {
							enermy1 = singlewoman;
							enermy2 = tradespeople;
							enermy3 = man;
						} else if (stage == 9) {
							enermy1 = dobermann;
							enermy2 = guard;
							enermy3 = priest;
						} else if (stage == 10) {
							enermy1 = maid;
							enermy2 = butler;
							enermy3 = princess;
						}
						enermyrandom ();
						if (enermykill > enermykilln * 3) {
							wave = 4;
						}
						break;
					case 4:



						if (stage == 1) {
							enermy1 = bug;
							enermy2 = worm;
							enermy3 = amoeba;
						} else if (stage == 2) {
							enermy1 = sparrow;
							enermy2 = rat;
							enermy3 = squirrel;
						} else if (stage == 3) {
							enermy1 = lizard;
							enermy2 = desertrat;
							enermy3 = meerkat;
						} else if (stage == 4) {
							enermy1 = crawfish;
							enermy2 = leech;
							enermy3 = nutria;
						} else if (stage == 5) {
							enermy1 = rafflesia;
							enermy2 = owl;
							enermy3 = imp;
						} else if (stage == 6) {
							enermy1 = wildpig;
							enermy2 = wolf;
							enermy3 =kobold;
						} else if (stage == 7) {
							enermy1 = girl;
							enermy2 = boy;
							enermy3 = woman;
						} else if (stage == 8) {
							enermy1 = tradespeople;
							enermy2 = man;
							enermy3 = cow;
						} else if (stage == 9) {
							enermy1 = guard;
							enermy2 = priest;
							enermy3 = mercenary;
						} else if (stage == 10) {
							enermy1 = butler;
							enermy2 = princess;
							enermy3 =womanknight;
						}
						enermyrandom ();
						if (enermykill > enermykilln * 4) {
							wave = 5;
						}
						break;
					case 5:




						if (stage == 1) {
							enermy1 = worm;
							enermy2 = amoeba;
							enermy3 = spider;
						} else if (stage == 2) {
							enermy1 = rat;
							enermy2 = squirrel;
							enermy3 = rabbit;
						} else if (stage == 3) {
							enermy1 = desertrat;
							enermy2 = meerkat;
							enermy3 = turtle;
						} else if (stage == 4) {
							enermy1 = leech;
							enermy2 = nutria;
							enermy3 = eatingplant;
						} else if (stage == 5) {
							enermy1 = owl;
							enermy2 =imp;
							enermy3 = ent;
						} else if (stage == 6) {
							enermy1 = wolf;
							enermy2 = kobold;
							enermy3 = buffalo;
						} else if (stage == 7) {
							enermy1 = boy;
							enermy2 = woman;
							enermy3 = locust;
						} else if (stage == 8) {
							enermy1 = man;
							enermy2 = cow;
							enermy3 = blacksmith;
						} else if (stage == 9) {
							enermy1 = priest;
							enermy2 = mercenary;
							enermy3 = witch;
						} else if (stage == 10) {
							enermy1 = princess;
							enermy2 = womanknight;
							enermy3 = magician;
						}
						enermyrandom ();
						if (enermykill > enermykilln * 5) {
							wave = 6;
						}
						break;
					case 6:
						if (stage == 1) {
							enermy1 = amoeba;
							enermy2 = spider;
							enermy3 = centipede;
						} else if (stage == 2) {
							enermy1 = squirrel;
							enermy2 = rabbit;
							enermy3 = hedgehog;
						} else if (stage == 3) {
							enermy1 = meerkat;
							enermy2 = turtle;
							enermy3 = snake;
						} else if (stage == 4) {
							enermy1 = nutria;
							enermy2 = eatingplant;
							enermy3 = frogman;
						} else if (stage == 5) {
							enermy1 = imp;
							enermy2 =ent;
							enermy3 = pixie;
						} else if (stage == 6) {
							enermy1 = kobold;
							enermy2 = buffalo;
							enermy3 = goblin;
						} else if (stage == 7) {
							enermy1 = woman;
							enermy2 = locust;
							enermy3 = thief;
						} else if (stage == 8) {
							enermy1 = cow;
							enermy2 = blacksmith;
							enermy3 = adventurer;
						} else if (stage == 9) {
							enermy1 = mercenary;
							enermy2 = witch;
							enermy3 = assassin;
						} else if (stage == 10) {
							enermy1 = womanknight;
							enermy2 = magician;
							enermy3 = count;
						}
						enermyrandom ();
						if (enermykill > enermykilln * 6) {
							wave = 7;
						}
						break;
					case 7:
						if (stage == 1) {
							enermy1 = spider;
							enermy2 = centipede;
							enermy3 = frog;
						} else if (stage == 2) {
							enermy1 = rabbit;
							enermy2 = hedgehog;
							enermy3 = crab;
						} else if (stage == 3) {
							enermy1 = turtle;
							enermy2 = snake;
							enermy3 = fox;
						} else if (stage == 4) {
							enermy1 = eatingplant;
							enermy2 = frogman;
							enermy3 = crocodile;
						} else if (stage == 5) {
							enermy1 = ent;
							enermy2 =pixie;
							enermy3 = dryad;
						} else if (stage == 6) {
							enermy1 = buffalo;
							enermy2 = goblin;
							enermy3 = golem;
						} else if (stage == 7) {
							enermy1 = locust;
							enermy2 = thief;
							enermy3 = pig;
						} else if (stage == 8) {
							enermy1 = blacksmith;
							enermy2 = adventurer;
							enermy3 = vigilante;
						} else if (stage == 9) {
							enermy1 = witch;
							enermy2 = assassin;
							enermy3 = archer;
						} else if (stage == 10) {
							enermy1 = magician;
							enermy2 = count;
							enermy3 = duke;
						}
						enermyrandom ();
						if (enermykill > enermykilln * 7) {
							wave = 8;
						}
						break;
					case 8:
						if (stage == 1) {
							enermy1 = centipede;
							enermy2 = frog;
							enermy3 = plant;
						} else if (stage == 2) {
							enermy1 = hedgehog;
							enermy2 = crab;
							enermy3 = armadillo;
						} else if (stage == 3) {
							enermy1 = snake;
							enermy2 = fox;
							enermy3 = digger;
						} else if (stage == 4) {
							enermy1 = frogman;
							enermy2 = crocodile;
							enermy3 = catfishman;
						} else if (stage == 5) {
							enermy1 = pixie;
							enermy2 =dryad;
							enermy3 = badger;
						} else if (stage == 6) {
							enermy1 = goblin;
							enermy2 = golem;
							enermy3 = centaur;
						} else if (stage == 7) {
							enermy1 = thief;
							enermy2 = pig;
							enermy3 = pumpkin;
						} else if (stage == 8) {
							enermy1 = adventurer;
							enermy2 = vigilante;
							enermy3 = vigilanteleader;
						} else if (stage == 9) {
							enermy1 = assassin;
							enermy2 = archer;
							enermy3 = shieldman;
						} else if (stage == 10) {
							enermy1 = count;
							enermy2 = duke;
							enermy3 = royalguard;
						}
						enermyrandom ();
						if (enermykill > enermykilln * 8) {
							wave = 9;
						}
						break;
					case 9:
						if (stage == 1) {
							enermy1 = frog;
							enermy2 = frog;
							enermy3 = plant;
						} else if (stage == 2) {
							enermy1 = crab;
							enermy2 = crab;
							enermy3 = armadillo;
						} else if (stage == 3) {
							enermy1 = fox;
							enermy2 = fox;
							enermy3 = digger;
						} else if (stage == 4) {
							enermy1 = crocodile;
							enermy2 = crocodile;
							enermy3 = catfishman;
						} else if (stage == 5) {
							enermy1 = dryad;
							enermy2 =dryad;
							enermy3 = badger;
						} else if (stage == 6) {
							enermy1 = golem;
							enermy2 = golem;
							enermy3 = centaur;
						} else if (stage == 7) {
							enermy1 = pig;
							enermy2 = pig;
							enermy3 = pumpkin;
						} else if (stage == 8) {
							enermy1 = vigilante;
							enermy2 = vigilante;
							enermy3 = vigilanteleader;
						} else if (stage == 9) {
							enermy1 = archer;
							enermy2 = archer;
							enermy3 = shieldman;
						} else if (stage == 10) {
							enermy1 = duke;
							enermy2 = duke;
							enermy3 = royalguard;
						}
						enermyrandom ();
						if (enermykill > enermykilln * 9) {
							wave = 10;
						}
						break;
					case 10:
						if (stage == 1) {
							enermy1 = frog;
							enermy2 = plant;
							enermy3 = plant;
						} else if (stage == 2) {
							enermy1 = crab;
							enermy2 = armadillo;
							enermy3 = armadillo;
						} else if (stage == 3) {
							enermy1 = fox;
							enermy2 = digger;
							enermy3 = digger;
						} else if (stage == 4) {
							enermy1 = crocodile;
							enermy2 = catfishman;
							enermy3 = catfishman;
						} else if (stage == 5) {
							enermy1 = dryad;
							enermy2 =badger;
							enermy3 = badger;
						} else if (stage == 6) {
							enermy1 = golem;
							enermy2 = centaur;
							enermy3 = centaur;
						} else if (stage == 7) {
							enermy1 = pig;
							enermy2 = pumpkin;
							enermy3 = pumpkin;
						} else if (stage == 8) {
							enermy1 = vigilante;
							enermy2 = vigilanteleader;
							enermy3 = vigilanteleader;
						} else if (stage == 9) {
							enermy1 = archer;
							enermy2 = shieldman;
							enermy3 = shieldman;
						} else if (stage == 10) {
							enermy1 = duke;
							enermy2 = royalguard;
							enermy3 = royalguard;
						}
						enermyrandom ();
						// Unlike the earlier waves, this test means at least ten steps rather than
						// more than ten, so 60 kills is enough on a step of 6. The spawn below
						// still happens on the frame the test passes.
						if (enermykill > enermykilln * 10 - 1) {
							warningbool = true;
							monsterbool = false;
						}
						break;
					}


						// Random spots are redrawn until one lies more than 1 unit from
						// _monsterpos's local position. From (0, 0), the spot (0.5, 0.5) is about
						// 0.71 away and is redrawn, while (1.0, 0.5) is about 1.12 away and is
						// kept.
						while (true) {
							enermyx = Random.Range (-25, 25) * 0.1f;
							enermyy = Random.Range (-35, 30) * 0.1f;
							disx = _monsterpos.transform.localPosition.x - enermyx;
							disy = _monsterpos.transform.localPosition.y - enermyy;

							betweendis = Mathf.Sqrt ((disx * disx) + (disy * disy));
							if (betweendis > 1) {
								break;
							}
						}
						// Random.Range(0, 2) on ints gives 0 or 1, so each enemy has an even
						// chance of being turned 180 degrees about Y.
						way = Random.Range (0, 2);
						if (way == 0) {
							Way = 180f;
						} else if (way == 1) {
							Way = 0;
						}
						// The prefab is loaded from the path picked in the switch. Parenting the
						// enemy under _enermy is what makes it count toward the five-enemy cap.
						GameObject enermy = (GameObject)Resources.Load (enermypath);
						GameObject enermy_ = (GameObject)Instantiate (enermy, new Vector3 (enermyx, enermyy, -1), Quaternion.Euler (0, Way, 0));
						enermy_.transform.parent = _enermy;

					// Resetting only inside the spawn branch means the next spawn waits a full
					// createspeed.
					appeartime = 0;
				}
			}
		
			// Places the black backdrop at z -3.5 and the warning banner at z -4, then raises the
			// bossbool key. The boss check below reads that key in the same frame, so the boss
			// spawns together with the warning.
			if (warningbool) {
				GameObject black = (GameObject)Resources.Load ("Prefabs/UI/black");
				Instantiate (black, new Vector3 (0, 0, -3.5f), Quaternion.identity);
				GameObject warning = (GameObject)Resources.Load ("Prefabs/UI/warning");
				Instantiate (warning, new Vector3 (0, 1, -4), Quaternion.identity);
				warningbool = false;
				PlayerPrefs.SetInt ("bossbool", 1);

			}
			// The boss is triggered by the bossbool PlayerPrefs key, which the warning block sets
			// and which is read every frame after it. A value of 1 spawns the boss here; the key is set
			// back to 0 after the spawn, so each write of 1 yields one boss.
			if (PlayerPrefs.GetInt ("bossbool") == 1) {
				bossbool = true;
			}  else if (PlayerPrefs.GetInt ("bossbool") == 0) {
				bossbool = false;
			}

			if (bossbool) {
				// Boss path for each stage, stored in enermypath, the same field regular spawns
				// use.
				if (stage == 1) {
					enermypath = FireLizard;
				} else if (stage == 2) {
					enermypath = Eagle;
				} else if (stage == 3) {
					enermypath = Scorpion;
				} else if (stage == 4) {
					enermypath = Lizardman;
				} else if (stage == 5) {
					enermypath = Undine;
				} else if (stage == 6) {
					enermypath = Shepherd;
				} else if (stage == 7) {
					enermypath = Farmer;
				} else if (stage == 8) {
					enermypath = Chief;
				} else if (stage == 9) {
					enermypath = Mayor;
				} else if (stage == 10) {
					enermypath = King;
				}


				// The boss appears at (0, 2) under _boss, and a new Bossstate panel goes under _ui
				// at the same spot Start uses for stage 11.
				GameObject enermy = (GameObject)Resources.Load (enermypath);
				GameObject enermy_ = (GameObject)Instantiate (enermy, new Vector3 (0, 2, -1), Quaternion.identity);
				enermy_.transform.parent = _boss;
				GameObject Bossstate = (GameObject)Resources.Load ("Prefabs/Bossstate");
				GameObject Bossstate_ = (GameObject)Instantiate (Bossstate, new Vector3 (2.2f, 4.7f, 0), Quaternion.identity);
				Bossstate_.transform.parent = _ui;
				PlayerPrefs.SetInt ("bossbool", 0);
			}
		}
	}


	/// <summary>
	/// Random.Range(1, 4) on ints yields 1, 2 or 3, so every branch is reachable and enermypath is
	/// always taken from the current wave's three slots, each with equal chance.
	/// </summary>
	void enermyrandom(){
		enermyran = Random.Range (1, 4);
		if (enermyran == 1) {
			enermypath = enermy1;
		} else if (enermyran == 2) {
			enermypath = enermy2;
		} else if (enermyran == 3) {
			enermypath = enermy3;
		}
	}
	/// <summary>
	/// Resources prefab paths grouped by stage: the eight regular enemies in the order the wave
	/// tables introduce them, followed by the stage boss.
	/// </summary>
	private string moss="Prefabs/enermy/stage_1/moss";
	private string bug="Prefabs/enermy/stage_1/bug";
	private string worm="Prefabs/enermy/stage_1/worm";
	private string amoeba="Prefabs/enermy/stage_1/amoeba";
	private string spider="Prefabs/enermy/stage_1/spider";
	private string centipede="Prefabs/enermy/stage_1/centipede";
	private string frog="Prefabs/enermy/stage_1/frog";
	private string plant="Prefabs/enermy/stage_1/plant";
	private string FireLizard="Prefabs/enermy/stage_1/FireLizard";

	private string stagbeetle="Prefabs/enermy/stage_2/stagbeetle";
	private string sparrow="Prefabs/enermy/stage_2/sparrow";
	private string rat="Prefabs/enermy/stage_2/rat";
	private string squirrel="Prefabs/enermy/stage_2/squirrel";
	private string rabbit="Prefabs/enermy/stage_2/rabbit";
	private string hedgehog="Prefabs/enermy/stage_2/hedgehog";
	private string crab="Prefabs/enermy/stage_2/crab";
	private string armadillo="Prefabs/enermy/stage_2/armadillo";
	private string Eagle="Prefabs/enermy/stage_2/Eagle";

	private string ant="Prefabs/enermy/stage_3/ant";
	private string lizard="Prefabs/enermy/stage_3/lizard";
	private string desertrat="Prefabs/enermy/stage_3/desertrat";
	private string meerkat="Prefabs/enermy/stage_3/meerkat";
	private string turtle="Prefabs/enermy/stage_3/turtle";
	private string snake="Prefabs/enermy/stage_3/snake";
	private string fox="Prefabs/enermy/stage_3/fox";
	private string digger="Prefabs/enermy/stage_3/digger";
	private string Scorpion="Prefabs/enermy/stage_3/Scorpion";

	private string bigfrog="Prefabs/enermy/stage_4/bigfrog";
	private string crawfish="Prefabs/enermy/stage_4/crawfish";
	private string leech="Prefabs/enermy/stage_4/leech";
	private string nutria="Prefabs/enermy/stage_4/nutria";
	private string eatingplant="Prefabs/enermy/stage_4/eatingplant";
	private string frogman="Prefabs/enermy/stage_4/frogman";
	private string crocodile="Prefabs/enermy/stage_4/crocodile";
	private string catfishman="Prefabs/enermy/stage_4/catfishman";
	private string Lizardman="Prefabs/enermy/stage_4/Lizardman";

	private string deer="Prefabs/enermy/stage_5/deer";
	private string rafflesia="Prefabs/enermy/stage_5/rafflesia";
	private string owl="Prefabs/enermy/stage_5/owl";
	private string imp="Prefabs/enermy/stage_5/imp";
	private string ent="Prefabs/enermy/stage_5/ent";
	private string pixie="Prefabs/enermy/stage_5/fixie";
	private string dryad="Prefabs/enermy/stage_5/dryad";
	private string badger="Prefabs/enermy/stage_5/badger";
	private string Undine="Prefabs/enermy/stage_5/Undine";

	private string sheep="Prefabs/enermy/stage_6/sheep";
	private string wildpig="Prefabs/enermy/stage_6/wildpig";
	private string wolf="Prefabs/enermy/stage_6/wolf";
	private string kobold="Prefabs/enermy/stage_6/kobold";
	private string buffalo="Prefabs/enermy/stage_6/buffalo";
	private string goblin="Prefabs/enermy/stage_6/goblin";
	private string golem="Prefabs/enermy/stage_6/golem";
	private string centaur="Prefabs/enermy/stage_6/centaur";
	private string Shepherd="Prefabs/enermy/stage_6/Shepherd";


	private string scarecrow="Prefabs/enermy/stage_7/scarecrow";
	private string girl="Prefabs/enermy/stage_7/girl";
	private string boy="Prefabs/enermy/stage_7/boy";
	private string woman="Prefabs/enermy/stage_7/woman";
	private string locust="Prefabs/enermy/stage_7/locust";
	private string thief="Prefabs/enermy/stage_7/thief";
	private string pig="Prefabs/enermy/stage_7/pig";
	private string pumpkin="Prefabs/enermy/stage_7/pumpkin";
	private string Farmer="Prefabs/enermy/stage_7/Farmer";

	private string singlewoman="Prefabs/enermy/stage_8/singlewoman";
	private string tradespeople="Prefabs/enermy/stage_8/tradespeople";
	private string man="Prefabs/enermy/stage_8/man";
	private string cow="Prefabs/enermy/stage_8/cow";
	private string blacksmith="Prefabs/enermy/stage_8/blacksmith";
	private string adventurer="Prefabs/enermy/stage_8/adventurer";
	private string vigilante="Prefabs/enermy/stage_8/vigilante";
	private string vigilanteleader="Prefabs/enermy/stage_8/vigilanteleader";
	private string Chief="Prefabs/enermy/stage_8/Chief";

	private string dobermann="Prefabs/enermy/stage_9/dobermann";
	private string guard="Prefabs/enermy/stage_9/guard";
	private string priest="Prefabs/enermy/stage_9/priest";
	private string mercenary="Prefabs/enermy/stage_9/mercenary";
	private string witch="Prefabs/enermy/stage_9/witch";
	private string assassin="Prefabs/enermy/stage_9/assassin";
	private string archer="Prefabs/enermy/stage_9/archer";
	private string shieldman="Prefabs/enermy/stage_9/shieldman";
	private string Mayor="Prefabs/enermy/stage_9/Mayor";

	private string maid="Prefabs/enermy/stage_10/maid";
	private string butler="Prefabs/enermy/stage_10/butler";
	private string princess="Prefabs/enermy/stage_10/princess";
	private string womanknight="Prefabs/enermy/stage_10/womanknight";
	private string magician="Prefabs/enermy/stage_10/magician";
	private string count="Prefabs/enermy/stage_10/count";
	private string duke="Prefabs/enermy/stage_10/duke";
	private string royalguard="Prefabs/enermy/stage_10/royalguard";
	private string King="Prefabs/enermy/stage_10/King";

	/// <summary>
	/// Same path that Start passes to Resources.Load for the hero on stage 11.
	/// </summary>
	private string Hero="Prefabs/enermy/stage_10/Hero";
}
