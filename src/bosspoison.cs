/*
 * Drives a boss poison projectile whose behaviour depends on the PlayerPrefs value
 * "bossskillnumber". With skill 1 it flies straight along the "bossang" angle until it leaves the
 * play box. With any other value it flies until its x passes the monster's x recorded in Start,
 * then stops there. From then on it calls colidersize each frame, which grows it into a field,
 * spawns a sound once and pulses its collider; with skill 2 the field also fades out and destroys
 * itself.
 */
using UnityEngine;

public class bosspoison : MonoBehaviour { 
    
    private BoxCollider2D boxcollider;
    private SpriteRenderer spriteRenderer;

    public GameObject _monster;
    public float ang;
    private double deg;
    public double dx;
    public double dy;
    private float x;
    private float y;
    public float desx;
    public float desy;
    private float speed = 0.04f;
    private float gametime;
    public int Dmg;
    private bool boxbool;
    private float monsterx;
    private float monstery;


    private float poisonsizex = 0.3f;
    private float poisonsizey = 0.3f;

    private float a = 1.0f;
    private float atime;
    private AudioSource audiosource;

    public AudioClip poisonfield;
    public GameObject poisonsound;
    private bool soundbool = true;


    private int skillnumber;
    void Start()
    {
        skillnumber = PlayerPrefs.GetInt("bossskillnumber");
        boxcollider = gameObject.GetComponent<BoxCollider2D>();
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        audiosource = gameObject.GetComponent<AudioSource>();

        _monster = GameObject.FindWithTag("monster");
        
        poisonsound = Resources.Load("Prefabs/skill/bossskill/poisonsound") as GameObject;

        boxbool = true;
        

        Dmg = 400;
        x = transform.localPosition.x;
        y = transform.localPosition.y;
        monsterx = _monster.transform.localPosition.x;
        monstery = _monster.transform.localPosition.y;

        ang = PlayerPrefs.GetFloat("bossang");
        deg = ang;
        
        dy = (float)System.Math.Sin(DegreeToRadian(deg));
        dx = (float)System.Math.Cos(DegreeToRadian(deg));


        // Skills 2 and 3 start small at 0.3 scale and deal 200, while any other value keeps the
        // prefab's scale and the damage of 400.
        if (skillnumber == 2)
        {
            transform.localScale = new Vector2(0.3f, 0.3f);
            
            audiosource.clip = poisonfield;
            
            Dmg = 200;
        }
        else if(skillnumber == 3)
        {
        
            transform.localScale = new Vector2(0.3f, 0.3f);
            audiosource.clip = poisonfield;
            
            Dmg = 200;
        }

        
        
    }
    

    public static Vector2 GetDirection(double deg)
    {
        return new Vector2(-(float)System.Math.Sin(DegreeToRadian(deg)), (float)System.Math.Cos(DegreeToRadian(deg)));
    }
    public static double DegreeToRadian(double deg)
    {
        return deg * (System.Math.PI / 180);
    }
    void Update()
    {
        if (Time.timeScale == 1)
        {
            if (skillnumber == 1)
            {

                desx = transform.localPosition.x;
                desy = transform.localPosition.y;

                x += speed * (float)dx;
                y += speed * (float)dy;

                transform.localPosition = new Vector3(x, y, 0);
            }
            else {
                // The sign of dx decides which side of monsterx counts as reached, and a dx of
                // exactly zero takes the else branch. Once it is reached, x stops changing, so
                // colidersize runs on every later frame.
                if (dx > 0)
                {
                    if (x < monsterx)
                    {
                        desx = transform.localPosition.x;
                        desy = transform.localPosition.y;

                        x += speed * (float)dx;
                        y += speed * (float)dy;

                        transform.localPosition = new Vector3(x, y,0);
                    }
                    else
                    {
                        colidersize();
                    }


                }

                else
                {
                    if (x > monsterx)
                    {
                        desx = transform.localPosition.x;
                        desy = transform.localPosition.y;

                        x += speed * (float)dx;
                        y += speed * (float)dy;

                        transform.localPosition = new Vector3(x, y,0);
                    }
                    else
                    {
                        colidersize();
                    }
                }
                
            }
            

            // Bounds are checked for every skill, but a field that has stopped inside them is not
            // removed by this check.
            if (x > 5)
            {
                Destroy(gameObject);
            }
            else if (x < -5)
            {
                Destroy(gameObject);
            }
            else if (y > 8)
            {
                Destroy(gameObject);
            }
            else if (y < -8)
            {
                Destroy(gameObject);
            }
        }

    }
    /// <summary>
    /// Runs once per frame while the field is stopped, so each step here is per frame; soundbool
    /// limits the poisonsound prefab to one instance per field.
    /// </summary>
    void colidersize()
    {
        if (soundbool)
        {
            Instantiate(poisonsound, new Vector3(transform.localPosition.x, transform.localPosition.y, -3), Quaternion.identity);
            soundbool = false;
        }

        // Grows by 0.15 per frame from 0.3 until the scale reaches at least 1.2, which takes about
        // six frames.
        if (poisonsizex < 1.2f)
        {
            poisonsizex += 0.15f;
            poisonsizey += 0.15f;
            transform.localScale = new Vector2(poisonsizex, poisonsizey);
        }

        // Skill 2 only: after 2 seconds stopped, alpha drops by 0.005 per frame, so from 1.0 it
        // falls below zero after about 200 more frames and the field is destroyed.
        if (skillnumber == 2)
        {
            atime += Time.deltaTime;
            if (atime > 2)
            {
                a -= 0.005f;
                spriteRenderer.color = new Color(1, 1, 1, a);
            }
            if (a < 0)
            {
                Destroy(gameObject);
            }
        }

        // The first second keeps the prefab's collider size. After that the size switches each
        // second between zero and 0.8 by 0.5, so overlaps are only possible in every other second.
        gametime += Time.deltaTime;
        if (gametime > 1)
        {
            if (boxbool)
            {
                boxcollider.size = new Vector2(0, 0);
                boxbool = false;
            }
            else
            {
                boxcollider.size = new Vector2(0.8f, 0.5f);
                boxbool = true;
            }
            gametime = 0;
        }
    }
}
