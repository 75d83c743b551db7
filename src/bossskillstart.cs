/*
 * Drives one boss skill object from its setup to the moment the skill is released. Start reads the
 * save slot's stage and the skill number from PlayerPrefs, loads all skill prefabs from Resources,
 * and sets the animation speed and tint for that stage and skill pair. Every unpaused frame,
 * Update aims a unit vector (dx, dy) at the object tagged monster and stores the angle as bossang,
 * which laser and lunge read in their Start. Delete uses the same stage and skill pair to choose
 * prefabs and positions, spawns them and then destroys this object. If a stun flag is seen first,
 * Update destroys the object and nothing spawns.
 */
using UnityEngine;

public class bossskillstart : MonoBehaviour {


	private SpriteRenderer spriteRenderer;
	private AudioSource audiosource;
	/// <summary>
	/// This is public and is not set in Start, so it must already be assigned when Start changes
	/// its speed.
	/// </summary>
	public Animator _bossskill;
	public GameObject _monster;
	private int datan;
	private int stage;
	private int skillnumber;
	private int blizzardran;
	private float blizzardx;
	private float blizzardy;
	private int lightningran;
	private int notenumber;
	private float enermyx;
	private float enermyy;
	/// <summary>
	/// Angle in degrees from this object to the monster, in the -180..180 range that Atan2 returns;
	/// dx and dy below are its cosine and sine.
	/// </summary>
	private double bossang;
	private double deg;
	public double dx;
	public double dy;
	private float x;
	private float y;

	private double pos1x;
	private double pos2x;
	private double pos1y;
	private double pos2y;
	private int stunint;




	/// <summary>
	/// These are read once in Start, so lightning points stored after Start are not used by Delete.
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

	public GameObject fire;
	public GameObject bossscar;
	public GameObject bosstornado;
	public GameObject poisonfield;
	public GameObject bosspoison;
	public GameObject bosssmash;
	public GameObject Bosssmash;
	public GameObject bossblizzard;
	public GameObject Bossblizzard;
	public GameObject note;
	public GameObject Note;
	public GameObject bossstun;
	public GameObject lunge;
	public GameObject bossearth;
	public GameObject bosslightning;
	public GameObject Bosslightning;
	public GameObject aurablade;

	/// <summary>
	/// noterandom sets these and the loop in Delete uses them straight away.
	/// </summary>
	private float notex;
	private float notey;
	private float noteran;


