/*
 * Tutorial button: on release, a button named tu1 to tu6 jumps to that page by writing
 * "tutorialnum". Any other button advances one page, and on page 6 it writes 0 to "tutorial",
 * destroys the object tagged tutorial and sets Time.timeScale back to 1.
 */
using UnityEngine;

public class uitutorialnum : MonoBehaviour {
	
	public GameObject _tutorial;
	int number;
	
	void Start () {
		_tutorial = GameObject.FindWithTag ("tutorial");
	}
	
	void Update () {
	
		// Refreshed each frame, so a click reads the page as of the last Update.
		number = PlayerPrefs.GetInt ("tutorialnum");
	}
	
	void OnMouseUp(){
		
		if (transform.name == "tu1") {
			PlayerPrefs.SetInt("tutorialnum", 1);
		}else if (transform.name == "tu2") {
			PlayerPrefs.SetInt("tutorialnum", 2);
		}else if (transform.name == "tu3") {
			PlayerPrefs.SetInt("tutorialnum", 3);
		}else if (transform.name == "tu4") {
			PlayerPrefs.SetInt("tutorialnum", 4);
		}else if (transform.name == "tu5") {
			PlayerPrefs.SetInt("tutorialnum", 5);
		}else if (transform.name == "tu6") {
			PlayerPrefs.SetInt("tutorialnum", 6);
		}else if (number == 1) {
			PlayerPrefs.SetInt("tutorialnum", 2);
		}else if (number == 2) {
			PlayerPrefs.SetInt("tutorialnum", 3);
		}else if (number == 3) {
			PlayerPrefs.SetInt("tutorialnum", 4);
		}else if (number == 4) {
			PlayerPrefs.SetInt("tutorialnum", 5);
		}else if (number == 5) {
			PlayerPrefs.SetInt("tutorialnum", 6);
		}else if (number == 6) {
			PlayerPrefs.SetInt("tutorial", 0);
			
			Destroy (_tutorial);
			Time.timeScale = 1;
		}
	}
}
