/*
 * Spawns a note projectile with one of three sprites picked at random and sends it in a straight
 * line toward where the object tagged "monster" stood at spawn time. It moves a fixed step each
 * unpaused frame. It is destroyed when it leaves the box of x within ±5 and y within ±8, or when
 * it touches an object named "0_Monster".
 */
using UnityEngine;

public class bossnote : MonoBehaviour
{

    private SpriteRenderer spriteRenderer;
    public Sprite note_1;
    public Sprite note_2;
    public Sprite note_3;
    private int noteran;
    public GameObject _monster;
    public double ang;
    private double deg;
    public double dx;
    public double dy;
    private float x;
    private float y;
    private float speed = 0.04f;
    private float monsterx;
    private float monstery;
    private float pos1x;
    private float pos1y;
    private float pos2x;
    private float pos2y;

    private float gametime;
    public int Dmg;
    void Start()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        // The integer upper bound is exclusive, so noteran is 1, 2 or 3 and one of the branches
        // below always assigns a sprite.
        noteran = Random.Range(1,4);
        if(noteran == 1)
        {
            spriteRenderer.sprite = note_1;
        }
        else if (noteran == 2)
        {
            spriteRenderer.sprite = note_2;
        }
        else if (noteran == 3)
        {
            spriteRenderer.sprite = note_3;
        }
        _monster = GameObject.FindWithTag("monster");

        Dmg = 2000;
        x = transform.localPosition.x;
        y = transform.localPosition.y;
        pos1x = transform.localPosition.x;
        pos1y = transform.localPosition.y;

        pos2x = _monster.transform.localPosition.x;
        pos2y = _monster.transform.localPosition.y;
        // Aim angle from this note to the monster, both taken as local positions; for example, an
        // offset of (3, 4) gives about 53.13 degrees, so below dx = 0.6 and dy = 0.8.
        ang = RadianToDegree(System.Math.Atan2(pos2y - pos1y, pos2x - pos1x));
        deg = ang;
        dy = (float)System.Math.Sin(DegreeToRadian(deg));
        dx = (float)System.Math.Cos(DegreeToRadian(deg));


    }
    public static Vector2 GetDirection(double deg)
    {
        
        return new Vector2(-(float)System.Math.Sin(DegreeToRadian(deg)), (float)System.Math.Cos(DegreeToRadian(deg)));
    }
    public static double DegreeToRadian(double deg)
    {
        return deg * (System.Math.PI / 180);
    }
    public static double RadianToDegree(double rad)
    {
        
        return rad * (180 / System.Math.PI);
    }
    void Update()
    {
        if (Time.timeScale == 1)
         {

            // The direction is fixed in Start, so the note does not follow the monster if it moves
            // afterwards.
            x += speed * (float)dx;
            y += speed * (float)dy;
            transform.localPosition = new Vector3(x, y, -3);

            if (x > 5) {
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
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.transform.name == "0_Monster")
        {

            Destroy(gameObject);
        }
    }
}
