/*
 * Moves this object toward each valid left click in fixed per-frame steps, clamped to a rectangle,
 * and pauses it while any of three PlayerPrefs flags is 1 or a trap hit is active. A click turns
 * distance divided by speed into a step count and per-frame x/y increments, and each later frame
 * spends one step. Hitting a trigger not in the name lists sets colenermy, which walks the object
 * back along its increments for bound frames. Swamp contact halves speed for 1.5 seconds and
 * re-plans the path through movedefine, while the "moneybuff" preference raises speed once.
 */
using UnityEngine;

public class monsterpos : MonoBehaviour 
{
	public Vector2 mousexy;
	/// <summary>
	/// World units moved per frame; replaced in Start by the saved per-slot value.
	/// </summary>
	public double speed = 0.035f;
	/// <summary>
	/// Base speed kept so swamp and buff changes can be undone by copying it back.
	/// </summary>
	public double tempspeed;
	public bool colenermy = false;
	/// <summary>
	/// Frames of backing up left after a collision; set back to 10 when it reaches 0.
	/// </summary>
	public int bound = 10;
	private double pos1x;
	private double pos1y;
	private double pos2x;
    private double pos2y;
    private double disx;
	private double disy;
	private double distance;
	private double moves;
	private double xunits;
	private double yunits;
	private double ang;
	private float monsterz ;

	public bool boundbool;

	private int revstop; //부활될때 몬스터가 멈추는 현상을 구현하기위해 고안함.
	private int stunstop;
	private int herostop;

	private bool trapstop; //함정구현 멈추는 기능

	public int stop; //위의 3개의 멈춤기능을 통합함.

    public int slow;

	public bool mapslowbool; //맵에있는 슬로우오브젝트에  충돌체크용

	/// <summary>
	/// Shared by the trap pause and the swamp slow; each active one adds the frame time to it.
	/// </summary>
	private float mapeventtime; //맵에있는 슬로우오브젝트에  충돌체크용

    private bool mapslowflag = true;

	private float moneytime;

	private int datan;

