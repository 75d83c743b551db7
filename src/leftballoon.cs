using UnityEngine;

/// <summary>
/// Grows the slime's speech balloon while the slime animates and shrinks it once it stops.
/// </summary>
public class leftballoon : MonoBehaviour {

	public Animator _animslime;

	private float leftballoonscale;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(_animslime.GetBool("slimeanibool")) // 슬라임이 애니 실행 상태일 때 
		{
			if(transform.localScale.x < 1)
			{
				// Moves up and right as it grows, 20 frames of 0.05 each to reach scale 1.
				transform.Translate(0.125f, 0.125f, 0f);
				leftballoonscale += 0.05f;
				transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
			} // 슬라임 입장에서 오른쪽 위 ↗
		}
		else if (transform.localScale.x > 0.1f)
		{
			// Moves back 2.5 per unit of scale lost, as growing moved out, and stops at scale 0, so
			// a balloon shrunk half grown still returns to where it started.
			float shrink = leftballoonscale < 0.2f ? leftballoonscale : 0.2f;
			transform.Translate(-2.5f * shrink, -2.5f * shrink, 0f);
			leftballoonscale -= shrink;
			transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
		}
	}
}
