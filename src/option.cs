/*
 * Drives one pause-menu button, chosen by the object's own name. The menu is open when the
 * "Option"-tagged object is at local z -3 and closed at z 3. When closed, the collider is shrunk
 * to zero so the button cannot be clicked; when open, it is resized to the hit area. Each frame
 * the sound buttons show sprites matching the "bs" and "es" flags. A press shows a pressed sprite
 * or flips a flag, and a release restores time and either closes the menu or loads a scene.
 */
using UnityEngine;

public class option : MonoBehaviour {

	private BoxCollider2D boxcollider;
	private SpriteRenderer spriteRenderer;
	public Sprite continue_0;
	public Sprite stage_0;
	public Sprite home_0;
	public Sprite developer_0;
	public Sprite continue_1;
	public Sprite stage_1;
	public Sprite home_1;
	public Sprite developer_1;
	public Sprite effectsound_0;
	public Sprite effectsound_1;
	public Sprite backgroundsound_0;
	public Sprite backgroundsound_1;
	public GameObject Option;
	int esonoff;
	int bsonoff;
	public float z;
	public float oldz;

	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		boxcollider = gameObject.GetComponent<BoxCollider2D>();
		Option = GameObject.FindWithTag ("Option");

		// z values other than 3 and -3 leave the collider size as it is.
		z = Option.transform.localPosition.z;

		if (z == 3) {
			boxcollider.size = new Vector2(0,0);
		}
		
		else if (z == -3) {
			
			if (transform.name == "0_continue") {
				boxcollider.size = new Vector2(2.53f,0.8f);
			}
			
			else if (transform.name == "1_stage") {
				boxcollider.size = new Vector2(2.53f,0.8f);
			}
			
			else if (transform.name == "2_home") {
				// "3_developer" is not listed, so its collider keeps the prefab size whether the
				// menu is open or closed.
				boxcollider.size = new Vector2(2.53f,0.8f);
			}
			
			else if (transform.name == "4_backgroundsound") {
				boxcollider.size = new Vector2(0.79f,0.78f);
			}
			
			else if (transform.name == "5_effectsound") {
				boxcollider.size = new Vector2(0.79f,0.78f);
			}
		}
	}

	void Update () {
		z = Option.transform.localPosition.z;

		// Sizes are applied only when z differs from last frame's value; oldz starts at 0, so the
		// first Update applies them again for z 3 or -3.
		if (z != oldz) {
			if (z == 3) {
				boxcollider.size = new Vector2(0,0);
			}
			
			else if (z == -3) {
				
				if (transform.name == "0_continue") {
					boxcollider.size = new Vector2(2.53f,0.8f);
				}
				
				else if (transform.name == "1_stage") {
					boxcollider.size = new Vector2(2.53f,0.8f);
				}
				
				else if (transform.name == "2_home") {
					boxcollider.size = new Vector2(2.53f,0.8f);
				}
				
				else if (transform.name == "4_backgroundsound") {
					boxcollider.size = new Vector2(0.79f,0.78f);
				}
				
				else if (transform.name == "5_effectsound") {
					boxcollider.size = new Vector2(0.79f,0.78f);
				}
			}
		}
		oldz = z;

		// The flags are read again every frame, so a toggle made in OnMouseDown shows on the next
		// frame; a missing key reads as 0.
		esonoff = PlayerPrefs.GetInt ("es");
		bsonoff = PlayerPrefs.GetInt ("bs");


		if (transform.name == "4_backgroundsound") {
			if (bsonoff == 0) {
				spriteRenderer.sprite = backgroundsound_0;
			}
			else{
				spriteRenderer.sprite = backgroundsound_1;
			}
		}

		if (transform.name == "5_effectsound") {
			if (esonoff == 0) {
				spriteRenderer.sprite = effectsound_0;
			}
			else{
				spriteRenderer.sprite = effectsound_1;
			}
		}
	}



	public void OnMouseDown() {

		if (transform.name == "0_continue") {
			spriteRenderer.sprite = continue_1;
		} 

		else if (transform.name == "1_stage") {
			spriteRenderer.sprite = stage_1;
		} 

		else if (transform.name == "2_home") {
			spriteRenderer.sprite = home_1;
		} 

		else if (transform.name == "3_developer") {
			spriteRenderer.sprite = developer_1;
		}

		else if (transform.name == "4_backgroundsound") {
			// The toggle uses the value read in the last Update: 0 becomes 1, and any other value
			// becomes 0.
			if (bsonoff == 0) {
				PlayerPrefs.SetInt ("bs", 1);
			}
			else{
				PlayerPrefs.SetInt ("bs", 0);
			}
		}

		else if (transform.name == "5_effectsound") {
			if (esonoff == 0) {
				PlayerPrefs.SetInt ("es", 1);
			}
			else{
				PlayerPrefs.SetInt ("es", 0);
			}
		}
	}



	public void OnMouseUp() {

		if (transform.name == "0_continue") {

			spriteRenderer.sprite = continue_0;
			
			// Time.timeScale is set back to 1 before the menu closes or a scene loads, because
			// optionbutton sets it to 0 when opening the menu.
			Time.timeScale = 1;

			Option.transform.localPosition = new Vector3 (0, 0, 3);
		} 

		else if (transform.name == "1_stage") {
			spriteRenderer.sprite = stage_0;

			Time.timeScale = 1;

			Application.LoadLevel ("3_stage");
		} 

		else if (transform.name == "2_home") {
			spriteRenderer.sprite = home_0;

			Time.timeScale = 1;

			Application.LoadLevel ("1_main");
		} 

		else if (transform.name == "3_developer") {
			// The developer button only restores its sprite; its release does nothing else.
			spriteRenderer.sprite = developer_0;
		}
	}




}
