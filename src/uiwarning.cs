using UnityEngine;

/// <summary>
/// Warning banner that pulses between grey and white, fades out from 3 seconds, then spawns
/// the vs banner.
/// </summary>
public class uiwarning : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	
	public float gametime;
	bool pm = true;
	public float rgb = 1;
	public float a = 1;
	
	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		spriteRenderer.color = new Color (rgb ,rgb ,rgb ,a );
	}
	
	void Update () {
		gametime += Time.deltaTime;
		if (pm) {
			rgb -= 0.025f;
		} else {
			rgb += 0.025f;
		}
		
		// Colour bounces between 0.4 and 1 at 0.025 per frame, about 24 frames each way.
		if (rgb <= 0.4f) {
			pm = false;
		}
		
		if (rgb >= 1) {
			pm = true;
		}
		
		if (gametime > 3) {
			a  -= 0.03f;
		}
		
		// Alpha falls 0.03 per frame from 3 seconds on, gone by about 3.6 seconds at 60 fps; at a
		// lower frame rate it takes longer but still reaches zero.
		if (a <= 0) {
			GameObject _vs = Resources.Load ("Prefabs/UI/vs") as GameObject;
			Instantiate(_vs,new Vector3(0,4.9f,-4), Quaternion.identity);
			Destroy (this.gameObject);
		}
		
		spriteRenderer.color = new Color (rgb ,rgb ,rgb ,a );
	}
}
