/*
 * Closes the pause menu on release by setting Time.timeScale to 1 and moving the "Option" object
 * to z 3. Its collider is 1 by 1 only while that object is at z -3. It is set to zero size every
 * frame while the object is at z 3.
 */
using UnityEngine;

public class optioncancle : MonoBehaviour {
	
	private BoxCollider2D boxcollider;
	public GameObject Option;
	public float z;
	public float oldz;

	void Start () {
		boxcollider = gameObject.GetComponent<BoxCollider2D>();
		Option = GameObject.FindWithTag ("Option");
		
		z = Option.transform.localPosition.z;
		
		if (z == 3) {
			boxcollider.size = new Vector2(0,0);
		}
		
		else if (z == -3) {
			boxcollider.size = new Vector2(1f,1f);
		}
	}
	
	void Update () {
		z = Option.transform.localPosition.z;
		
		if (z == 3) {
			boxcollider.size = new Vector2(0,0);
		}
		
		else if (z == -3) {
			boxcollider.size = new Vector2(1f,1f);
		}

	oldz = z;
	}

	public void OnMouseUp() {
			Time.timeScale = 1;
			Option.transform.localPosition = new Vector3 (0, 0, 3);
	}





}
