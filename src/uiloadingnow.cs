/*
 * Animates a "now loading" label whose trailing dots grow every 21 frames.
 */
using UnityEngine;

public class uiloadingnow : MonoBehaviour {
    TextMesh textmesh;
    string now = "now loading";
    string nowstr;

    int n, nownum;
    void Start () {
        textmesh = this.gameObject.GetComponent<TextMesh>();
        textmesh.text = now;
	}
	
	void Update () {
        n++;
        if (n > 20)
        {
            // nownum cycles 1, 2, 3, 4, 0. The value 4 matches no branch below, so nowstr keeps
            // the three-dot text, which therefore lasts two steps before the label resets to no
            // dots.
            if (nownum > 3)
            {
                nownum = 0;
            }
            else
            {
                nownum++;
            }

            if (nownum == 0)
            {
                nowstr = now;
            }
            else if (nownum == 1)
            {
                nowstr = now + " .";
            }
            else if (nownum == 2)
            {
                nowstr = now + " . .";
            }
            else if (nownum == 3)
            {
                nowstr = now + " . . .";
            }
            textmesh.text = nowstr;
            n = 0;
        }
	}
}
