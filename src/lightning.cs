/*
 * Sizes an effect object and sets its damage from the active save slot. Start reads the slot
 * index, then that slot's evolution, sp and dex values from PlayerPrefs, derives Dmg from them and
 * picks a uniform scale by evolution stage.
 */
using UnityEngine;

public class lightning : MonoBehaviour {

    BoxCollider2D boxcollider;

    private int datan;
    private int evolution;
    public int Dmg = 0;
    private int Sp;
    private int Dex;

    // Use this for initialization
    void Start () {
        boxcollider = gameObject.GetComponent<BoxCollider2D>();

        // Every later key is suffixed with this slot index, so slot 2 reads keys such as "sp_2".
        datan = PlayerPrefs.GetInt("datanumber");

        evolution = PlayerPrefs.GetInt("evolution_" + datan);

        Sp = PlayerPrefs.GetInt("sp_" + datan);
        Dex = PlayerPrefs.GetInt("dex_" + datan);
        // Worked example: Sp 3 and Dex 4 give 15 + 8 = 23; missing keys read as 0, giving Dmg 0.
        Dmg = Sp * 5 + Dex * 2;
        // Scale grows 0.1 per stage, from 0.6 at stage 0 to 1.6 at stage 10; any other value
        // leaves the current scale untouched.
        if (evolution == 0)
        {
            transform.localScale = new Vector3(0.6f, 0.6f, 1);
        }
        if (evolution == 1)
        {
            transform.localScale = new Vector3(0.7f, 0.7f, 1);
        }
        if (evolution == 2)
        {
            transform.localScale = new Vector3(0.8f, 0.8f, 1);
        }
        if (evolution == 3)
        {
            transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }
        if (evolution == 4)
        {
            transform.localScale = new Vector3(1f, 1f, 1);
        }
        if (evolution == 5)
        {
            transform.localScale = new Vector3(1.1f, 1.1f, 1);
        }
        if (evolution == 6)
        {
            transform.localScale = new Vector3(1.2f, 1.2f, 1);
        }
        if (evolution == 7)
        {
            transform.localScale = new Vector3(1.3f, 1.3f, 1);
        }
        if (evolution == 8)
        {
            transform.localScale = new Vector3(1.4f, 1.4f, 1);
        }
        if (evolution == 9)
        {
            transform.localScale = new Vector3(1.5f, 1.5f, 1);
        }
        if (evolution == 10)
        {
            transform.localScale = new Vector3(1.6f, 1.6f, 1);
        }
    }
    
    // Update is called once per frame
    void Update () {
    
	}

    void delete()
    {
        Destroy(gameObject); //삭제
    }

    

}
