/*
 * Places, redraws and acts on the two result-screen buttons. The same script sits on both, and
 * each copy knows which button it is by its GameObject name. Start reads the saved layout; a press
 * shows the pressed sprite, and a release restores the idle sprite and loads a scene.
 */
using UnityEngine;

public class resultbutton : MonoBehaviour {
	private SpriteRenderer spriteRenderer;

	public Sprite stagebutton1;
	public Sprite stagebutton2;

	public Sprite replaybutton1;
	public Sprite replaybutton2;

	private int buttonpos;
	// Use this for initialization
	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
	
		buttonpos = PlayerPrefs.GetInt ("resultbutton");

		// Layout 0 puts the buttons side by side at x = -1.4 and 1.4. A missing key reads as 0, so
		// this is the default.
		if (buttonpos == 0) {
			if(transform.name == "0_stagebutton")
			{
				transform.localPosition = new Vector2(-1.4f,-5f);
				spriteRenderer.sprite = stagebutton1;
			}
			else if(transform.name == "1_replaybutton")
			{
				transform.localPosition = new Vector2(1.4f,-5f);
				spriteRenderer.sprite = replaybutton1;
			}
		}

		else if (buttonpos == 1) {
			// Layout 1 centres the stage button and moves the replay button down to y = -10.
			if(transform.name == "0_stagebutton")
			{
				transform.localPosition = new Vector2(0f,-5f);
				spriteRenderer.sprite = stagebutton1;
			}
			else if(transform.name == "1_replaybutton")
			{
				transform.localPosition = new Vector2(0f,-10f);
				spriteRenderer.sprite = replaybutton1;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The press only swaps the sprite; the scene change waits for the release.
	/// </summary>
	public void OnMouseDown()
	{
		if(transform.name == "0_stagebutton")
		{
			spriteRenderer.sprite = stagebutton2;
		}
		else if(transform.name == "1_replaybutton")
		{
			spriteRenderer.sprite = replaybutton2;
		}
	}

	public void OnMouseUp()
	{
		if(transform.name == "0_stagebutton")
		{
			spriteRenderer.sprite = stagebutton1;
			Application.LoadLevel("3_stage");
		}
		else if(transform.name == "1_replaybutton")
		{
			spriteRenderer.sprite = replaybutton1;
			Application.LoadLevel("6_ingame");
		}
	}
}
