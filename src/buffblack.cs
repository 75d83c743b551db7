/*
 * Each frame sets local z to 2.5 while "moneybuff" is 1 and to 3.5 otherwise, with x and y at
 * zero.
 */
using UnityEngine;

public class buffblack : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.GetInt("moneybuff") == 1)	{
			transform.localPosition = new Vector3(0,0,2.5f);
		}

		else	{
			transform.localPosition = new Vector3(0,0,3.5f);
		}
	}
}
