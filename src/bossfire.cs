/*
 * Moves a boss projectile in a straight line along an angle read from the PlayerPrefs key
 * "bossang". It removes itself after about one second of unpaused time, or when it touches
 * anything not named "FireLizard(Clone)", in which case it first spawns a fire effect under the
 * boss.
 */
using UnityEngine;

public class bossfire : MonoBehaviour {
    public GameObject _boss;
    public float ang;
    private double deg;
    public double dx;
    public double dy;
    private float x;
    private float y;
    public float desx;
    public float desy;
    private float speed=0.04f;
    private float gametime;

    private float explosionx;
    private float explosiony;

    public int Dmg;
    void Start()
    {
        _boss = GameObject.FindWithTag("boss");
        Dmg=200;
        x = transform.localPosition.x;
        y = transform.localPosition.y;
        ang = PlayerPrefs.GetFloat("bossang");
        deg = ang;
        transform.localRotation = Quaternion.Euler(new Vector3(0, 0, ang));
        // Step direction: 0 degrees moves along +x and 90 along +y, matching the rotation set
        // above.
        dy = (float)System.Math.Sin(DegreeToRadian(deg));
        dx = (float)System.Math.Cos(DegreeToRadian(deg));

    }
    /// <summary>
    /// Unlike dx and dy, this maps 0 degrees to (0, 1) and 90 degrees to (-1, 0).
    /// </summary>
    public static Vector2 GetDirection(double deg)
    {
        return new Vector2(-(float)System.Math.Sin(DegreeToRadian(deg)), (float)System.Math.Cos(DegreeToRadian(deg)));
    }
    public static double DegreeToRadian(double deg)
    {
        return deg * (System.Math.PI / 180);
    }
    void Update () {
        // Steps are 0.04 units per frame, not scaled by deltaTime, and both movement and the
        // lifetime counter halt unless timeScale is exactly 1.
        if (Time.timeScale == 1)
        {

            desx = transform.localPosition.x;
            desy = transform.localPosition.y;

            x += speed * (float)dx;
            y += speed * (float)dy;
            transform.localPosition = new Vector3(x, y, 0);
            gametime += Time.deltaTime;
            if(gametime > 1)
            {
                Destroy(gameObject);
            }
        }

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        explosionx = transform.localPosition.x;
        explosiony = transform.localPosition.y;
        if (other.transform.name != "FireLizard(Clone)")
        {
            

            GameObject _heroStone = Resources.Load("Prefabs/skill/fireeffect") as GameObject;
            GameObject _instore = Instantiate(_heroStone, new Vector3(explosionx, explosiony, -3), Quaternion.identity) as GameObject;
            _instore.transform.parent = _boss.transform;


            Destroy(gameObject);
        }
    }
}
