/*
 * Handles the OK and X buttons of the stage-select popup, telling them apart by object name.
 */
using UnityEngine;

public class skillokx : MonoBehaviour {
	public GameObject dataselect;
	public GameObject stageselect;
	public GameObject skillballoon;
	public Sprite ok1;
	public Sprite ok2;
	SpriteRenderer spriteRenderer;
	// Use this for initialization
	void Start () 
	{
		dataselect = GameObject.FindWithTag ("dataselect");
		stageselect = GameObject.FindWithTag ("Stageselect");
		skillballoon = GameObject.FindWithTag ("skillballoon");
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// 0_ok shows its pressed sprite while it is held down.
	/// </summary>
	void OnMouseDown()
	{
		if (transform.name == "0_ok")
		{
			spriteRenderer.sprite = ok2;
		}
	}
	void OnMouseUp()
	{
		if (transform.name == "0_ok") {
			spriteRenderer.sprite = ok1;
			// Resets enermykill to 0 before loading the in-game scene.
			PlayerPrefs.SetInt ("enermykill", 0);
			Application.LoadLevel ("6_ingame");
		} 
		else if (transform.name == "1_x") {
			// 1_x closes the popup by destroying the stage-select and skill balloon objects that
			// Start found by tag.
			Destroy(stageselect);
			Destroy(skillballoon);
		}
	}
}
