/*
 * Shows the player's monster as it is for the current datanumber. Start reads the monster type (0
 * slime, 1 bat, 2 ghost) and the evolution stage from PlayerPrefs, then picks one of thirty-three
 * sprites and a uniform scale. Evolution 0 keeps whatever scale the transform already has. Any
 * later stage sets a per-type scale, and all three types end at 0.22 at stage 10. A type or stage
 * outside these ranges matches no branch, so the sprite and scale from the scene stay as they are.
 * All work happens once in Start, so a change to the saved values shows only when the object
 * starts again.
 */
using UnityEngine;

public class uimonster : MonoBehaviour {

    /// <summary>
    /// Slime sprites for stages 0 to 10. The number in each name is the evolution value that
    /// selects it.
    /// </summary>
    public Sprite _slime_0, _slime_1, _slime_2, _slime_3, _slime_4;
    public Sprite _slime_5, _slime_6, _slime_7, _slime_8, _slime_9, _slime_10;

    /// <summary>
    /// Bat sprites, indexed by evolution in the same way as the slime set.
    /// </summary>
    public Sprite _bat_0, _bat_1, _bat_2, _bat_3, _bat_4;
    public Sprite _bat_5, _bat_6, _bat_7, _bat_8, _bat_9, _bat_10;

    /// <summary>
    /// Ghost sprites, indexed by evolution in the same way.
    /// </summary>
    public Sprite _ghost_0, _ghost_1, _ghost_2, _ghost_3, _ghost_4;
    public Sprite _ghost_5, _ghost_6, _ghost_7, _ghost_8, _ghost_9, _ghost_10;

    SpriteRenderer spriteRenderer;

