/*
 * A key pickup. When the object named 0_Monster enters its trigger it plays a sound (only if the
 * es preference is 0), starts rising and, once high enough, raises the stored keynumber count for
 * the current datanumber, up to 3, before destroying itself. If it is never touched, it destroys
 * itself after 7 seconds.
 */
using UnityEngine;

public class uikey : MonoBehaviour {
    BoxCollider2D boxcollider;
    AudioSource audiosource;
    bool moves;
    float x, y, tempy;

    public int keynum;
    float deletetime;

    int es;
    int datan;
	// Use this for initialization
	void Start () {
        datan = PlayerPrefs.GetInt("datanumber");

        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        audiosource = this.gameObject.GetComponent<AudioSource>();
        x = this.transform.localPosition.x;
        y = this.transform.localPosition.y;

        tempy = y;
	}
	
	// Update is called once per frame
	void Update () {
        if (moves)
        {
            y += 0.015f;
        }
        this.transform.localPosition = new Vector3(x, y, -1.0f);

        // tempy holds the starting height. At 0.015 per frame the rise first passes 0.6 after
        // about 41 frames.
        if (y - tempy > 0.6f)
        {
            keynum = PlayerPrefs.GetInt("keynumber_"+datan);
            // A count already at 3 stays at 3, but the pickup is still destroyed.
            if (keynum < 3)
            {
                keynum++;
                PlayerPrefs.SetInt("keynumber_" + datan, keynum);
            }

            Destroy(this.gameObject);
        }

        deletetime += Time.deltaTime;
        if (deletetime > 7)
        {
            Destroy(this.gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.transform.name == "0_Monster")
        {
            moves = true;

            es = PlayerPrefs.GetInt("es");
            if (es == 0)
            {
                audiosource.Play();
            }

            // Restarting the timer stops the 7-second limit from cutting the rise short.
            deletetime = 0;

            // A zero-size collider cannot trigger again, so the sound and timer reset happen only
            // once.
            boxcollider.size = new Vector2(0, 0);
        }
    }
}
