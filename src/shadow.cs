/*
 * Draws a shadow beneath the object tagged irontrap that grows opaque as that trap falls, and
 * opens a hitbox against 0_Monster only when the shadow is nearly solid. It idles until the
 * irontrap component reports shadowbool. It then copies that component's x and sits 5.2 below the
 * trap's end height, deriving alpha each frame from how far the trap has moved since the cycle
 * began.
 */
using UnityEngine;

public class shadow : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    private BoxCollider2D boxcollider;
    public GameObject _irontrap;
    public int Dmg;


    private float x, y;
    private float irontrapy;
    private float a = 0f;
    private float olda;

    private float firstdisy;
    private float enddisy;
    private float dis;

    private float gametime;

    private bool colbool;
    public bool xybool = true;
    public bool shadowbool;

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        _irontrap = GameObject.FindWithTag("irontrap");
        Dmg = 3000;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 1)
        {
            if (!shadowbool)
            {
                shadowbool = _irontrap.GetComponent<irontrap>().shadowbool;
            }
            else
            {
                if (xybool)
                {
                    x = _irontrap.GetComponent<irontrap>().x;
                    y = _irontrap.GetComponent<irontrap>().endy - 5.2f;
                    irontrapy = _irontrap.GetComponent<irontrap>().y - 5.2f;
                    a = 0.1f;
                    colbool = false;
                    xybool = false;
                    // This is the starting gap between the trap and its end height, and progress
                    // below is measured against it.
                    firstdisy = irontrapy - y;
                    gametime = 0;
                    boxcollider.size = new Vector2(0f, 0f);
                }

                irontrapy = _irontrap.GetComponent<irontrap>().y - 5.2f;
                enddisy = irontrapy - y;
                dis = firstdisy - enddisy;

                // Adds 0.01 alpha for each started 0.148 units the trap has travelled. For
                // example, 1.0 units gives seven steps, or 0.07.
                while(dis > 0f)
                {
                    dis -= 0.148f;
                    a += 0.01f;
                }

                // Subtracting last frame's value cancels what carried over. From the second frame
                // of a cycle on, alpha is therefore just this frame's step count.
                a -= olda;

                // If alpha fell since last frame, the trap's travel shrank, and the hitbox closes.
                if (olda > a)
                {
                    boxcollider.size = new Vector2(0f, 0f);
                }

                olda = a;

                gametime += Time.deltaTime;
                // The cycle ends only after 3 s and once the trap's offset y exceeds 13. It then
                // waits for the next shadowbool.
                if(gametime > 3 && irontrapy > 13)
                {
                    xybool = true;
                    shadowbool = false;
                    a = 0;
                }

                if (!colbool)
                {
                    // This needs more than 90 steps, that is, just over about 13.3 units of
                    // travel.
                    if (a > 0.9f)
                    {
                        boxcollider.size = new Vector2(1f, 0.8f);
                    }
                    else
                    {
                        boxcollider.size = new Vector2(0f, 0f);
                    }
                }

                spriteRenderer.color = new Color(1f, 1f, 1f, a);
                this.transform.localPosition = new Vector3(x, y, -2.5f);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // There is no isTrigger check here. colbool keeps the hitbox shut until the next cycle
        // clears it.
        if (other.transform.name == "0_Monster")
        {
            colbool = true;
            boxcollider.size = new Vector2(0f, 0f);
        }
    }
}
