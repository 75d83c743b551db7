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
            // Shrinks four times faster than it grows (0.2 against 0.05 per frame), and moves back
            // 2.5 per unit of scale lost, as growing moved out, and stops at scale 0, so it closes
            // in a few frames where it started, even when deselected half grown.
            if (transform.localScale.x > 0.1f)
            {
                float shrink = leftballoonscale < 0.2f ? leftballoonscale : 0.2f;
                transform.Translate(2.5f * shrink, -2.5f * shrink, 0f);
                leftballoonscale -= shrink;
                transform.localScale = new Vector3(leftballoonscale, leftballoonscale, 1f);
            }            
        }

	}
}
