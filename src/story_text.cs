/*
 * Runs the intro story as six click-advanced pages, typed out one character at a time. Start loads
 * page 1 and the save slot's chosen monster. Update, keyed on textnum, grows the visible text from
 * textc; once a page is complete it spawns the storyskip prompt and sets the collider's isTrigger
 * so OnMouseDown will accept a click. Each click destroys the prompt, loads the next page's
 * characters and clears isTrigger. Page 4 picks monster-specific text and spawns the egg, and the
 * click after page 6 saves flags and loads 6_ingame.
 */
using UnityEngine;

public class story_text : MonoBehaviour {
    TextMesh textmesh;
    BoxCollider2D boxcollider;

    /// <summary>
    /// Found again by tag every frame so OnMouseDown can destroy the current skip prompt.
    /// </summary>
    GameObject _skip;

    /// <summary>
    /// Seconds since the last typed character, summed from frame deltas.
    /// </summary>
    float gametime;
    /// <summary>
    /// Index of the last shown character. When it equals a page's size, typing is done; one past
    /// that means the prompt is already spawned.
    /// </summary>
    int n=0;
    int datan;
    /// <summary>
    /// Chosen monster index for this slot (0 slime, 1 bat, 2 ghost), used to pick the page 4 and 5
    /// text.
    /// </summary>
    int monster;

    /// <summary>
    /// Characters of the page being typed; OnMouseDown swaps them when the page changes.
    /// </summary>
    public char[] textc;

    int texts1size;
    int texts2size;
    int texts3size;

    int textslime1size;
    int textbat1size;
    int textghost1size;

    int textslime2size;
    int textbat2size;
    int textghost2size;

    int texts4size;

    /// <summary>
    /// Lengths of the monster-specific strings for pages 4 and 5, set in OnMouseDown; both stay 0
    /// until then.
    /// </summary>
    int textmonster1;
    int textmonster2;

    string texts = string.Empty;
    string texts1 = "\n ...Somewhere in the deep\n damp caves Mountains\n What voice began to be heard\n in there that human\n foot does not reach.";
    string texts2 = " ??? \n\n ... ill ... Kill \n\n... Make destroyed...    ";
    string texts3 = "\n\n Eggs of monsters began\n to hatch and to tune\n to voice you do not know.";

    string textslime1 = "\n\n\n Cub Slime was born!";
    string textbat1 = "\n\n\n Baby bat was born!";
    string textghost1 = "\n\n\n Tiny Ghost was born!";

    string textslime2 = "\n\n\n Cub slime ... (fluffy)";
    string textbat2 = "\n\n\n Baby Bat: ... (flapping flapping)";
    string textghost2 = "\n\n\n Tiny Ghost: ... (horororo)";

    string texts4 = " ??? \n\n Little little Monsters...\n survive and grow\n make destroy the human kingdom!";

    /// <summary>
    /// Page number from 1 to 6; both Update and OnMouseDown branch on it.
    /// </summary>
    public int textnum = 1;
    
