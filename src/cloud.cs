/*
 * Gives each spawned cloud a random size and opacity, then slides it left every frame at a fixed
 * height until it passes x = -6 and is destroyed.
 */
using UnityEngine;

public class cloud : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	float randomxs;
	float randomys;
	float startx;
	float starty;
	float x;
	public float a;
	public float speed;
	// Use this for initialization
	void Start ()
	{
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();		

		if (Application.loadedLevelName == "1_main") {
			// Integer Random.Range excludes its maximum, so here the x scale falls in 0.400 to
			// 0.599, and in 0.200 to 0.399 on the stage scene.
			randomxs = Random.Range (400, 600) * 0.001f;
			randomys = Random.Range (200, 450) * 0.001f;}
		else if (Application.loadedLevelName == "3_stage") {
			randomxs = Random.Range (200, 400) * 0.001f;
			randomys = Random.Range (150, 250) * 0.001f;}
		// Speed is per frame, not per second: 0.005 to 0.00699 units each Update.
		speed = Random.Range (500, 700) * 0.00001f;
		// Alpha of 0.3 to 0.6, applied through the sprite color.
		a = Random.Range (3, 7) * 0.1f;

		transform.localScale = new Vector3(randomxs,randomys,1);
		spriteRenderer.color = new Color(1,1,1,a);
		startx = transform.localPosition.x;
		starty = transform.localPosition.y;
		x = startx;
	}

	// Update is called once per frame
	void Update ()
	{
		x -= speed;
		transform.localPosition = new Vector3 (x, starty, -1f);

		if (x <-6)
			Destroy (gameObject);
	}
}
