/*
 * Shows the current save slot's monster on the result screen. It picks one of 33
 * inspector-assigned sprites from the saved monster kind (0 to 2) and evolution stage (0 to 10),
 * and sets a matching uniform scale. All the work happens once, in Start; Update does nothing, so
 * later changes to the saved values are not shown until the scene reloads.
 */
using UnityEngine;

public class resultmonster : MonoBehaviour {
	private SpriteRenderer spriteRenderer;

	public Sprite _slime_0;
	public Sprite _slime_1;
	public Sprite _slime_2;
	public Sprite _slime_3;
	public Sprite _slime_4;
	public Sprite _slime_5;
	public Sprite _slime_6;
	public Sprite _slime_7;
	public Sprite _slime_8;
	public Sprite _slime_9;
	public Sprite _slime_10;

	public Sprite _bat_0;
	public Sprite _bat_1;
	public Sprite _bat_2;
	public Sprite _bat_3;
	public Sprite _bat_4;
	public Sprite _bat_5;
	public Sprite _bat_6;
	public Sprite _bat_7;
	public Sprite _bat_8;
	public Sprite _bat_9;
	public Sprite _bat_10;

	public Sprite _ghost_0;
	public Sprite _ghost_1;
	public Sprite _ghost_2;
	public Sprite _ghost_3;
	public Sprite _ghost_4;
	public Sprite _ghost_5;
	public Sprite _ghost_6;
	public Sprite _ghost_7;
	public Sprite _ghost_8;
	public Sprite _ghost_9;
	public Sprite _ghost_10;

	/// <summary>
	/// Save slot number. It is appended to every per-monster key, so slot 2 reads "monster_2" and
	/// "evolution_2".
	/// </summary>
	private int datan;
	private int monster;
	/// <summary>
	/// Holds the loaded stage after Start. It is public, so the inspector shows it, but any value
	/// set there is overwritten when Start runs.
	/// </summary>
	public int evolution;
	// Use this for initialization
	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();

		// PlayerPrefs.GetInt returns 0 for a missing key, so a slot with no saved data shows slime
		// stage 0 at scale 1.5.
		datan = PlayerPrefs.GetInt("datanumber");
		monster = PlayerPrefs.GetInt("monster_"+datan);
		evolution = PlayerPrefs.GetInt("evolution_"+datan);