    /// <summary>
    /// datan is the suffix on the save keys, and monster and evolution are the values read with it.
    /// </summary>
    int datan, monster, evolution;
    void Start()
    {
        datan = PlayerPrefs.GetInt("datanumber");
        // The keys are built as name_datan, so a datan of 2 reads monster_2 and evolution_2.
        monster = PlayerPrefs.GetInt("monster" + "_" + datan);
        evolution = PlayerPrefs.GetInt("evolution" + "_" + datan);

        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();

		if (monster == 0)
        {
            // Stage 0 sets only the sprite and leaves the scale from the scene in place.
            if (evolution == 0)
            {
                spriteRenderer.sprite = _slime_0;
            }
            else if (evolution == 1)
            {
                spriteRenderer.sprite = _slime_1;
                // Assigning a Vector2 converts it to a Vector3 with z set to 0. Slime scales
                // shrink steadily from 0.54 at stage 1 to 0.22 at stage 10, so larger sprite art
                // at later stages stays close in size on screen.
                this.transform.localScale = new Vector2(0.54f, 0.54f);
            }
            else if (evolution == 2)
            {
                spriteRenderer.sprite = _slime_2;
                this.transform.localScale = new Vector2(0.52f, 0.52f);
            }
            else if (evolution == 3)
            {
                spriteRenderer.sprite = _slime_3;
                this.transform.localScale = new Vector2(0.48f, 0.48f);
            }
            else if (evolution == 4)
            {
                spriteRenderer.sprite = _slime_4;
                this.transform.localScale = new Vector2(0.44f, 0.44f);
            }
            else if (evolution == 5)
            {
                spriteRenderer.sprite = _slime_5;
                this.transform.localScale = new Vector2(0.37f, 0.37f);
            }
            else if (evolution == 6)
            {
                spriteRenderer.sprite = _slime_6;
                this.transform.localScale = new Vector2(0.32f, 0.32f);
            }
            else if (evolution == 7)
            {
                spriteRenderer.sprite = _slime_7;
                this.transform.localScale = new Vector2(0.28f, 0.28f);
            }
            else if (evolution == 8)
            {
                spriteRenderer.sprite = _slime_8;
                this.transform.localScale = new Vector2(0.25f, 0.25f);
            }
            else if (evolution == 9)
            {
                spriteRenderer.sprite = _slime_9;
                this.transform.localScale = new Vector2(0.23f, 0.23f);
            }
            else if (evolution == 10)
            {
                spriteRenderer.sprite = _slime_10;
                this.transform.localScale = new Vector2(0.22f, 0.22f);
            }
        }
        else if (monster == 1)
        {
            // Bat scales do not fall steadily: 0.35 at stage 1 rises to 0.45 at stage 2, then
            // falls through 0.4 and 0.35 to 0.22 at stage 10.
            if (evolution == 0)
            {
                spriteRenderer.sprite = _bat_0;
            }
            else if (evolution == 1)
            {
                spriteRenderer.sprite = _bat_1;
                // Changing one stage's number here affects only that sprite, because each stage
                // sets its scale directly.
                this.transform.localScale = new Vector2(0.35f, 0.35f);
            }
            else if (evolution == 2)
            {
                spriteRenderer.sprite = _bat_2;
                this.transform.localScale = new Vector2(0.45f, 0.45f);
            }
            else if (evolution == 3)
            {
                spriteRenderer.sprite = _bat_3;
                this.transform.localScale = new Vector2(0.4f, 0.4f);
            }
            else if (evolution == 4)
            {
                spriteRenderer.sprite = _bat_4;
                this.transform.localScale = new Vector2(0.35f, 0.35f);
            }
            else if (evolution == 5)
            {
                spriteRenderer.sprite = _bat_5;
                this.transform.localScale = new Vector2(0.34f, 0.34f);
            }
            else if (evolution == 6)
            {
                spriteRenderer.sprite = _bat_6;
                this.transform.localScale = new Vector2(0.33f, 0.33f);
            }
            else if (evolution == 7)
            {
                spriteRenderer.sprite = _bat_7;
                this.transform.localScale = new Vector2(0.32f, 0.32f);
            }
            else if (evolution == 8)
            {
                spriteRenderer.sprite = _bat_8;
                this.transform.localScale = new Vector2(0.3f, 0.3f);
            }
            else if (evolution == 9)
            {
                spriteRenderer.sprite = _bat_9;
                this.transform.localScale = new Vector2(0.26f, 0.26f);
            }
            else if (evolution == 10)
            {
                spriteRenderer.sprite = _bat_10;
                this.transform.localScale = new Vector2(0.22f, 0.22f);
            }
        }
        else if (monster == 2)
        {
            // Ghost scales start at 0.55 for both stages 1 and 2, then fall to 0.22 at stage 10.
            if (evolution == 0)
            {
                spriteRenderer.sprite = _ghost_0;
            }
            else if (evolution == 1)
            {
                spriteRenderer.sprite = _ghost_1;
                // Stages 1 and 2 share 0.55, so these two sprites show at the same scale.
                this.transform.localScale = new Vector2(0.55f, 0.55f);
            }
            else if (evolution == 2)
            {
                spriteRenderer.sprite = _ghost_2;
                this.transform.localScale = new Vector2(0.55f, 0.55f);
            }
            else if (evolution == 3)
            {
                spriteRenderer.sprite = _ghost_3;
                this.transform.localScale = new Vector2(0.5f, 0.5f);
            }
            else if (evolution == 4)
            {
                spriteRenderer.sprite = _ghost_4;
                this.transform.localScale = new Vector2(0.48f, 0.48f);
            }
            else if (evolution == 5)
            {
                spriteRenderer.sprite = _ghost_5;
                this.transform.localScale = new Vector2(0.41f, 0.41f);
            }
            else if (evolution == 6)
            {
                spriteRenderer.sprite = _ghost_6;
                this.transform.localScale = new Vector2(0.39f, 0.39f);
            }
            else if (evolution == 7)
            {
                spriteRenderer.sprite = _ghost_7;
                this.transform.localScale = new Vector2(0.33f, 0.33f);
            }
            else if (evolution == 8)
            {
                spriteRenderer.sprite = _ghost_8;
                this.transform.localScale = new Vector2(0.3f, 0.3f);
            }
            else if (evolution == 9)
            {
                spriteRenderer.sprite = _ghost_9;
                this.transform.localScale = new Vector2(0.24f, 0.24f);
            }
            else if (evolution == 10)
            {
                spriteRenderer.sprite = _ghost_10;
                // Every type ends at 0.22 at stage 10, so the final evolutions share one scale
                // whichever monster is chosen.
                this.transform.localScale = new Vector2(0.22f, 0.22f);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
