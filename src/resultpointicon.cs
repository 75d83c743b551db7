/*
 * Sets this object's sprite to the point icon for the current slot's monster kind, read once in
 * Start.
 */
using UnityEngine;

public class resultpointicon : MonoBehaviour {
	private SpriteRenderer spriteRenderer;

	public Sprite slime;
	public Sprite bat;
	public Sprite ghost;
	
	private int datan;
	private int monster;

	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		monster = PlayerPrefs.GetInt ("monster_" + datan);

		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();

		// A kind outside 0 to 2 keeps the sprite set in the scene.
		if(monster == 0)
		{
			spriteRenderer.sprite = slime;
		}
		else if(monster == 1)
		{
			spriteRenderer.sprite = bat;
		}
		else if(monster == 2)
		{
			spriteRenderer.sprite = ghost;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
