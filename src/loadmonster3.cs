/*
 * Chooses this monster's sprite and scale from PlayerPrefs once in Start. It reads the fixed keys
 * "monster_3" and "evolution_3", not the slot held in "datanumber". "monster_3" selects the family
 * (0 slime, 1 bat, 2 ghost), and "evolution_3" selects a stage from 0 to 10 within it. The work
 * runs only when both "datanumber" and "stage_3" exist. Stages 0 to 4 swap just the sprite and
 * keep the scene scale; stages 5 to 10 also assign a smaller scale, stepped differently per
 * family.
 */
using UnityEngine;

public class loadmonster3 : MonoBehaviour
{
    /// <summary>
    /// Eleven sprites per family, set through the Inspector; each field's number matches the
    /// "evolution_3" value that picks it.
    /// </summary>
    public Sprite slime_0;

    public Sprite slime_1;

    public Sprite slime_2;

    public Sprite slime_3;

    public Sprite slime_4;

    public Sprite slime_5;

    public Sprite slime_6;

    public Sprite slime_7;

    public Sprite slime_8;

    public Sprite slime_9;

    public Sprite slime_10;

    public Sprite bat_0;

    public Sprite bat_1;

    public Sprite bat_2;

    public Sprite bat_3;

    public Sprite bat_4;

    public Sprite bat_5;

    public Sprite bat_6;

    public Sprite bat_7;

    public Sprite bat_8;

    public Sprite bat_9;

    public Sprite bat_10;

    public Sprite ghost_0;

    public Sprite ghost_1;

    public Sprite ghost_2;

    public Sprite ghost_3;

    public Sprite ghost_4;

    public Sprite ghost_5;

    public Sprite ghost_6;

    public Sprite ghost_7;

    public Sprite ghost_8;

    public Sprite ghost_9;

    public Sprite ghost_10;

    /// <summary>
    /// Taken from this GameObject in Start and written by every branch, so a SpriteRenderer must be
    /// present on the object.
    /// </summary>
    private SpriteRenderer spriteRenderer;