    void Start()
	{
		datan = PlayerPrefs.GetInt("datanumber");

		// Cleared at start so flag values left in preferences do not begin the scene stopped.
		PlayerPrefs.SetInt("revivalstop", 0);
		PlayerPrefs.SetInt("bosstriple", 0);
		PlayerPrefs.SetInt("herostop", 0);

		speed = PlayerPrefs.GetFloat("speed_"+datan);

        tempspeed = speed;
	}
	public static double RadianToDegree(double rad)
	{
		return rad * (180.0 / System.Math.PI);
	}
    void Update()
	{

		// 경직이 부활의 영향을 받는문제 해결용
		revstop = PlayerPrefs.GetInt("revivalstop");
		stunstop = PlayerPrefs.GetInt("bosstriple");
		herostop = PlayerPrefs.GetInt("herostop");

		if (revstop == 1 ||  stunstop == 1 || herostop ==1)
		{
			stop = 1;
		}
		else
		{
			stop = 0;
		}
		
		// A trap hit forces stop to 1 for 1.5 seconds, whatever the three flags say.
		if (trapstop)
		{
			stop = 1;
			mapeventtime += Time.deltaTime;
			if (mapeventtime > 1.5f)
			{
				stop = 0;
				mapeventtime = 0f;
				trapstop = false;
			}
		}

		if (PlayerPrefs.GetInt("moneybuff") == 0)
		{
			if (mapslowbool)
			{
				if (mapslowflag)
				{
					// mapslowflag limits the halving to once per contact, and movedefine re-plans
					// toward the same target, e.g. 0.7 units at 0.035 is 20 steps, at 0.0175 it is
					// 40.
					speed *= 0.5f;
					movedefine();
					mapslowflag = false;
				}
				mapeventtime += Time.deltaTime;
				
				if (mapeventtime > 1.5f)
				{
					mapslowbool = false;
					mapslowflag = true;
					speed = tempspeed;
					movedefine();
					mapeventtime = 0f;
				}

			}
			else
			{
				// With no swamp and no buff, speed is restored every frame and the buff timer is
				// cleared.
				speed = tempspeed;
				moneytime = 0f;
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("moneybuff") == 1)
			{
				// moneytime is 0 only on the first buff frame, so 0.01 is added once, e.g. 0.035
				// becomes 0.045.
				if (moneytime == 0f)
				{
					speed += 0.01f;
				}
				moneytime += Time.deltaTime;
			}
		}
		
		mousexy = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));

		if (Time.timeScale == 1 && stop ==0) //메뉴가 띄워지는 상황에 마우스클릭을 막기위함.
		{

			// A zero speed is reloaded from preferences before it is used as a divisor below.
			if (speed == 0)
			{
				speed = PlayerPrefs.GetFloat("speed_"+datan);
                tempspeed = speed;
			}

			// Clicks below y -3.7 are ignored; the angle in degrees is saved under "ang".
			if (Input.GetMouseButtonDown(0) && mousexy.y>-3.7)
			{
				pos1x = transform.localPosition.x;
				pos1y = transform.localPosition.y;
                pos2x = mousexy.x;
                pos2y = mousexy.y;
                disx = System.Math.Abs(pos2x - pos1x);
                disy = System.Math.Abs(pos2y - pos1y);
				ang = RadianToDegree(System.Math.Atan2(pos2y - pos1y,pos2x - pos1x));
				PlayerPrefs.SetFloat("ang",(float)ang);
				distance = System.Math.Sqrt(disx * disx + disy * disy);
                // From (0,0) to (0.7,0) at speed 0.035: 20 steps of 0.035 in x; a fractional count
                // such as 20.5 still runs a 21st full step.
                moves = distance / speed; // 이동속도
				xunits = ((pos2x - pos1x) / moves); //points to move
				yunits = ((pos2y - pos1y) / moves); //points to move

			}

			if (colenermy == false)
			{
                if (moves > 0)
                {
                    moves -= 1;
                    pos1x += xunits; //현재 xy좌표값에 xy의 이동할수치값을 더함
                    pos1y += yunits;
					// Only the position is clamped, so steps keep counting down at the edge.
					if (pos1x > 3.4f) //몬스터 좌표가 맵의 범위를 벗어나지않게 지정해줌.
					{
						pos1x = 3.4f;
                    }
					else if (pos1x < -3.4f)
					{
						pos1x = -3.4f;
                    }
					if (pos1y > 3.2f)
					{
						pos1y = 3.2f;
                    }
					else if (pos1y < -4f)
					{
						pos1y = -4f;
                    }
					transform.localPosition = new Vector3((float)pos1x, (float)pos1y, -2f); //몬스터 위치를 이동시킴.
                }
            }

			else if (colenermy == true)
			{
				// Each frame steps back one increment and gives that step back to moves, so the
				// original target is resumed afterwards.
				if (bound != 0) //범위충돌를 했던 몬스터가 시간에요인으로 이동하는 현상을 막기위함.
				{
					bound -= 1;

					moves += 1;
					pos1x -= xunits;
					pos1y -= yunits;
					transform.localPosition = new Vector3((float)pos1x, (float)pos1y, -2f);
				}
				else if (bound == 0)
				{
					bound = 10;
					colenermy = false;
                }
			}
        }
    }

    /// <summary>
    /// Same calculation as a click, but from the current position to the stored target.
    /// </summary>
    void movedefine() //중복작업을 줄이기위해 함수정리만 끝냄.
    {
        pos1x = transform.localPosition.x;
        pos1y = transform.localPosition.y;
        disx = System.Math.Abs(pos2x - pos1x);
        disy = System.Math.Abs(pos2y - pos1y);
        ang = RadianToDegree(System.Math.Atan2(pos2y - pos1y, pos2x - pos1x));
        PlayerPrefs.SetFloat("ang", (float)ang);
        distance = System.Math.Sqrt(disx * disx + disy * disy);
        moves = distance / speed; // 이동속도
        xunits = ((pos2x - pos1x) / moves); //points to move
        yunits = ((pos2y - pos1y) / moves); //points to move
    }

	void OnTriggerEnter2D(Collider2D other) //몬스터 공격력 관련 오브젝트의 태그가 monster이므로 제외해줌.
	{
		// 몬스터가 아이템 , 스킬, 함정등과 충돌했을때 이동해버리는 문제
		if (other.transform.name != "fireball(Clone)" && other.transform.name != "tornado(Clone)" && other.transform.name != "blizzard(Clone)" && other.transform.name != "lightning(Clone)" && other.transform.name != "earthquake(Clone)" && other.transform.name != "bosspoison(Clone)")
		{
			if (other.transform.name != "skill_0" && other.transform.name != "skill_1" && other.transform.name != "skill_2" && other.transform.name != "poisonfield(Clone)" && other.transform.name != "bossstun(Clone)" && other.transform.name != "bosstriple(Clone)" && other.transform.name != "lunge(Clone)" && other.transform.name != "hpbubble_0(Clone)" && other.transform.name != "hpbubble_1(Clone)" && other.transform.name != "mpbubble_0(Clone)" && other.transform.name != "mpbubble_1(Clone)" && other.transform.name != "key(Clone)" && other.transform.name != "stela(Clone)" && other.transform.name != "sandstorm(Clone)" && other.transform.name != "mapswamp(Clone)" && other.transform.name != "trap(Clone)" && other.transform.name != "swamp(Clone)")
			{
				colenermy = true;//다른 범위나 몸과 부딪혔을때 가는방향대로 가는 현상을 구현함. but, 몸이 범위보다 작다면 몸이 무시됨.
			}
			// 몬스터가 스텔라와 충돌했을때 이동해버리는 문제
			else
			{
				if (other.transform.name == "stela(Clone)")
				{
					colenermy = true;
					// A stela with Dmg 0 does not start the back-up.
					if (other.gameObject.GetComponent<stela>().Dmg == 0)
					{
						colenermy = false;
					}
				}
				else if (other.transform.name == "mapswamp(Clone)")
				{
					mapslowbool =other.gameObject.GetComponent<mapswamp>().slowbool;
				}
				else if (other.transform.name == "trap(Clone)")
				{
					trapstop = other.gameObject.GetComponent<trap>().trapstop;
				}
			}

		}
	}
}
