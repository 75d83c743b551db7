/*
 * Shows up to three key icons for the current save slot's key count. Each frame, an object named
 * key_0, key_1 or key_2 shows the key sprite when the count exceeds its index and clears it
 * otherwise.
 */
using UnityEngine;

public class uismallkey : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    public Sprite _key;

    public int keynum;

    private int datan;
    // Use this for initialization
    void Start ()
    {
        datan = PlayerPrefs.GetInt("datanumber");
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The count is read every frame, so icons follow changes made elsewhere without a refresh
        // call.
        keynum = PlayerPrefs.GetInt("keynumber_" + datan);

        if(transform.name =="key_0")
        {
            // Example: keynum 2 fills key_0 and key_1 and clears key_2; keynum 0 or less clears
            // all three.
            if(keynum > 0)
            {
                spriteRenderer.sprite = _key;
            }
            else
            {
                spriteRenderer.sprite = null;
            }
        }
        else if (transform.name == "key_1")
        {
            if (keynum > 1)
            {
                spriteRenderer.sprite = _key;
            }
            else
            {
                spriteRenderer.sprite = null;
            }
        }
        else if (transform.name == "key_2")
        {
            if (keynum > 2)
            {
                spriteRenderer.sprite = _key;
            }
            else
            {
                spriteRenderer.sprite = null;
            }
        }
    }
}
