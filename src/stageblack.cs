/*
 * Shows one of ten map overlay sprites, chosen once in Start from the current save slot's highest
 * reached stage. The slot comes from "datanumber" and selects the key "maxstage_<slot>". Values 1
 * to 10 pick the fields stage_1 to stage_10 in order.
 */
using UnityEngine;

public class stageblack : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;

    public Sprite stage_1;

    public Sprite stage_2;

    public Sprite stage_3;

    public Sprite stage_4;

    public Sprite stage_5;

    public Sprite stage_6;

    public Sprite stage_7;

    public Sprite stage_8;

    public Sprite stage_9;

    public Sprite stage_10;

    private int datan;

    private int Maxstage;

    private void Start()
    {
        this.datan = PlayerPrefs.GetInt("datanumber");
        // A missing key reads as 0, which, like any value outside 1 to 10, leaves the sprite set
        // in the scene.
        this.Maxstage = PlayerPrefs.GetInt("maxstage_" + this.datan);
        // Fetched before the checks; every matching branch assigns through it, so the object needs
        // a SpriteRenderer.
        this.spriteRenderer = base.gameObject.GetComponent<SpriteRenderer>();
        if (this.Maxstage == 1)
        {
            this.spriteRenderer.sprite = this.stage_1;
            return;
        }
        if (this.Maxstage == 2)
        {
            this.spriteRenderer.sprite = this.stage_2;
            return;
        }
        if (this.Maxstage == 3)
        {
            this.spriteRenderer.sprite = this.stage_3;
            return;
        }
        if (this.Maxstage == 4)
        {
            this.spriteRenderer.sprite = this.stage_4;
            return;
        }
        if (this.Maxstage == 5)
        {
            this.spriteRenderer.sprite = this.stage_5;
            return;
        }
        if (this.Maxstage == 6)
        {
            this.spriteRenderer.sprite = this.stage_6;
            return;
        }
        if (this.Maxstage == 7)
        {
            this.spriteRenderer.sprite = this.stage_7;
            return;
        }
        if (this.Maxstage == 8)
        {
            this.spriteRenderer.sprite = this.stage_8;
            return;
        }
        if (this.Maxstage == 9)
        {
            this.spriteRenderer.sprite = this.stage_9;
            return;
        }
        if (this.Maxstage == 10)
        {
            this.spriteRenderer.sprite = this.stage_10;
        }
    }

    /// <summary>
    /// Empty; a newly reached max stage is shown only after the object starts again.
    /// </summary>
    private void Update()
    {
    }
}
