using UnityEngine;

public class story_monster : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Any spawned child doubles the holder's scale.
        if (transform.childCount > 0)
        {
            transform.localScale = new Vector2(2f, 2f);
        }
       
	}
}
