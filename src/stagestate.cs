/*
 * Drives the stage map buttons. At load, each button named stage_1 to stage_10 shows an open or
 * locked sprite by comparing its number with the highest unlocked stage, and its collider's
 * isTrigger flag records which. A press on an open button, while no stage panel is marked open,
 * moves the arrow above it, saves the chosen stage, raises the shared clickbool flag and opens the
 * stage select panel under _main. clickbool returns to 0 when this scene loads or when the start
 * button in stageboss is released.
 */
using UnityEngine;

public class stagestate : MonoBehaviour {

	private SpriteRenderer spriterenderer;
	/// <summary>
	/// _main and Arrow come only from the inspector because Start assigns neither, while Start
	/// replaces stageselect with the prefab from Resources.
	/// </summary>
	public GameObject _main;
	public GameObject stageselect;
	/// <summary>
	/// Holds only the newest panel instance, since each accepted press creates a new one.
	/// </summary>
	public GameObject Stageselect;
	public GameObject Arrow;
	public Sprite Lock;
	public Sprite Button;

	private int datan;
	private int maxstage;

	/// <summary>
	/// Public and refreshed from clickbool on each press; a clickbool other than 0 or 1 leaves the
	/// last value in place.
	/// </summary>
	public bool stageboxbool;

	// Use this for initialization
	void Start () {

		// Every stage object writes this in its own Start, because a 1 left from an earlier visit
		// would otherwise block every press.
		PlayerPrefs.SetInt("clickbool", 0); // 스테이지 선택 안한 상황 
		datan = PlayerPrefs.GetInt("datanumber");
		// This is 0 when the key is missing, which locks every stage; gamestart seeds it as 1 for
		// a new game.
		maxstage = PlayerPrefs.GetInt("maxstage_" + datan);
		spriterenderer = gameObject.GetComponent<SpriteRenderer>();
		stageselect = Resources.Load("Prefabs/stageselect") as GameObject; // 프리팹 가져오기 

		// Stage N is open when maxstage >= N; e.g. maxstage 3 opens stage_1 to stage_3 and locks
		// stage_4 to stage_10. Objects with other names keep their scene sprite and collider.
		if(transform.name == "stage_1") // 스테이지 1
		{
			if(maxstage >= 1) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				// isTrigger doubles as the unlocked flag that OnMouseDown checks before acting.
				gameObject.GetComponent<Collider2D>().isTrigger = true; 
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_2") // 스테이지 2
		{
			if(maxstage >= 2) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_3") // 스테이지 3
		{
			if(maxstage >= 3) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_4") // 스테이지 4
		{
			if(maxstage >= 4) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_5") // 스테이지 5
		{
			if(maxstage >= 5) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_6") // 스테이지 6
		{
			if(maxstage >= 6) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_7") // 스테이지 7
		{
			if(maxstage >= 7) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_8") // 스테이지 8
		{
			if(maxstage >= 8) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_9") // 스테이지 9
		{
			if(maxstage >= 9) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		else if(transform.name == "stage_10") // 스테이지 10
		{
			if(maxstage >= 10) // 해금된 스테이지라면 
			{
				spriterenderer.sprite = Button;
				gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
			else // 잠긴 스테이지라면 
			{
				spriterenderer.sprite = Lock;
				gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnMouseDown()
	{
		// clickbool stays 1 from an accepted press until something writes 0 again, so a second
		// press while a panel is open does nothing.
		if (PlayerPrefs.GetInt("clickbool") == 0) // 스테이지 선택 안한 상황 
		{
			stageboxbool = false; // 스테이지 박스 실행 XXXXX 
		}
		else if (PlayerPrefs.GetInt("clickbool") == 1) // 스테이지 선택 한 상황 
		{
			stageboxbool = true; // 스테이지 박스 실행 OOOOOOOO 
		}

		if (stageboxbool == false) // 스테이지 박스 실행 XX 상태 
		{
			// Here the stage is picked by an exact float match on the button's local y, not by
			// name as in Start; a button at any other y matches no branch and the press does
			// nothing.
			if (transform.localPosition.y == 4.4f) {
				// A locked button, whose isTrigger is false, ignores the press.
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					// Each arrow target sits 0.6 above the button's y at z -1, e.g. 4.4 to 5 here
					// and -4.97 to -4.37 for stage 10.
					Arrow.transform.localPosition = new Vector3 (-1.3f, 5, -1);
					// Overwrites the stage_ key for this datanumber, which stagenum and stageboss
					// read in their Start.
					PlayerPrefs.SetInt ("stage_" + datan, 1);
					// Set before the panel opens, and it blocks further stage presses until it is
					// reset.
					PlayerPrefs.SetInt ("clickbool", 1);
					// The panel is created at z -2 and then parented under _main, keeping its
					// world position.
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == 3.79f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (0.82f, 4.39f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 2);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == 1.08f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (1.99f, 1.68f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 3);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == 1.38f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (-1.76f, 1.98f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 4);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == -0.47f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (-1.57f, 0.13f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 5);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == -1.03f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (1.43f, -0.43f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 6);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == -2.99f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (-1.68f, -2.39f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 7);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == -4.02f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (-0.28f, -3.42f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 8);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == -5.33f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					Arrow.transform.localPosition = new Vector3 (-1.51f, -4.73f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 9);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} else if (transform.localPosition.y == -4.97f) {
				if (gameObject.GetComponent<Collider2D> ().isTrigger) {
					// Stage 10 sits above stage 9 on the map (y -4.97 against -5.33), so the
					// branch order here does not follow height.
					Arrow.transform.localPosition = new Vector3 (2.21f, -4.37f, -1);
					PlayerPrefs.SetInt ("stage_" + datan, 10);
					PlayerPrefs.SetInt ("clickbool", 1);
					Stageselect = Instantiate (stageselect, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
					Stageselect.transform.parent = _main.transform;
				}
			} 
		}
	}
}