		// If the kind is outside 0 to 2, or the stage is outside 0 to 10, no branch matches. The
		// sprite and scale then stay as they were set in the scene.
		if (monster == 0) {
			if(evolution == 0)
			{
				spriteRenderer.sprite = _slime_0;
				// Scale shrinks as the stage rises. For the slime it falls from 1.5 at stage 0 to
				// 0.7 at stage 10, which offsets the larger art of later stages.
				transform.localScale = new Vector2(1.5f, 1.5f);
			}
			else if(evolution == 1)
			{
				spriteRenderer.sprite = _slime_1;
				transform.localScale = new Vector2(1.3f, 1.3f);
			}
			else if(evolution == 2)
			{
				spriteRenderer.sprite = _slime_2;
				transform.localScale = new Vector2(1.2f, 1.2f);
			}
			else if(evolution == 3)
			{
				spriteRenderer.sprite = _slime_3;
				transform.localScale = new Vector2(1.1f, 1.1f);
			}
			else if(evolution == 4)
			{
				spriteRenderer.sprite = _slime_4;
				transform.localScale = new Vector2(1.1f, 1.1f);
			}
			else if(evolution == 5)
			{
				spriteRenderer.sprite = _slime_5;
				transform.localScale = new Vector2(1.1f, 1.1f);
			}
			else if(evolution == 6)
			{
				spriteRenderer.sprite = _slime_6;
				transform.localScale = new Vector2(1f, 1f);
			}
			else if(evolution == 7)
			{
				spriteRenderer.sprite = _slime_7;
				transform.localScale = new Vector2(1f, 1f);
			}
			else if(evolution == 8)
			{
				spriteRenderer.sprite = _slime_8;
				transform.localScale = new Vector2(0.9f, 0.9f);
			}
			else if(evolution == 9)
			{
				spriteRenderer.sprite = _slime_9;
				transform.localScale = new Vector2(0.8f, 0.8f);
			}
			else if(evolution == 10)
			{
				spriteRenderer.sprite = _slime_10;
				transform.localScale = new Vector2(0.7f, 0.7f);
			}
		}
		else if (monster == 1) {
			// The bat uses the same stage numbering, but its scale steps down more gently, from
			// 1.5 to 0.9.
			if(evolution == 0)
			{
				spriteRenderer.sprite = _bat_0;
				transform.localScale = new Vector2(1.5f, 1.5f);
			}
			else if(evolution == 1)
			{
				spriteRenderer.sprite = _bat_1;
				transform.localScale = new Vector2(1.4f, 1.4f);
			}
			else if(evolution == 2)
			{
				spriteRenderer.sprite = _bat_2;
				transform.localScale = new Vector2(1.3f, 1.3f);
			}
			else if(evolution == 3)
			{
				spriteRenderer.sprite = _bat_3;
				transform.localScale = new Vector2(1.2f, 1.2f);
			}
			else if(evolution == 4)
			{
				spriteRenderer.sprite = _bat_4;
				transform.localScale = new Vector2(1.2f, 1.2f);
			}
			else if(evolution == 5)
			{
				spriteRenderer.sprite = _bat_5;
				transform.localScale = new Vector2(1.2f, 1.2f);
			}
			else if(evolution == 6)
			{
				spriteRenderer.sprite = _bat_6;
				transform.localScale = new Vector2(1.1f, 1.1f);
			}
			else if(evolution == 7)
			{
				spriteRenderer.sprite = _bat_7;
				transform.localScale = new Vector2(1.1f, 1.1f);
			}
			else if(evolution == 8)
			{
				spriteRenderer.sprite = _bat_8;
				transform.localScale = new Vector2(1.1f, 1.1f);
			}
			else if(evolution == 9)
			{
				spriteRenderer.sprite = _bat_9;
				transform.localScale = new Vector2(1f, 1f);
			}
			else if(evolution == 10)
			{
				spriteRenderer.sprite = _bat_10;
				transform.localScale = new Vector2(0.9f, 0.9f);
			}
		}
		else if (monster == 2) {			
			// The ghost uses finer steps such as 1.35, 1.25 and 1.05, ending at 0.85 for stage 10.
			if(evolution == 0)
			{
				spriteRenderer.sprite = _ghost_0;
				transform.localScale = new Vector2(1.5f, 1.5f);
			}
			else if(evolution == 1)
			{
				spriteRenderer.sprite = _ghost_1;
				transform.localScale = new Vector2(1.4f, 1.4f);
			}
			else if(evolution == 2)
			{
				spriteRenderer.sprite = _ghost_2;
				transform.localScale = new Vector2(1.35f, 1.35f);
			}
			else if(evolution == 3)
			{
				spriteRenderer.sprite = _ghost_3;
				transform.localScale = new Vector2(1.25f, 1.25f);
			}
			else if(evolution == 4)
			{
				spriteRenderer.sprite = _ghost_4;
				transform.localScale = new Vector2(1.25f, 1.25f);
			}
			else if(evolution == 5)
			{
				spriteRenderer.sprite = _ghost_5;
				transform.localScale = new Vector2(1.2f, 1.2f);
			}
			else if(evolution == 6)
			{
				spriteRenderer.sprite = _ghost_6;
				transform.localScale = new Vector2(1.1f, 1.1f);
			}
			else if(evolution == 7)
			{
				spriteRenderer.sprite = _ghost_7;
				transform.localScale = new Vector2(1.05f, 1.05f);
			}
			else if(evolution == 8)
			{
				spriteRenderer.sprite = _ghost_8;
				transform.localScale = new Vector2(1.05f, 1.05f);
			}
			else if(evolution == 9)
			{
				spriteRenderer.sprite = _ghost_9;
				transform.localScale = new Vector2(0.95f, 0.95f);
			}
			else if(evolution == 10)
			{
				spriteRenderer.sprite = _ghost_10;
				transform.localScale = new Vector2(0.85f, 0.85f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
