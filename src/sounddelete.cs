using UnityEngine;

/// <summary>
/// Removes a one-shot sound object after 3 seconds.
/// </summary>
public class sounddelete : MonoBehaviour {

    //사운드 관련
    private float gametime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        gametime += Time.deltaTime;
	    if(gametime > 3f)       //사운드 객체 소멸
        {
            Object.Destroy(this.gameObject);
        }
	}
}
