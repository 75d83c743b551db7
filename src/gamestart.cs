/*
 * Shows and grows a start button for the chosen creature, and starts play when it is released.
 * Update re-reads the monster key that GM_select writes each frame and resets the button whenever
 * that value changes. For an unlocked creature whose animator flag is on, it waits 20 frames
 * through sleep before growing the button. Releasing the button seeds default progress keys the
 * first time for this datanumber, then loads the story scene.
 */
using UnityEngine;

public class gamestart : MonoBehaviour {

	private SpriteRenderer spriteRenderer;
	public Sprite start_0;
	public Sprite start_1;

	public Animator _anislime;
	public Animator _anibat;
	public Animator _anighost;

	private float startbtscale;
	private int sleepvalue;

	private int datan;
	private int monster;
	private int oldmonster;

	/// <summary>
	/// The unlock counters are read only in Start, so changes made while this scene runs are not
	/// seen until it loads again.
	/// </summary>
	public int watchnum;
	public int slimeending;
	private int batending;

	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt("datanumber");
		monster = PlayerPrefs.GetInt("monster_" + datan);

		watchnum = PlayerPrefs.GetInt("watchnum");
		slimeending = PlayerPrefs.GetInt("slimeending");
		batending = PlayerPrefs.GetInt("batending");

		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		monster = PlayerPrefs.GetInt("monster_" + datan);

		// A change of creature hides the button and restarts the delay. This is also what keeps
		// the button hidden after switching to a locked creature, whose branch below never touches
		// the scale.
		if (oldmonster != monster)
		{
			sleepvalue = 0;
			transform.localScale = new Vector3(0, 0, 0);
			startbtscale = 0;
		}

		if (monster == 0)
		{
			if(_anislime.GetBool("slimeanibool")) // 슬라임이 애니 실행 상태일 때 
			{
				sleep();
				// Growth starts only once sleep has counted 20 frames, then adds 0.05 per frame,
				// so the button reaches full size in about 20 more frames.
				if(transform.localScale.x < 1 && sleepvalue == 20)
				{
					startbtscale += 0.05f; // 게임 시작 버튼 키우기 
					transform.localScale = new Vector3(startbtscale, startbtscale, 1f);
				}
			}
			else
			{
				sleepvalue = 0;
				transform.localScale = new Vector3(0, 0, 0); // 게임 시작 버튼 없애기 
				startbtscale = 0;
			}
		} // 슬라임일 때 
		
		else if (monster == 1) // 박쥐일 때 
		{
			// The bat unlocks at 5 watches or after the slime ending; the ghost below needs 10 or
			// the bat ending.
			if (watchnum >= 5 || slimeending == 1)
			{
				if(_anibat.GetBool("batanibool")) // 박쥐가 애니 실행 상태일 때 
				{
					sleep();
					if(transform.localScale.x < 1 && sleepvalue == 20)
					{
						startbtscale += 0.05f; // 게임 시작 버튼 키우기 
						transform.localScale = new Vector3(startbtscale, startbtscale, 1f);
					}
				}
				else
				{
					sleepvalue = 0;
					transform.localScale = new Vector3(0, 0, 0); // 게임 시작 버튼 없애기 
					startbtscale = 0;
				}
			}
		} // 박쥐일때 
		
		else if (monster == 2)
		{
			if (watchnum >= 10 || batending == 1)
			{
				if(_anighost.GetBool("ghostanibool")) // 유령이 애니 실행 상태일 때 
				{
					sleep();
					if(transform.localScale.x < 1 && sleepvalue == 20)
					{
						startbtscale += 0.05f; // 게임 시작 버튼 키우기 
						transform.localScale = new Vector3(startbtscale, startbtscale, 1f);
					}
				}
				else
				{
					sleepvalue = 0;
					transform.localScale = new Vector3(0, 0, 0); // 게임 시작 버튼 없애기 
					startbtscale = 0;
				}
			}
		} // 유령일 때 

		// Saved after the checks so that the next frame can detect a switch.
		oldmonster = monster;
	}
	
	/// <summary>
	/// Counts frames up to a cap of 20 and holds there until Update sets it back to 0.
	/// </summary>
	void sleep()
	{
		if(sleepvalue < 20)
		{
			sleepvalue++;
		}
	}

	public void OnMouseDown()
	{
		spriteRenderer.sprite = start_1;
	}

	public void OnMouseUp()
	{
		spriteRenderer.sprite = start_0;
		
		// Runs only when no stage key exists for this datanumber, so an existing save keeps its
		// values; the skill keys below append datan directly with no underscore.
		if (!PlayerPrefs.HasKey ("stage_" + datan)) // 첫 접속 
		{
			PlayerPrefs.SetInt("stage_" + datan, 1);
			PlayerPrefs.SetInt("maxstage_" + datan, 1);
			PlayerPrefs.SetInt("evolution_" + datan, 0);
			PlayerPrefs.SetInt("level_" + datan, 1);
			PlayerPrefs.SetInt("exp_" + datan, 0);
			PlayerPrefs.SetInt("energy_" + datan, 0);
			PlayerPrefs.SetInt("point_" + datan, 0);
			PlayerPrefs.SetInt("accumulatepoint_" + datan, 1);
			PlayerPrefs.SetInt("str_" + datan, 4);
			PlayerPrefs.SetInt("dex_" + datan, 4);
			PlayerPrefs.SetInt("int_" + datan, 4);
			PlayerPrefs.SetInt("con_" + datan, 4);
			PlayerPrefs.SetInt("soul_" + datan, 4);
			
			PlayerPrefs.SetInt("5_regeneration" + datan, 0);
			PlayerPrefs.SetInt("6_fireball" + datan, 0);
			PlayerPrefs.SetInt("7_scar" + datan, 0);
			PlayerPrefs.SetInt("8_tornado" + datan, 0);
			PlayerPrefs.SetInt("9_poison" + datan, 0);
			PlayerPrefs.SetInt("10_armbuff" + datan, 0);
			PlayerPrefs.SetInt("11_smash" + datan, 0);
			PlayerPrefs.SetInt("12_dmgbuff" + datan, 0);
			PlayerPrefs.SetInt("13_spbuff" + datan, 0);
			PlayerPrefs.SetInt("14_blizzard" + datan, 0);
			PlayerPrefs.SetInt("15_expbuff" + datan, 0);
			PlayerPrefs.SetInt("16_allbuff" + datan, 0);
			PlayerPrefs.SetInt("17_tripleattack" + datan, 0);
			PlayerPrefs.SetInt("18_stun" + datan, 0);
			PlayerPrefs.SetInt("19_lightning" + datan, 0);
			PlayerPrefs.SetInt("20_earthquake" + datan, 0);
			PlayerPrefs.SetInt("21_heal" + datan, 0);
			PlayerPrefs.SetInt("22_revival" + datan, 0);
			PlayerPrefs.SetInt("23_avoid" + datan, 0);
			PlayerPrefs.SetInt("24_stack" + datan, 0);

			PlayerPrefs.SetInt("skill0number_" + datan, 1);
			PlayerPrefs.SetInt("skill1number_" + datan, 1);
			PlayerPrefs.SetInt("skill2number_" + datan, 1);
		}
		
		Application.LoadLevel("5_story");
	}
}
