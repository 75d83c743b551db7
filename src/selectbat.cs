/*
 * Toggles the bat selection on click by flipping batanibool on the bat animator, and turning it on
 * also clears the slime and ghost flags. The collider's isTrigger flag doubles as a short click
 * lockout, which Update lifts again.
 */
using UnityEngine;

public class selectbat:MonoBehaviour{
    SpriteRenderer spriteRenderer;
    BoxCollider2D boxcollider;

    public Animator _animslime;
    public Animator _animbat;
    public Animator _animghost;

    int n = 0;
    int watchnum;
    int slimeending;

    // Use this for initialization
    void Start()
    {
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        watchnum = PlayerPrefs.GetInt("watchnum");
        slimeending = PlayerPrefs.GetInt("slimeending");
        // Shows the bat as a black silhouette unless watchnum has reached 5 or slimeending is set;
        // only the sprite color changes here.
        if (watchnum < 5&&slimeending==0)
        {
            spriteRenderer.color = new Color(0f, 0f, 0f, 1f);
        }
    }
   
    // Update is called once per frame
    void Update()
    {
        // After a click isTrigger is false; it comes back on the 21st frame, when n passes 20, and
        // n restarts at 0.
        if (boxcollider.isTrigger == false)
        {
            n++;
            if (n > 20) { boxcollider.isTrigger = true; n = 0; }
        }
    }

    public void OnMouseDown()
    {
        if (boxcollider.isTrigger == true)
        {
            boxcollider.isTrigger=false;
            if (_animbat.GetBool("batanibool") == false)
            {
                _animbat.SetBool("batanibool", true);
                if (_animslime.GetBool("slimeanibool") == true) { _animslime.SetBool("slimeanibool", false); }
                if (_animghost.GetBool("ghostanibool") == true) { _animghost.SetBool("ghostanibool", false); }
            }
            else if (_animbat.GetBool("batanibool") == true)
            {
                _animbat.SetBool("batanibool", false);
            }
        }
    }
}
