/*
 * Same click toggle for the ghost: ghostanibool flips on each accepted click, and turning it on
 * clears batanibool and slimeanibool. A false isTrigger blocks clicks until Update restores it.
 */
using UnityEngine;

public class selectghost : MonoBehaviour
{
    SpriteRenderer spriteRenderer;
    BoxCollider2D boxcollider;

    public Animator _animslime;
    public Animator _animbat;
    public Animator _animghost;

    int n = 0;
    int watchnum;
    int batending;

    // Use this for initialization
    void Start()
    {
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        watchnum = PlayerPrefs.GetInt("watchnum");
        batending = PlayerPrefs.GetInt("batending");
        // The ghost stays a silhouette until watchnum reaches 10 or batending is nonzero; for
        // example, watchnum 7 with batending 0 stays black.
        if (watchnum < 10 && batending == 0)
        {
            spriteRenderer.color = new Color(0f, 0f, 0f, 1f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (boxcollider.isTrigger == false)
        {
            n++;
            // The lockout lasts 21 frames, counted only while isTrigger is false.
            if (n > 20) { boxcollider.isTrigger = true; n = 0; }
        }
    }

    public void OnMouseDown()
    {
        if (boxcollider.isTrigger == true)
        {
            // Clearing isTrigger first means a second click within the lockout does nothing, even
            // on the off branch.
            boxcollider.isTrigger = false;
            if (_animghost.GetBool("ghostanibool") == false)
            {
                _animghost.SetBool("ghostanibool", true);
                if (_animbat.GetBool("batanibool") == true) { _animbat.SetBool("batanibool", false); }
                if (_animslime.GetBool("slimeanibool") == true) { _animslime.SetBool("slimeanibool", false); }
            }
            else if (_animghost.GetBool("ghostanibool") == true)
            {
                _animghost.SetBool("ghostanibool", false);
            }
        }
    }
}
