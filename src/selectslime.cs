/*
 * Slime counterpart of the selection toggle, always fully visible: each accepted click flips
 * slimeanibool, and switching it on clears the bat and ghost flags.
 */
using UnityEngine;

public class selectslime : MonoBehaviour {
   
    BoxCollider2D boxcollider;

    public Animator _animslime;
    public Animator _animbat;
    public Animator _animghost;
    
    int n = 0;

	// Use this for initialization
	void Start () {
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // isTrigger serves as the ready flag: it is false after a click, then n counts frames and
        // restores it on the 21st.
        if (boxcollider.isTrigger == false)
        {
            n++;
            if (n > 20) { boxcollider.isTrigger = true; n = 0; }
        }
      

    }

    public void OnMouseDown()
    {
        if (boxcollider.isTrigger == true)
        {
            boxcollider.isTrigger = false;

            // The else branch covers true, so every accepted click flips the slime state exactly
            // once.
            if (_animslime.GetBool("slimeanibool") == false)
            {
                _animslime.SetBool("slimeanibool", true);
                if (_animbat.GetBool("batanibool") == true) { _animbat.SetBool("batanibool", false); }
                if (_animghost.GetBool("ghostanibool") == true) { _animghost.SetBool("ghostanibool", false); }
            }
            else if (_animslime.GetBool("slimeanibool") == true)
            {
                _animslime.SetBool("slimeanibool", false);
            }
        }
    }
   
}
