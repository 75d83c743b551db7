/*
 * Shows the fixed intro text and scrolls it upward 0.015 units every frame; while the PlayerPrefs
 * key b holds 1, it also fades the text out by 0.01 alpha per frame.
 */
using UnityEngine;

public class storytext : MonoBehaviour {
    string text = "Gaionia continent\n\nhumans and monsters coexist\n\nAlthough it is a weak\n\nman as the monster\n\nbut expand the force\n\nin the wisdom and technology.\n\nFinally human beings by violation\n\nof the area of the monster\n\nwas carried out\n\nwith the resources and mineral.\n\nGaionia continent of monsters\n\nbegan to feel the threat\n\nof survival in human.";
    TextMesh textmesh; 
    float texty;

    bool b;
    float a = 1f;

    void Start () {
        textmesh = this.gameObject.GetComponent<TextMesh>();
        textmesh.text = text;
        // Starts from the height set in the scene; x and z are then forced to 0 and -4 each frame.
        texty = this.transform.localPosition.y;
    }
	
	// Update is called once per frame
	void Update () {
        texty += 0.015f;
        this.transform.localPosition = new Vector3(0,texty,-4);

        if (PlayerPrefs.GetInt("b") == 1)
        {
            a -= 0.01f;
            textmesh.color = new Color(1, 1, 1, a);
        }

	}
}
