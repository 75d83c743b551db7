/*
 * Fades a sprite in by 0.015 alpha per frame; a clone named die(Clone) then tilts and slides down
 * as rota falls to -0.25, and loads 8_result once alpha passes 3.
 */
using UnityEngine;

public class uiyoudie : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	public float a;

	public float rota;
	public float acc = 0.002f;
	public float speed = 0.001f;

	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
	}
	
	void Update () {

		a += 0.015f;
		spriteRenderer.color = new Color (1f, 1f, 1f, a);
		
		if (transform.name == "die(Clone)") {
			if (a > 1.3f && rota > -0.25f) {
				speed += acc;
				
				rota -= speed;
				transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, rota * 40f));
				transform.localPosition = new Vector3 (1.3f, 0.3f + rota, -5.5f);
			}
			if (a > 3f) 
			{
				Application.LoadLevel ("8_result");
			}
		}
	}
}
