/*
 * Chooses this monster's sprite and scale from PlayerPrefs once in Start. It uses the fixed keys
 * "monster_1" and "evolution_1", not the slot number stored in "datanumber". "monster_1" picks the
 * family (0, 1 or 2, matched to the slime, bat and ghost fields), and "evolution_1" picks one of
 * eleven stages, 0 to 10, within that family. Nothing happens unless both "datanumber" and
 * "stage_1" exist. Stages 0 to 4 change only the sprite and keep the scale set in the scene;
 * stages 5 to 10 also shrink the object, with different steps per family.
 */
using UnityEngine;

public class loadmonster2 : MonoBehaviour
{
    /// <summary>
    /// Eleven sprites per family, filled in through the Inspector; the number in each field name
    /// equals the "evolution_1" value that selects it.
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
    /// Cached from this GameObject in Start; every branch below writes through it, so the object
    /// needs a SpriteRenderer.
    /// </summary>
    private SpriteRenderer spriteRenderer;

    private void Start()
    {
        this.spriteRenderer = base.gameObject.GetComponent<SpriteRenderer>();
        // Both keys must exist, otherwise the sprite already on the renderer stays. Past this
        // check, GetInt returns 0 for a missing key, so an absent "monster_1" or "evolution_1"
        // falls into the slime or stage-0 branch.
        if (PlayerPrefs.HasKey("datanumber") && PlayerPrefs.HasKey("stage_1"))
        {
            // Family 0 is the slime. A "monster_1" value other than 0, 1 or 2 matches no branch
            // and leaves both sprite and scale untouched.
            if (PlayerPrefs.GetInt("monster_1") == 0)
            {
                // The key is reread for each comparison; a stored 7, for example, fails six tests
                // before it selects slime_7 with scale 0.75.
                if (PlayerPrefs.GetInt("evolution_1") == 0)
                {
                    this.spriteRenderer.sprite = this.slime_0;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 1)
                {
                    this.spriteRenderer.sprite = this.slime_1;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 2)
                {
                    this.spriteRenderer.sprite = this.slime_2;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 3)
                {
                    this.spriteRenderer.sprite = this.slime_3;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 4)
                {
                    this.spriteRenderer.sprite = this.slime_4;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 5)
                {
                    this.spriteRenderer.sprite = this.slime_5;
                    // From stage 5 on, the scale is assigned outright rather than multiplied, so
                    // it replaces the scene scale. The Vector2 converts to a Vector3 with z set to
                    // 0.
                    base.transform.localScale = new Vector2(0.9f, 0.9f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 6)
                {
                    this.spriteRenderer.sprite = this.slime_6;
                    base.transform.localScale = new Vector2(0.8f, 0.8f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 7)
                {
                    this.spriteRenderer.sprite = this.slime_7;
                    base.transform.localScale = new Vector2(0.75f, 0.75f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 8)
                {
                    this.spriteRenderer.sprite = this.slime_8;
                    base.transform.localScale = new Vector2(0.65f, 0.65f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 9)
                {
                    this.spriteRenderer.sprite = this.slime_9;
                    base.transform.localScale = new Vector2(0.6f, 0.6f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 10)
                {
                    this.spriteRenderer.sprite = this.slime_10;
                    // Across stages 5 to 10 the slime steps through 0.9, 0.8, 0.75, 0.65, 0.6 and
                    // 0.5.
                    base.transform.localScale = new Vector2(0.5f, 0.5f);
                }
            }
            else if (PlayerPrefs.GetInt("monster_1") == 1)
            {
                // Family 1 is the bat, with the same layout as the slime branch: a sprite per
                // stage, and a scale from stage 5 on.
                if (PlayerPrefs.GetInt("evolution_1") == 0)
                {
                    this.spriteRenderer.sprite = this.bat_0;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 1)
                {
                    this.spriteRenderer.sprite = this.bat_1;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 2)
                {
                    this.spriteRenderer.sprite = this.bat_2;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 3)
                {
                    this.spriteRenderer.sprite = this.bat_3;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 4)
                {
                    this.spriteRenderer.sprite = this.bat_4;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 5)
                {
                    this.spriteRenderer.sprite = this.bat_5;
                    base.transform.localScale = new Vector2(0.9f, 0.9f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 6)
                {
                    this.spriteRenderer.sprite = this.bat_6;
                    base.transform.localScale = new Vector2(0.8f, 0.8f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 7)
                {
                    this.spriteRenderer.sprite = this.bat_7;
                    base.transform.localScale = new Vector2(0.75f, 0.75f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 8)
                {
                    this.spriteRenderer.sprite = this.bat_8;
                    // The bat shrinks more slowly near the top, with 0.7 and 0.65 at stages 8 and
                    // 9 against the slime's 0.65 and 0.6. Both end at 0.5 for stage 10.
                    base.transform.localScale = new Vector2(0.7f, 0.7f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 9)
                {
                    this.spriteRenderer.sprite = this.bat_9;
                    base.transform.localScale = new Vector2(0.65f, 0.65f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 10)
                {
                    // An evolution value below 0 or above 10 matches nothing in any family, so the
                    // scene sprite and scale stay.
                    this.spriteRenderer.sprite = this.bat_10;
                    base.transform.localScale = new Vector2(0.5f, 0.5f);
                }
            }
            else if (PlayerPrefs.GetInt("monster_1") == 2)
            {
                // Family 2 is the ghost; stages 0 to 8 use the same scales as the slime.
                if (PlayerPrefs.GetInt("evolution_1") == 0)
                {
                    this.spriteRenderer.sprite = this.ghost_0;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 1)
                {
                    this.spriteRenderer.sprite = this.ghost_1;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 2)
                {
                    this.spriteRenderer.sprite = this.ghost_2;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 3)
                {
                    this.spriteRenderer.sprite = this.ghost_3;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 4)
                {
                    this.spriteRenderer.sprite = this.ghost_4;
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 5)
                {
                    this.spriteRenderer.sprite = this.ghost_5;
                    base.transform.localScale = new Vector2(0.9f, 0.9f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 6)
                {
                    this.spriteRenderer.sprite = this.ghost_6;
                    base.transform.localScale = new Vector2(0.8f, 0.8f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 7)
                {
                    this.spriteRenderer.sprite = this.ghost_7;
                    base.transform.localScale = new Vector2(0.75f, 0.75f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 8)
                {
                    this.spriteRenderer.sprite = this.ghost_8;
                    base.transform.localScale = new Vector2(0.65f, 0.65f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 9)
                {
                    this.spriteRenderer.sprite = this.ghost_9;
                    // The ghost ends smaller than the other two families: 0.55 at stage 9 and 0.48
                    // at stage 10.
                    base.transform.localScale = new Vector2(0.55f, 0.55f);
                }
                else if (PlayerPrefs.GetInt("evolution_1") == 10)
                {
                    this.spriteRenderer.sprite = this.ghost_10;
                    base.transform.localScale = new Vector2(0.48f, 0.48f);
                }
            }
        }
    }

    /// <summary>
    /// Empty, because the choice is made only once. Later changes to the keys show only when the
    /// object starts again.
    /// </summary>
    private void Update()
    {
    }
}
