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
			transform.Translate(0f, -0.5f, 0f);
			leftballoonscale -= 0.2f;
			// Shrinking by 0.2 from 1 would reach about -0.2 after the fifth step, so it is held
			// at 0 to avoid a flipped balloon.
			if (leftballoonscale < 0)
			{
				leftballoonscale = 0;
			}
			transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
		}
	}
}
