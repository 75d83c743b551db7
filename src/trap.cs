/*
 * Places a trap at a random spot each time GM_ingame.pulse fires. If 0_Monster touches it within 4
 * s, it plays a sound, swaps to the trap_2 sprite and fades out; otherwise it vanishes at the
 * timeout. Both endings clear the sprite, shut the collider and return to polling, and trap_1 is
 * the armed look.
 */
using UnityEngine;

public class trap : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    private BoxCollider2D boxcollider;
    private AudioSource audiosource;
    public GameObject _GMingame;

    public Sprite trap_1;
    public Sprite trap_2;

    public int Dmg;

    private float x, y;
    private float endy;

    public bool colbool;
    public bool mapeventbool;
    private bool xybool = true;
    private bool abool = true;

    private float a = 1;
    
    private float gametime;
    private bool boxbool;
    public bool trapstop;

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        audiosource = this.gameObject.GetComponent<AudioSource>();
        _GMingame = GameObject.FindWithTag("GM_ingame");
        Dmg = 200;
        trapstop = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 1)
        {
            if (!mapeventbool)
            {
                mapeventbool = GM_ingame.pulse (_GMingame);
            }
            else
            {
                if (xybool)
                {
                    x = Random.Range(-30, 30) * 0.1f;
                    // x spans -3.0 to 2.9 and y spans -3.5 to 1.2.
                    y = Random.Range(-35, 13) * 0.1f;
                    
                    colbool = false;
                    xybool = false;
                    boxcollider.isTrigger = true;
                    // Armed damage is 500, replacing the 200 set in Start.
                    Dmg = 500;
                    boxcollider.size = new Vector2(1f, 0.5f);
                    a = 1;
                    abool = true;
                    spriteRenderer.sprite = trap_1;
                    gametime = 0;
                } 

                gametime += Time.deltaTime;
                // The colbool test lets a sprung trap finish its fade even past 4 s, while
                // gametime keeps counting.
                if (gametime > 4 && !colbool)
                {
                    mapeventbool = false;
                    xybool = true;
                    spriteRenderer.sprite = null;
                    boxcollider.size = new Vector2(0f, 0f);
                }

                if (colbool)
                {
                    // The fade takes about 34 frames to drop from full alpha below zero.
                    a -= 0.03f;

                    // A sprung trap is drawn at z -2.5, and an armed one at -1.5.
                    this.transform.localPosition = new Vector3(x, y, -2.5f);
                    spriteRenderer.sprite = trap_2;

                    if (a < 0)
                    {
                        mapeventbool = false;
                        xybool = true;
                        spriteRenderer.sprite = null;
                        boxcollider.size = new Vector2(0f, 0f);
                    }
                }
                else
                {
                    this.transform.localPosition = new Vector3(x, y, -1.5f);
                }

                spriteRenderer.color = new Color(1f, 1f, 1f, a);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (boxcollider.isTrigger)
        {
            if (other.transform.name == "0_Monster")
            {
                audiosource.Play();
                // Clearing isTrigger makes this fire once per cycle until the next cycle start
                // sets it back.
                colbool = true;
                boxcollider.isTrigger = false;
                boxcollider.size = new Vector2(0f, 0f);
            } 
        }
    }
}
