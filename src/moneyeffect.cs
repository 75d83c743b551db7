/*
 * Shows an animated effect while the moneybuff flag is set. Start scales the object by the save
 * slot's evolution stage, and Update polls the flag every frame, toggling the animator's moneybool
 * parameter and moving the object between z -1 and z 3.
 */
using UnityEngine;

public class moneyeffect : MonoBehaviour {

    public Animator _moneyeffect; //Animator 컴포넌트

    private int datan;
    private int evolution;
    // Use this for initialization
    void Start () {
        datan = PlayerPrefs.GetInt("datanumber");

        evolution = PlayerPrefs.GetInt("evolution_" + datan);

        // Scale runs from 0.9 at stage 0, up 0.1 per stage, to 1.9 at stage 10; other values keep
        // the existing scale.
        if (evolution == 0)
        {
            transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }
        if (evolution == 1)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
        if (evolution == 2)
        {
            transform.localScale = new Vector3(1.1f, 1.1f, 1);
        }
        if (evolution == 3)
        {
            transform.localScale = new Vector3(1.2f, 1.2f, 1);
        }
        if (evolution == 4)
        {
            transform.localScale = new Vector3(1.3f, 1.3f, 1);
        }
        if (evolution == 5)
        {
            transform.localScale = new Vector3(1.4f, 1.4f, 1);
        }
        if (evolution == 6)
        {
            transform.localScale = new Vector3(1.5f, 1.5f, 1);
        }
        if (evolution == 7)
        {
            transform.localScale = new Vector3(1.6f, 1.6f, 1);
        }
        if (evolution == 8)
        {
            transform.localScale = new Vector3(1.7f, 1.7f, 1);
        }
        if (evolution == 9)
        {
            transform.localScale = new Vector3(1.8f, 1.8f, 1);
        }
        if (evolution == 10)
        {
            transform.localScale = new Vector3(1.9f, 1.9f, 1);
        }
    }
    
    // Update is called once per frame
    void Update () {
        // A missing key reads as 0, so the effect stays at z 3 with moneybool off until a finished
        // ad sets the flag.
        if (PlayerPrefs.GetInt("moneybuff") == 1)
        {
            _moneyeffect.SetBool("moneybool", true);
            transform.localPosition = new Vector3(0, 0, -1);
        }
        else
        {
            _moneyeffect.SetBool("moneybool", false);
            transform.localPosition = new Vector3(0, 0, 3);
        }
    }
}
