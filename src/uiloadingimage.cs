/*
 * Shows the loading picture that matches the tip index uiloadingtip stores under tipnum.
 * uiloadingtip writes that index in Awake, and all Awake calls for scene objects run before any
 * Start, so this Start reads the current run's index.
 */
using UnityEngine;

public class uiloadingimage : MonoBehaviour {
    SpriteRenderer spriteRenderer;
    /// <summary>
    /// Each field must line up by index with the tip strings in uiloadingtip, so that the picture
    /// matches the text shown beside it.
    /// </summary>
    public Sprite tip_0, tip_1, tip_2, tip_3, tip_4, tip_5, tip_6, tip_7, tip_8, tip_9, tip_10, tip_11;

    int tipnum;
    void Start () {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        // An index outside 0 to 11 matches no branch, so the sprite set on the renderer in the
        // scene stays unchanged.
        tipnum = PlayerPrefs.GetInt("tipnum");

        if (tipnum == 0)
        {
            spriteRenderer.sprite = tip_0;
        }
        else if (tipnum == 1)
        {
            spriteRenderer.sprite = tip_1;
        }
        else if (tipnum == 2)
        {
            spriteRenderer.sprite = tip_2;
        }
        else if (tipnum == 3)
        {
            spriteRenderer.sprite = tip_3;
        }
        else if (tipnum == 4)
        {
            spriteRenderer.sprite = tip_4;
        }
        else if (tipnum == 5)
        {
            spriteRenderer.sprite = tip_5;
        }
        else if (tipnum == 6)
        {
            spriteRenderer.sprite = tip_6;
        }
        else if (tipnum == 7)
        {
            spriteRenderer.sprite = tip_7;
        }
        else if (tipnum == 8)
        {
            spriteRenderer.sprite = tip_8;
        }
        else if (tipnum == 9)
        {
            spriteRenderer.sprite = tip_9;
        }
        else if (tipnum == 10)
        {
            spriteRenderer.sprite = tip_10;
        }
        else if (tipnum == 11)
        {
            spriteRenderer.sprite = tip_11;
        }
    }
	
	/// <summary>
	/// Left empty because the picture is chosen once and never changes.
	/// </summary>
	void Update () {
		
	}
}
