/*
 * Shows a stack counter for its parent. Each frame it reads stackn from the parent's monster
 * component, shows stack_1 to stack_5 for counts 1 to 5, and shows no sprite for 0.
 */
using UnityEngine;

public class bossstack : MonoBehaviour {


	private SpriteRenderer spriteRenderer;
	public Sprite stack_1;
	public Sprite stack_2;
	public Sprite stack_3;
	public Sprite stack_4;
	public Sprite stack_5;

	public GameObject _monster;

	public int stacknum;


	// Use this for initialization
	void Start () {
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {

		// This needs a parent that has a monster component. Counts outside 0 to 5 leave the last
		// sprite in place.
		stacknum = transform.parent.gameObject.GetComponent<monster>().stackn;

		if(stacknum==0){
			spriteRenderer.sprite =null;
		}else if(stacknum==1){
			spriteRenderer.sprite = stack_1;
		}else if(stacknum==2){
			spriteRenderer.sprite = stack_2;
		}else if(stacknum==3){
			spriteRenderer.sprite = stack_3;
		}else if(stacknum==4){
			spriteRenderer.sprite = stack_4;
		}else if(stacknum==5){
			spriteRenderer.sprite = stack_5;
		}

	}
}
