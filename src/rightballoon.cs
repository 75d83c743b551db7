using UnityEngine;

/// <summary>
/// Grows the balloon while the ghost is selected and shrinks it when not; growth stops once scale x
/// reaches 1, shrinking stops at 0.1.
/// </summary>
public class rightballoon : MonoBehaviour {

    public Animator _animghost;
    private float leftballoonscale;
    // Use this for initialization
    void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (_animghost.GetBool("ghostanibool") == true)
        {
            if (transform.localScale.x < 1f)
            {
                transform.Translate(-0.125f, 0.125f, 0f);
                leftballoonscale += 0.05f;
                transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
            }
        }
        else
        {
            // Shrinks four times faster than it grows (0.2 against 0.05 per frame), and moves
            // further per step, so it closes in a few frames.
            if (transform.localScale.x > 0.1f)
            {
                transform.Translate(0.5f, -0.5f, 0f);
                leftballoonscale -= 0.2f;
                // Clamped at zero so a negative scale never flips the sprite.
                if (leftballoonscale < 0f) { leftballoonscale = 0f; }
                transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
            }            
        }

	}
}
