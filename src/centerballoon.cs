using UnityEngine;

/// <summary>
/// Grows the bat's speech balloon while the bat animates and shrinks it once it stops.
/// </summary>
public class centerballoon : MonoBehaviour {
	
	public Animator _animbat;

	private float leftballoonscale;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(_animbat.GetBool("batanibool"))
		{
			if(transform.localScale.x < 1)
			{
				// Each growing frame adds 0.05, so it takes 20 frames to reach scale 1, rising
				// 0.125 each frame.
				transform.Translate(0f, 0.125f, 0f);
				leftballoonscale += 0.05f;
				transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
			} // 박쥐 입장에서 위 ↑
		} // 박쥐가 애니 실행 상태일 때 
		
		else if (transform.localScale.x > 0.1f)
		{
			// Moves back 2.5 per unit of scale lost, as growing moved out, and stops at scale 0, so
			// a balloon shrunk half grown still returns to where it started.
			float shrink = leftballoonscale < 0.2f ? leftballoonscale : 0.2f;
			transform.Translate(0f, -2.5f * shrink, 0f);
			leftballoonscale -= shrink;
			transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
		}
	}
}
