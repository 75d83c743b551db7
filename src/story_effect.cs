/*
 * Fades this object in from transparent over about 100 frames at a fixed local spot, placed at z
 * -5 instead of -2 when it is the clone named herostory(Clone).
 */
using UnityEngine;

public class story_effect : MonoBehaviour {
    

	// Use this for initialization
	void Start () {
        hide = 0f;
        transform.GetComponent<Renderer>().material.color = new Color(1, 1, 1, hide);
        transform.localPosition = new Vector3(0, -4.52f, -2);
        if (transform.name == "herostory(Clone)")
        {
            transform.localPosition = new Vector3(0, -4.52f, -5);
        }
    }
    float hide;
    // Update is called once per frame
    void Update () {

        if (hide < 1f)
        {
            hide += 0.01f;
            transform.GetComponent<Renderer>().material.color = new Color(1, 1, 1, hide);
        }
    }
}
