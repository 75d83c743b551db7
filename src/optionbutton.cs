/*
 * On click, opens the pause menu by stopping time and moving the "Option" object to z -3, or
 * closes it by restoring time and moving it back to z 3. Clicks count only when the "balloon"
 * object has exactly two children and the "money" object is at z 3.
 */
using UnityEngine;

public class optionbutton : MonoBehaviour {


	public GameObject option;
	public GameObject _money;
	public GameObject _balloon;

	void Start () {
		option = GameObject.FindWithTag ("Option");
		_money = GameObject.FindWithTag ("money");
		_balloon = GameObject.FindWithTag ("balloon");
	}





	void Update () {


	}



	
	public void OnMouseDown (){
		if (_balloon.transform.childCount == 2) {
			
			if (_money.transform.localPosition.z == 3) {
				// A timeScale other than exactly 1 or 0 matches neither branch, so the click does
				// nothing.
				if (Time.timeScale == 1) {
					Time.timeScale = 0;
					option.transform.localPosition = new Vector3 (0, 0, -3);
				}
				
				else if (Time.timeScale == 0) {
					Time.timeScale = 1;
					option.transform.localPosition = new Vector3 (0, 0, 3);
				}
			}
		}
	}


}
