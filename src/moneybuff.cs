/*
 * On click, opens the ad prompt by moving it to z -3 and pausing time, but only when the balloon
 * has exactly two children and the option panel is at z 3.
 */
using UnityEngine;

public class moneybuff : MonoBehaviour {

    public GameObject _money;
    public GameObject Option;
    public GameObject _balloon;

    // Use this for initialization
    void Start () {
        _money = GameObject.FindWithTag("money");
        Option = GameObject.FindWithTag("Option");
        _balloon = GameObject.FindWithTag("balloon");
    }
    
    // Update is called once per frame
    void Update () {
	
	}

    void OnMouseDown()
    {
        if (_balloon.transform.childCount == 2)
        {
            if (Option.transform.localPosition.z == 3)
            {
                _money.transform.localPosition = new Vector3(0, 0, -3);
                Time.timeScale = 0f; //시간을 정지
            }
        }
    }
}