    private void Start()
    {
        this.spriteRenderer = base.gameObject.GetComponent<SpriteRenderer>();
        // Without both keys the renderer keeps its current sprite. Once inside, a missing
        // "monster_3" or "evolution_3" reads as 0 and selects the slime or stage 0.
        if (PlayerPrefs.HasKey("datanumber") && PlayerPrefs.HasKey("stage_3"))
        {
            // Family 0 is the slime. Family values outside 0 to 2 fall through all branches, so
            // nothing changes.
            if (PlayerPrefs.GetInt("monster_3") == 0)
            {
                // Each test reads the key again; a stored 9, for example, passes through nine
                // failed comparisons before it sets slime_9 and scale 0.6.
                if (PlayerPrefs.GetInt("evolution_3") == 0)
                {
                    this.spriteRenderer.sprite = this.slime_0;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 1)
                {
                    this.spriteRenderer.sprite = this.slime_1;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 2)
                {
                    this.spriteRenderer.sprite = this.slime_2;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 3)
                {
                    this.spriteRenderer.sprite = this.slime_3;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 4)
                {
                    this.spriteRenderer.sprite = this.slime_4;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 5)
                {
                    this.spriteRenderer.sprite = this.slime_5;
                    // Scale is set rather than multiplied from stage 5 upward, overriding the
                    // scene value. The Vector2 becomes a Vector3 with z 0.
                    base.transform.localScale = new Vector2(0.9f, 0.9f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 6)
                {
                    this.spriteRenderer.sprite = this.slime_6;
                    base.transform.localScale = new Vector2(0.8f, 0.8f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 7)
                {
                    this.spriteRenderer.sprite = this.slime_7;
                    base.transform.localScale = new Vector2(0.75f, 0.75f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 8)
                {
                    this.spriteRenderer.sprite = this.slime_8;
                    base.transform.localScale = new Vector2(0.65f, 0.65f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 9)
                {
                    this.spriteRenderer.sprite = this.slime_9;
                    base.transform.localScale = new Vector2(0.6f, 0.6f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 10)
                {
                    this.spriteRenderer.sprite = this.slime_10;
                    // Slime scales for stages 5 to 10 run 0.9, 0.8, 0.75, 0.65, 0.6, 0.5.
                    base.transform.localScale = new Vector2(0.5f, 0.5f);
                }
            }
            else if (PlayerPrefs.GetInt("monster_3") == 1)
            {
                // Family 1 is the bat, which has the same shape of branches as the slime.
                if (PlayerPrefs.GetInt("evolution_3") == 0)
                {
                    this.spriteRenderer.sprite = this.bat_0;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 1)
                {
                    this.spriteRenderer.sprite = this.bat_1;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 2)
                {
                    this.spriteRenderer.sprite = this.bat_2;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 3)
                {
                    this.spriteRenderer.sprite = this.bat_3;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 4)
                {
                    this.spriteRenderer.sprite = this.bat_4;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 5)
                {
                    this.spriteRenderer.sprite = this.bat_5;
                    base.transform.localScale = new Vector2(0.9f, 0.9f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 6)
                {
                    this.spriteRenderer.sprite = this.bat_6;
                    base.transform.localScale = new Vector2(0.8f, 0.8f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 7)
                {
                    this.spriteRenderer.sprite = this.bat_7;
                    base.transform.localScale = new Vector2(0.75f, 0.75f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 8)
                {
                    this.spriteRenderer.sprite = this.bat_8;
                    // The bat keeps more size late on: 0.7 at stage 8 and 0.65 at stage 9, where
                    // the slime has 0.65 and 0.6. Both reach 0.5 at stage 10.
                    base.transform.localScale = new Vector2(0.7f, 0.7f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 9)
                {
                    this.spriteRenderer.sprite = this.bat_9;
                    base.transform.localScale = new Vector2(0.65f, 0.65f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 10)
                {
                    this.spriteRenderer.sprite = this.bat_10;
                    // Evolution values outside 0 to 10 select nothing in any family and leave the
                    // scene sprite and scale.
                    base.transform.localScale = new Vector2(0.5f, 0.5f);
                }
            }
            else if (PlayerPrefs.GetInt("monster_3") == 2)
            {
                // Family 2 is the ghost; it shares the slime's scales up to stage 8.
                if (PlayerPrefs.GetInt("evolution_3") == 0)
                {
                    this.spriteRenderer.sprite = this.ghost_0;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 1)
                {
                    this.spriteRenderer.sprite = this.ghost_1;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 2)
                {
                    this.spriteRenderer.sprite = this.ghost_2;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 3)
                {
                    this.spriteRenderer.sprite = this.ghost_3;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 4)
                {
                    this.spriteRenderer.sprite = this.ghost_4;
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 5)
                {
                    this.spriteRenderer.sprite = this.ghost_5;
                    base.transform.localScale = new Vector2(0.9f, 0.9f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 6)
                {
                    this.spriteRenderer.sprite = this.ghost_6;
                    base.transform.localScale = new Vector2(0.8f, 0.8f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 7)
                {
                    this.spriteRenderer.sprite = this.ghost_7;
                    base.transform.localScale = new Vector2(0.75f, 0.75f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 8)
                {
                    this.spriteRenderer.sprite = this.ghost_8;
                    base.transform.localScale = new Vector2(0.65f, 0.65f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 9)
                {
                    this.spriteRenderer.sprite = this.ghost_9;
                    // The ghost drops below the others at the top stages, to 0.55 at stage 9 and
                    // 0.48 at stage 10.
                    base.transform.localScale = new Vector2(0.55f, 0.55f);
                }
                else if (PlayerPrefs.GetInt("evolution_3") == 10)
                {
                    this.spriteRenderer.sprite = this.ghost_10;
                    base.transform.localScale = new Vector2(0.48f, 0.48f);
                }
            }
        }
    }

    /// <summary>
    /// Empty; the sprite is settled in Start, so later key changes appear only after the object
    /// starts again.
    /// </summary>
    private void Update()
    {
    }
}
