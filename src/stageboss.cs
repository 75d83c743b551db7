/*
 * Fills the boss panel for the stage stored under stage_ plus datanumber, with one script serving
 * several objects told apart by name. The boss image object picks a sprite and scale, the boss
 * name object picks a label, and the start object opens a skill balloon. Releasing start sets
 * clickbool to 0, which is the flag stagestate reads before it accepts stage presses.
 */
using UnityEngine;

public class stageboss : MonoBehaviour {

	private SpriteRenderer spriteRenderer;
	private TextMesh textmesh;
	public Sprite stage1boss; // 이미지 
	public Sprite stage2boss;
	public Sprite stage3boss;
	public Sprite stage4boss;
	public Sprite stage5boss;
	public Sprite stage6boss;
	public Sprite stage7boss;
	public Sprite stage8boss;
	public Sprite stage9boss;
	public Sprite stage10boss;
	public Sprite gamestart_1;
	public Sprite gamestart_2;
	/// <summary>
	/// Start replaces _main, skillballoon and stageselect with tag lookups and a Resources load, so
	/// inspector values for them are not kept.
	/// </summary>
	public GameObject _main;
	public GameObject skillballoon; // 스킬풍선 프리팹 
	public GameObject Skillballoon; // 함수 저장용 게임오브젝트 
	public GameObject stageselect; // 스테이지 선택 가리기용 

	private int datan;
	private int stage;

	// Use this for initialization
	void Start () {
		textmesh = gameObject.GetComponent<TextMesh>();
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

		datan = PlayerPrefs.GetInt("datanumber");
		stage = PlayerPrefs.GetInt("stage_" + datan);
		stageselect = GameObject.FindWithTag("Stageselect");
		skillballoon = Resources.Load("Prefabs/skillballoon") as GameObject; // 프리팹 가져오기 
		_main = GameObject.FindWithTag("stagemain");

		// A stage outside 1 to 10, or 0 when the key is missing, leaves the sprite and scale as
		// set in the scene; stages 1 and 2 also keep the scene scale.
		if (transform.name == "2_bossimg") // 보스 이미지 
		{
			if (stage == 1)
			{
				spriteRenderer.sprite = stage1boss;
			}
			else if(stage == 2)
			{
				spriteRenderer.sprite = stage2boss;
			}
			else if(stage == 3)
			{
				spriteRenderer.sprite = stage3boss;
				// Later bosses are scaled down, from 0.8 at stage 3 to 0.5 at stage 7, then 0.55
				// for stages 8 to 10.
				transform.localScale = new Vector2(0.8f, 0.8f);
			}
			else if(stage == 4)
			{
				spriteRenderer.sprite = stage4boss;
				transform.localScale = new Vector2(0.75f, 0.75f);
			}
			else if(stage == 5)
			{
				spriteRenderer.sprite = stage5boss;
				transform.localScale = new Vector2(0.7f, 0.7f);
			}
			else if(stage == 6)
			{
				spriteRenderer.sprite = stage6boss;
				transform.localScale = new Vector2(0.7f, 0.7f);
			}
			else if(stage == 7)
			{
				spriteRenderer.sprite = stage7boss;
				transform.localScale = new Vector2(0.5f, 0.5f);
			}
			else if(stage == 8)
			{
				spriteRenderer.sprite = stage8boss;
				transform.localScale = new Vector2(0.55f, 0.55f);
			}
			else if(stage == 9)
			{
				spriteRenderer.sprite = stage9boss;
				transform.localScale = new Vector2(0.55f, 0.55f);
			}
			else if(stage == 10)
			{
				spriteRenderer.sprite = stage10boss;
				transform.localScale = new Vector2(0.55f, 0.55f);
			}
		}
		else if (transform.name == "3_bossname") // 보스 이름 텍스트 
		{
			// Labels carry a leading space, and stage 3 splits its name over two lines.
			if (stage == 1)
			{
				textmesh.text = " FIRE LIZARD";
			}
			else if (stage == 2)
			{
				textmesh.text = " EAGLE";
			}
			else if(stage ==3)
			{
				textmesh.text = " POISON\nSCORPION";
			}
			else if(stage ==4)
			{
				textmesh.text = " LIZARDMAN";
			}
			else if(stage ==5)
			{
				textmesh.text = " UNDINE";
			}
			else if(stage ==6)
			{
				textmesh.text = " SHEPHERD";
			}
			else if(stage ==7)
			{
				textmesh.text = " FARMER";
			}
			else if(stage ==8)
			{
				textmesh.text = " CHIEF";
			}
			else if(stage ==9)
			{
				textmesh.text = " MAYOR";
			}
			else if(stage ==10)
			{
				textmesh.text = " KING";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnMouseDown()
	{
		if (transform.name == "4_start")
		{
			spriteRenderer.sprite = gamestart_2;
		}
	}

	/// <summary>
	/// The sprite swaps back on release, and only then is the skill balloon created.
	/// </summary>
	public void OnMouseUp()
	{
		if (transform.name == "4_start")
		{
			spriteRenderer.sprite = gamestart_1;
			// Each release creates another balloon at z -4 and parents it under the stagemain
			// object, keeping its world position; the field holds only the newest one.
			Skillballoon = Instantiate(skillballoon, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
			Skillballoon.transform.parent = _main.transform;
			PlayerPrefs.SetInt("clickbool", 0); // 스킬 풍선에서 스킬 습득 or 거절을 하지 않았을 때 
		}
	}
}
