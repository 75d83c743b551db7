/*
 * Drops a stela from height 6.8 at a random x each time GM_ingame.pulse fires, accelerating until
 * it reaches a random landing height or touches 0_Monster. It then fades out and waits for the
 * next pulse. The hit sound plays only for a contact made while damage is still live.
 */
using UnityEngine;

public class stela : MonoBehaviour {

    private SpriteRenderer spriteRenderer;
    private BoxCollider2D boxcollider;
    private AudioSource audiosource;
    public GameObject _GMingame;

    public int Dmg;

    private float x,y;
    private float endy;

    public bool colbool;
    public bool mapeventbool;
    private bool xybool = true;

    private float a = 1f;
    private float acc = 0.001f, speed = 0.01f;

    // Use this for initialization
    void Start () {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        audiosource = this.gameObject.GetComponent<AudioSource>();
        _GMingame = GameObject.FindWithTag("GM_ingame");
        Dmg = 100;
    }
	
	// Update is called once per frame
	void Update () {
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
                    y = 6.8f;
                    // The landing height ranges from -3.0 to 0.9, always below the 6.8 start.
                    endy = Random.Range(-30, 10) * 0.1f;

                    colbool = false;
                    xybool = false;
                    boxcollider.isTrigger = true;
                    Dmg = 100;

                    a = 1f;
                    speed = 0.01f;
                }

                if (y > endy && !colbool)
                {
                    // Speed grows by 0.001 each frame, so a fall from 6.8 to 0 takes about 107
                    // frames.
                    speed += acc;
                    y -= speed;
                }
                else
                {
                    // Landing or a hit zeroes damage, and alpha drops 0.05 per frame, vanishing
                    // after about 21 frames.
                    Dmg = 0;
                    a -= 0.05f;
                    if (a < 0)
                    {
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
        if (boxcollider.isTrigger)
        {
            if (other.transform.name == "0_Monster")
            {
                colbool = true;
                boxcollider.isTrigger = false;
                // Damage is already 0 once the stela has landed, so touching the resting stela
                // makes no sound.
                if(Dmg != 0)
                {
                    audiosource.Play();
                }
            }
        }
    }
}