	// Use this for initialization
	void Start () {
		// The stage key depends on the save slot, so slot 2 reads stage_2.
		datan = PlayerPrefs.GetInt("datanumber");
		stage = PlayerPrefs.GetInt("stage_"+datan);
		// A missing key reads as 0, which matches no skill branch, so the prefab's speed and tint
		// are kept.
		skillnumber = PlayerPrefs.GetInt("bossskillstartnumber");
		_monster = GameObject.FindWithTag("monster");
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		audiosource = gameObject.GetComponent<AudioSource>();



		// These are the up to five lightning spawn points that stage 8 skill 2 uses.
		lightning1x = PlayerPrefs.GetFloat("lightning1x");
		lightning1y = PlayerPrefs.GetFloat("lightning1y");
		lightning2x = PlayerPrefs.GetFloat("lightning2x");
		lightning2y = PlayerPrefs.GetFloat("lightning2y");
		lightning3x = PlayerPrefs.GetFloat("lightning3x");
		lightning3y = PlayerPrefs.GetFloat("lightning3y");
		lightning4x = PlayerPrefs.GetFloat("lightning4x");
		lightning4y = PlayerPrefs.GetFloat("lightning4y");
		lightning5x = PlayerPrefs.GetFloat("lightning5x");
		lightning5y = PlayerPrefs.GetFloat("lightning5y");


		// The paths are relative to a Resources folder, and the as cast gives null if the asset is
		// not a GameObject.
		fire = Resources.Load("Prefabs/skill/bossskill/bossfire") as GameObject;
		bossscar = Resources.Load("Prefabs/skill/bossskill/bossscar") as GameObject;
		bosstornado = Resources.Load("Prefabs/skill/bossskill/bosstornado") as GameObject;
		poisonfield = Resources.Load("Prefabs/skill/bossskill/poisonfield") as GameObject;
		bosspoison = Resources.Load("Prefabs/skill/bossskill/bosspoison") as GameObject;
		bosssmash = Resources.Load("Prefabs/skill/bossskill/bosssmash") as GameObject;
		bossblizzard = Resources.Load("Prefabs/skill/bossskill/bossblizzard") as GameObject;
		note = Resources.Load("Prefabs/skill/bossskill/note") as GameObject;
		bossstun = Resources.Load("Prefabs/skill/bossskill/bossstun") as GameObject;
		lunge = Resources.Load("Prefabs/skill/bossskill/lunge") as GameObject;
		bossearth = Resources.Load("Prefabs/skill/bossskill/bossearth") as GameObject;
		bosslightning = Resources.Load("Prefabs/skill/bossskill/bosslightning") as GameObject;
		aurablade = Resources.Load("Prefabs/skill/bossskill/aurablade") as GameObject;

		// Any stage and skill pair not listed here keeps the prefab's animator speed and colour.
		// Examples are stage 10 skill 1, and stages above 11.
		if(stage==1){
			_bossskill.speed = 0.5f;
			spriteRenderer.color = new Color(1f, 0f,0f, 1f);
		}else if(stage==2){
			if(skillnumber == 1){
				_bossskill.speed = 0.5f;
				spriteRenderer.color = new Color(1f, 0f,0f, 1f);
			}else if(skillnumber == 2){
				_bossskill.speed = 0.5f;
				spriteRenderer.color = new Color(0.45f, 0.9f,1f, 1f);
			}
		}else if(stage ==3){
			if(skillnumber == 1){
				_bossskill.speed = 0.5f;
				spriteRenderer.color = new Color(1f, 0f, 1f, 1f);
			}else if(skillnumber == 2){
				// Only stage 3 skills 2 and 3 and stage 4 skill 1 change the pitch, which is the
				// only use of audiosource.
				_bossskill.speed = 0.3f;
				audiosource.pitch = 0.6f;
				spriteRenderer.color = new Color(0.2f, 0f, 0.2f, 1f);
			}else if(skillnumber == 3){
				_bossskill.speed = 0.2f;
				audiosource.pitch = 0.4f;
				spriteRenderer.color = new Color(0.2f, 0f, 0.2f, 1f);
			}
		}else if(stage ==4){
			if(skillnumber == 1){
				_bossskill.speed = 0.4f;
				audiosource.pitch = 0.8f;
				spriteRenderer.color = new Color (1f,0.5f,0f, 1f);
			}else if(skillnumber == 2){
				_bossskill.speed = 0.2f;
				spriteRenderer.color = new Color (0.6f,0f,0f, 1f);
			}
		}else if(stage ==5){
			_bossskill.speed = 0.2f;
			spriteRenderer.color = new Color(0.3f, 0.3f, 0.9f, 1f);
		}else if(stage == 6){
			_bossskill.speed = 1f;
			spriteRenderer.color = new Color (1f,0.9f,0f, 1f);
		}else if(stage == 7){
			if(skillnumber==1){
				_bossskill.speed = 0.6f;
				spriteRenderer.color = new Color (1f,0.6f,0f, 1f);
			}else if(skillnumber==2){
				_bossskill.speed =0.5f;
				spriteRenderer.color = new Color (1f,0f,0f, 1f);
			}
		}else if(stage == 8){
			if(skillnumber==1){
				_bossskill.speed = 0.4f;
				spriteRenderer.color = new Color (1f,0.8f,0f, 1f);
			}else if(skillnumber==2){
				_bossskill.speed=0.4f;
				spriteRenderer.color = new Color (0f,0.6f,1f, 1f);
			}
		}else if(stage == 9){
			_bossskill.speed = 0.4f;
			spriteRenderer.color = new Color (1f,0f,0f,1f);
		}else if(stage==10){
			if(skillnumber==2){
				_bossskill.speed = 0.5f;
				spriteRenderer.color = new Color (1f,1f,0f,1f);
			}
		}else if(stage==11){
			if(skillnumber==1){
				_bossskill.speed =0.25f;
				spriteRenderer.color=new Color(1f,0f,0f,1f);
			}else if(skillnumber==3){
				_bossskill.speed = 0.4f;
				spriteRenderer.color= new Color(1f,0.8f,0f,1f);
			}else if(skillnumber==4){
				_bossskill.speed =0.4f;
				spriteRenderer.color= new Color(1f,0.6f,0f,1f);
				// This is the only branch that rescales the object. Delete has no stage 11 skill 4
				// case, so this pair spawns nothing.
				transform.localScale = new Vector2(2.0f, 2.0f);
			}
		}

		pos1x= transform.localPosition.x;
		pos1y= transform.localPosition.y;





		// The spawn origin is captured once here, so Delete places skills relative to where the
		// object started.
		enermyx = transform.localPosition.x;
		enermyy = transform.localPosition.y;
	}

