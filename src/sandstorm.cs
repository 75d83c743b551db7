/*
 * Runs a recurring sandstorm that waits for GM_ingame.pulse to return true, appears at a random
 * spot, fades in, drifts sideways for five seconds with a blinking hitbox, then fades out and goes
 * back to waiting. Update steps through the cycle using three flags: mapeventbool (idle or
 * active), xybool (first active frame) and abool (fade-in and drift, or fade-out).
 * OnTriggerEnter2D records a touch by the object named 0_Monster in colbool.
 */
using UnityEngine;

public class sandstorm : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    private BoxCollider2D boxcollider;
    private AudioSource audiosource;
    public GameObject _GMingame;

    public int Dmg;

    private float x, y;
    private float endy;

    public bool colbool;
    public bool mapeventbool;
    private bool xybool = true;
    private bool abool = true;

    private float speed = 0.01f;
    private float a = 0;

    private float gametime;
    private float coltime;
    private bool boxbool;
    private int ranx;

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        audiosource = this.gameObject.GetComponent<AudioSource>();
        _GMingame = GameObject.FindWithTag("GM_ingame");
        // Every cycle start sets damage to 150, so 200 only holds before the first cycle.
        Dmg = 200;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 1)
        {
            if (!mapeventbool)
            {
                // This is polled every frame while idle, and the cycle begins on the first frame
                // it returns true.
                mapeventbool = GM_ingame.pulse (_GMingame);
            }
            else
            {
                if (xybool)
                {
                    audiosource.Play();

                    // Integer Random.Range excludes its upper bound, so x falls in -2.5 to 2.4 and
                    // y in -3.0 to 2.9, in steps of 0.1. ranx is 0 or 1 and picks the drift
                    // direction.
                    x = Random.Range(-25, 25) * 0.1f;
                    y = Random.Range(-30, 30) * 0.1f;

                    ranx = Random.Range(0, 2);
                    colbool = false;
                    xybool = false;
                    boxcollider.isTrigger = true;
                    Dmg = 150;
                    // The hitbox starts at zero size, so nothing is hit during the fade-in.
                    boxcollider.size = new Vector2(0f, 0f);
                    a = 0;
                    abool = true;
                }

                if (abool)
                {
                    if (a < 1)
                    {
                        // The fade-in steps once per frame rather than per second, reaching full
                        // alpha after about 143 frames.
                        a += 0.007f;
                    }
                    else
                    {
                        if (ranx == 0)
                        {
                            // Drift is also per frame, so at 60 fps the five seconds move the sand
                            // about 3 units.
                            x += speed;
                        }
                        else
                        {
                            x -= speed;
                        }

                        gametime += Time.deltaTime;
                        // After 5 s the hitbox is shut and the fade-out begins. The abool test in
                        // the toggle below keeps the hitbox from regrowing on this same frame.
                        if (gametime > 5)
                        {
                            boxcollider.size = new Vector2(0f, 0f);
                            abool = false;
                            gametime = 0;
                        }

                        coltime += Time.deltaTime;
                        // Every 0.3 s while the drift lasts the collider toggles between zero and
                        // full size; each regrow is a fresh overlap, so the monster can be hit again.
                        if (abool && coltime > 0.3f)
                        {
                            if (boxbool)
                            {
                                boxcollider.size = new Vector2(0f, 0f);
                                boxbool = false;
                            }
                            else
                            {
                                boxcollider.size = new Vector2(1.3f, 0.8f);
                                boxbool = true;
                            }
                            coltime = 0;
                        }
                    }
                }
                else
                {
                    if (a > 0)
                    {
                        // The fade-out is faster, taking about 67 frames from full alpha.
                        a -= 0.015f;
                    }
                    else
                    {
                        // Clearing these two flags returns to polling pulse, and the next cycle
                        // rerolls position, direction and state.
                        mapeventbool = false;
                        xybool = true;
                    }
                }

                this.transform.localPosition = new Vector3(x, y, -2.5f);
                spriteRenderer.color = new Color(1f, 1f, 1f, a);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Once a contact clears isTrigger, this handler ignores everything until the next cycle
        // start sets it true again.
        if (boxcollider.isTrigger)
        {
            if (other.transform.name == "0_Monster")
            {
                colbool = true;
                boxcollider.isTrigger = false;
                boxcollider.size = new Vector2(0f, 0f);
            }
        }
    }
}