    // Use this for initialization
    void Start () {
            textmesh = this.gameObject.GetComponent<TextMesh>();
            boxcollider = this.gameObject.GetComponent<BoxCollider2D>();

            datan = PlayerPrefs.GetInt("datanumber");

            monster = PlayerPrefs.GetInt("monster_" + datan.ToString());


        // Sizes come from each string's Length, which matches ToCharArray, so index n stays within
        // textc while n is below the size.
        textc = texts1.ToCharArray();
        texts1size = texts1.Length;
        texts2size = texts2.Length;
        texts3size = texts3.Length;

        textslime1size = textslime1.Length;
        textbat1size = textbat1.Length;
        textghost1size = textghost1.Length;

        textslime2size = textslime2.Length;
        textbat2size = textbat2.Length;
        textghost2size = textghost2.Length;

        texts4size = texts4.Length;
    }
    // Update is called once per frame
    void Update () {

        _skip = GameObject.FindWithTag("skip");

        gametime += Time.deltaTime;



        if (textnum == 1)
        {
            if (n < texts1size)
            {
                // Waits at least 0.05 seconds per character, so a 100-character page takes at
                // least five seconds.
                if (gametime > 0.05) /// 1
                {
                    texts = string.Empty;

                    // Rebuilds the text from character 0 through n on each tick, so with n at 2
                    // the mesh shows the first three characters.
                    for (int i = 0; n >= i; i++)
                    {
                                             
                                    texts += textc[i];
                                         
                                }
                    n++;
                    textmesh.text = texts;
                        // Reset after each character, so a slow frame never types two characters
                        // at once.
                        gametime = 0f;
                    }
            }
            else if (n == texts1size)
            {
                GameObject textbox = Resources.Load("Prefabs/UI/storyskip") as GameObject;
                Instantiate(textbox, new Vector3(2.45f, -5.3f, -3f), Quaternion.identity);
                // Marks the page as done so OnMouseDown accepts the next click.
                boxcollider.isTrigger = true;
                n++;
            }
        }
        else if (textnum == 2)
        {
            if (n < texts2size)
            {
                // Page 2 types at half the rate, one character per 0.1 seconds.
                if (gametime > 0.1) /// 2
                {
                    for (int i = 0; n >= i; i++)
                    {
                        texts += textc[i];
                    }
                    n++;
                    textmesh.text = texts;
                    texts = string.Empty;
                    gametime = 0f;
                }

            }
            else if (n == texts2size)
            {
                GameObject textbox = Resources.Load("Prefabs/UI/storyskip") as GameObject;
                Instantiate(textbox, new Vector3(2.45f, -5.3f, -3f), Quaternion.identity);
                boxcollider.isTrigger = true;
                n++;
            }
        }
        else if (textnum == 3)
        {
            if (n < texts3size)
            {
                if (gametime > 0.05) /// 1
                {
                    for (int i = 0; n >= i; i++)
                    {
                        texts += textc[i];
                    }
                    n++;
                    textmesh.text = texts;
                    texts = string.Empty;
                    gametime = 0f;
                }
            }
            else if (n == texts3size)
            {
                GameObject textbox = Resources.Load("Prefabs/UI/storyskip") as GameObject;
                Instantiate(textbox, new Vector3(2.45f, -5.3f, -3f), Quaternion.identity);
                boxcollider.isTrigger = true;
                n++;
            }
        }
        else if (textnum == 4)
        {
            // If the stored monster is not 0, 1 or 2, textmonster1 stays 0, so this page types
            // nothing and the prompt appears at once.
            if (n < textmonster1)
            {
                // The first character waits until gametime passes 9.05 seconds; setting it back to
                // 9 rather than 0 lets the rest type at the usual 0.05-second pace.
                if (gametime > 9.05)
                {
                    for (int i = 0; n >= i; i++)
                    {
                        texts += textc[i];
                    }
                    n++;
                    textmesh.text = texts;
                    texts = string.Empty;
                    gametime = 9f;
                }
            }
            else if (n == textmonster1)
            {
                GameObject textbox = Resources.Load("Prefabs/UI/storyskip") as GameObject;
                Instantiate(textbox, new Vector3(2.45f, -5.3f, -3f), Quaternion.identity);
                boxcollider.isTrigger = true;
                n++;
            }
        }
        else if (textnum == 5)
        {
            if (n < textmonster2)
            {
                if (gametime > 0.05)
                {
                    for (int i = 0; n >= i; i++)
                    {
                        texts += textc[i];
                    }
                    n++;
                    textmesh.text = texts;
                    texts = string.Empty;
                    gametime = 0f;
                }
            }
            else if (n == textmonster2)
            {
                GameObject textbox = Resources.Load("Prefabs/UI/storyskip") as GameObject;
                Instantiate(textbox, new Vector3(2.45f, -5.3f, -3f), Quaternion.identity);
                boxcollider.isTrigger = true;
                n++;
            }
        }
        else if (textnum == 6)
        {
            // Last page; its prompt leads to the click that leaves the scene.
            if (n < texts4size)
            {
                if (gametime > 0.05) /// 1
                {
                    for (int i = 0; n >= i; i++)
                    {
                        texts += textc[i];
                    }
                    n++;
                    textmesh.text = texts;
                    texts = string.Empty;
                    gametime = 0f;
                }
            }
            else if (n == texts4size)
            {
                GameObject textbox = Resources.Load("Prefabs/UI/storyskip") as GameObject;
                Instantiate(textbox, new Vector3(2.45f, -5.3f, -3f), Quaternion.identity);
                boxcollider.isTrigger = true;
                n++;
            }
        }
    }

    void OnMouseDown()
    {
        // isTrigger is true only after Update has finished the page, so clicks made while a page
        // is still typing are ignored.
        if (boxcollider.isTrigger == true)
        {
            // Removes the prompt found by the latest Update.
            Destroy(_skip);
            if (textnum == 1)
            {
                // Each transition sets the next page, restarts n at 0, empties texts, loads the
                // new characters and clears isTrigger until that page finishes.
                textnum = 2;
                // gametime is not reset on this transition, so the time spent waiting at the
                // prompt already exceeds the delay and the first character shows on the next
                // frame.
                n = 0;
                texts = string.Empty;
                textc = texts2.ToCharArray();
                boxcollider.isTrigger = false;
            }
            else if (textnum == 2)
            {
                textnum = 3;
                n = 0;
                texts = string.Empty;
                textc = texts3.ToCharArray();
                boxcollider.isTrigger = false;
            }
            else if (textnum == 3)
            {
                textnum = 4;
                texts = string.Empty;
                n = 0;
                // Reset so time spent on page 3 does not cut the 9 second egg delay.
                gametime = 0f;
                if (monster == 0)
                {
                    textc = textslime1.ToCharArray();
                    textmonster1 = textslime1size;
                }
                else if (monster == 1)
                {
                    textc = textbat1.ToCharArray();
                    textmonster1 = textbat1size;
                }
                else if (monster == 2)
                {
                    textc = textghost1.ToCharArray();
                    textmonster1 = textghost1size;
                }
                
                // The egg prefab is spawned as page 4 begins, during its nine-second wait before
                // any text appears.
                GameObject eggeffect = Resources.Load("Prefabs/UI/0_egg")as GameObject;
                Instantiate(eggeffect, new Vector3(0f,0f,0f), Quaternion.identity);
                this.boxcollider.isTrigger = false;
            }
            else if (textnum == 4)
            {
                textnum = 5;
                n = 0;
                texts = string.Empty;
                gametime = 0f;
                if (monster == 0)
                {
                    textc = textslime2.ToCharArray();
                    textmonster2 = textslime2size;
                }
                else if (monster == 1)
                {
                    textc = textbat2.ToCharArray();
                    textmonster2 = textbat2size;
                }
                else if (monster == 2)
                {
                    textc = textghost2.ToCharArray();
                    textmonster2 = textghost2size;
                }
                boxcollider.isTrigger = false;
            }
            else if (textnum == 5)
            {
                textnum = 6;
                n = 0;
                texts = string.Empty;
                textc = texts4.ToCharArray();
                boxcollider.isTrigger = false;
            }
            else if (textnum == 6)
            {
                // The values are written before LoadLevel, so they are already in PlayerPrefs when
                // 6_ingame starts.
                PlayerPrefs.SetInt("enermykill", 0);
                
                PlayerPrefs.SetInt("tutorial", 1);

                Application.LoadLevel("6_ingame");
            }
        }
    }
}
