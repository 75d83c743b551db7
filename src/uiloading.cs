/*
 * Sets game time to zero on start, and after 301 frames destroys itself, restoring time to 1 only
 * when the saved tutorial flag is 0.
 */
using UnityEngine;

public class uiloading : MonoBehaviour {

    int n;

    int tutorial;
    void Start()
    {
        Time.timeScale = 0.0f;
        tutorial = PlayerPrefs.GetInt("tutorial");
    }

	void Update () {
        n++;
        if (n > 300)
        {
            if (tutorial == 0)
            {
                Time.timeScale = 1.0f;
            }
            Destroy(this.gameObject);
        }
    }
}