	/// <summary>
	/// Converts between degrees and radians for the Atan2, Sin and Cos calls in Update.
	/// </summary>
	public static double RadianToDegree(double rad){
		return rad * (180.0 / System.Math.PI);
	}

	public static double DegreeToRadian(double deg){
		return deg * (System.Math.PI / 180.0);
	}

	// Update is called once per frame
	void Update () {
		// Aim and the stun check run only while timeScale is exactly 1, so any pause or slow
		// motion freezes them.
		if(Time.timeScale==1){
			stunint = PlayerPrefs.GetInt("stunbool");

			pos1x= transform.localPosition.x;
			pos1y= transform.localPosition.y;
			pos2x= _monster.transform.localPosition.x;
			pos2y= _monster.transform.localPosition.y;



			// For example, with this object at (0,0) and the monster at (1,1), Atan2 gives 45
			// degrees and dx and dy are both about 0.707.
			bossang = RadianToDegree(System.Math.Atan2(pos2y-pos1y,pos2x-pos1x));
			// This is written every frame, so each laser or lunge takes whatever angle was stored
			// most recently when its Start runs.
			PlayerPrefs.SetFloat("bossang", (float)(bossang));
			deg = bossang;
			dy = (float)(System.Math.Sin(DegreeToRadian(deg)));
			dx = (float)(System.Math.Cos(DegreeToRadian(deg)));
			if(stage==10){
				// This keeps the current x and y but forces z to -3.
				transform.localPosition = new Vector3((float)pos1x,(float)pos1y,-3);
			}

			// Destruction here happens before Delete, so a stun cancels the skill without spawning
			// anything.
			if(stunint==1){
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// This is not called from inside this class. When it is called, it records the skill number,
	/// spawns according to stage and skill, and then always destroys this object.
	/// </summary>
	void Delete(){
		// This key is bossskillnumber, which is different from the bossskillstartnumber key read
		// in Start.
		PlayerPrefs.SetInt("bossskillnumber",skillnumber);
		if(stage==1){
			Instantiate(fire, new Vector3(enermyx,enermyy,-3),Quaternion.identity);
		}else if(stage==2){
			if(skillnumber == 1){
				// Spawns one unit along the aim from the start position; at 45 degrees that is
				// about (+0.707, +0.707).
				Instantiate(bossscar, new Vector3(enermyx+(float)(dx*1),enermyy+(float)(dy*1),-3),Quaternion.identity);
			}else if(skillnumber == 2){
				// These are fixed positions that ignore the boss. bosstornado's Start turns x = -4
				// and x = 4 into its two diagonal paths.
				Instantiate(bosstornado, new Vector3(-4f,5,-3),Quaternion.identity);
				Instantiate(bosstornado, new Vector3(4f,5,-3),Quaternion.identity);
			}
		}else if(stage ==3){
			if(skillnumber == 1){
				Instantiate(bosspoison, new Vector3(enermyx,enermyy,-3),Quaternion.identity);
			}else if(skillnumber == 2){
				// Skills 2 and 3 spawn the same field; they differ only in the speed and pitch set
				// in Start.
				Instantiate(poisonfield, new Vector3(enermyx,enermyy,-3),Quaternion.identity);
			}else if(skillnumber == 3){
				Instantiate(poisonfield, new Vector3(enermyx,enermyy,-3),Quaternion.identity);
			}
		}else if(stage ==4){
			if(skillnumber == 1){
				// Spawns three smashes, two units left, two units right and 1.5 below. The field
				// keeps only the last one.
				Bosssmash = Instantiate(bosssmash, new Vector3(enermyx-2f,enermyy,-3),Quaternion.identity) as GameObject;
				Bosssmash = Instantiate(bosssmash, new Vector3(enermyx+2f,enermyy,-3),Quaternion.identity) as GameObject;
				Bosssmash = Instantiate(bosssmash, new Vector3(enermyx,enermyy-1.5f,-3),Quaternion.identity) as GameObject;
			}else if(skillnumber == 2){
				Bosssmash = Instantiate(bosssmash, new Vector3(0f,1f,-3),Quaternion.identity) as GameObject;
			}
		}else if(stage ==5){
			// Values 1 to 4 pick a corner. Any other value keeps the previous blizzardx and
			// blizzardy, which start at 0.
			blizzardran = PlayerPrefs.GetInt("blizzardran");
			if(blizzardran==1){
				blizzardx = -1.3f;
				blizzardy = 1.5f;
			}else if(blizzardran==2){
				blizzardx = 1.3f;
				blizzardy = 1.5f;
			}else if(blizzardran==3){
				blizzardx = 1.3f;
				blizzardy = -1.5f;
			}else if(blizzardran==4){
				blizzardx = -1.3f;
				blizzardy = -1.5f;
			}
			Bossblizzard = Instantiate(bossblizzard, new Vector3(blizzardx,blizzardy,-3),Quaternion.identity) as GameObject;
		}else if(stage == 6){
			// A count of 0 or less spawns no notes. Each note gets its own random edge position.
			notenumber = PlayerPrefs.GetInt("notenumber");
			while(notenumber > 0){
				noterandom();
				Note = Instantiate(note, new Vector3(notex,notey,-3),Quaternion.identity) as GameObject;
				notenumber--;
			}
		}else if(stage == 7){
			if(skillnumber==1){
				// When aiming left, the stun is turned 180 degrees about Y.
				if(dx >=0){
					Instantiate(bossstun, new Vector3(enermyx+(float)(dx*1),enermyy+(float)(dy*1),-3),Quaternion.identity);
				}else{
					Instantiate(bossstun, new Vector3(enermyx+(float)(dx*1),enermyy+(float)(dy*1),-3),Quaternion.Euler(new Vector3(0,180f,0)));
				}
			}else if(skillnumber == 2){
				Instantiate(lunge, new Vector3(enermyx,enermyy,-3),Quaternion.identity);
			}
		}else if(stage == 8){
			if(skillnumber==1){
				// Earth and lightning spawn at z = 0, while the other skills use -3.
				Instantiate(bossearth, new Vector3(enermyx,enermyy-1,0),Quaternion.identity);
			}else if(skillnumber == 2){
				// A count from 1 to 5 uses the first that many stored points. Any other value
				// spawns no lightning.
				lightningran = PlayerPrefs.GetInt("lightningnumber");
				if(lightningran==1){
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning1x,lightning1y,0),Quaternion.identity) as GameObject;
				}else if(lightningran ==2){
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning1x,lightning1y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning2x,lightning2y,0),Quaternion.identity) as GameObject;
				}else if(lightningran ==3){
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning1x,lightning1y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning2x,lightning2y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning3x,lightning3y,0),Quaternion.identity) as GameObject;
				}else if(lightningran ==4){
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning1x,lightning1y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning2x,lightning2y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning3x,lightning3y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning4x,lightning4y,0),Quaternion.identity) as GameObject;
				}else if(lightningran ==5){
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning1x,lightning1y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning2x,lightning2y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning3x,lightning3y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning4x,lightning4y,0),Quaternion.identity) as GameObject;
					Bosslightning = Instantiate(bosslightning, new Vector3(lightning5x,lightning5y,0),Quaternion.identity) as GameObject;
				}
			}
		}else if(stage==10){

		}else if(stage == 11){
			if(skillnumber ==1){
				// When aiming right, the smash is rotated 180 degrees about Z. Aiming straight up
				// or down, or left, keeps it unrotated.
				if(dx > 0){
					Bosssmash = Instantiate(bosssmash, new Vector3(enermyx+(float)(dx*1),enermyy+(float)(dy*1),-3),Quaternion.Euler(new Vector3(0,0,180))) as GameObject;
				}else{
					Bosssmash = Instantiate(bosssmash, new Vector3(enermyx+(float)(dx*1),enermyy+(float)(dy*1),-3),Quaternion.identity) as GameObject;
				}
			}else if(skillnumber ==3){
				Instantiate(aurablade, new Vector3(enermyx,enermyy,-3),Quaternion.identity);
			}
		}
		// This runs for every stage, including 9 and 10, which spawn nothing.
		Destroy(gameObject);

	}

	/// <summary>
	/// Picks a random spot on one of four edges: x = ±4 with y from -7.0 to 6.9, or y = ±7 with x
	/// from -4.0 to 3.9.
	/// </summary>
	void noterandom(){
		// The integer overload excludes the maximum, so this returns 1 to 4.
		noteran = Random.Range(1,5);
		if(noteran==1){
			notex = -4f;
			// Random.Range gives -70..69, which is scaled by 0.1 to -7.0..6.9.
			notey = Random.Range(-70,70) * 0.1f;
		}else if(noteran==2){
			notex = 4f;
			notey = Random.Range(-70,70) * 0.1f;
		}else if(noteran==3){
			notex = Random.Range(-40,40) *0.1f;
			notey = -7f;
		}else if(noteran==4){
			notex = Random.Range(-40,40) * 0.1f;
			notey = 7f;
		}
	}
}
