/*
 * Shows a skill-reward popup after a stage and records the reward in the current save slot's
 * PlayerPrefs. In Start, an object named 1_skill grants one skill from the pair tied to the stage:
 * the first skill if it is not yet owned, otherwise the second. It swaps its sprite to that skill
 * and stores the skill number under skilltext for the description text. Every instance fades
 * itself in and out over a few seconds. After 4 seconds, the popup's root object, named
 * skillget(Clone), either spawns a second popup so the other skill of the pair can be granted or
 * loads the evolution or result scene.
 */
using UnityEngine;

public class uiskillget : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;

    /// <summary>
    /// Whatever is assigned in the Inspector is replaced in Start by the object tagged balloon,
    /// which becomes the parent of any popup spawned in Update.
    /// </summary>
    public GameObject _balloon;
    /// <summary>
    /// Each sprite below is shown for one skill; the grant branches in Start pick the one matching
    /// the skill they store.
    /// </summary>
    public Sprite _regeneration;
    public Sprite _fire;
    public Sprite _scar;
    public Sprite _tornado;
    public Sprite _poison;
    public Sprite _armbuff;
    public Sprite _smash;
    public Sprite _dmgbuff;
    public Sprite _spbuff;
    public Sprite _blizzard;
    public Sprite _expbuff;
    public Sprite _allbuff;
    public Sprite _tripleattack;
    public Sprite _stun;
    public Sprite _lightning;
    public Sprite _earthquake;
    public Sprite _heal;
    public Sprite _revival;
    public Sprite _avoid;
    public Sprite _stack;

    /// <summary>
    /// Alpha of the sprite, from 0 to about 1, changed in fixed steps each frame by Update.
    /// </summary>
    private float a;
    /// <summary>
    /// Seconds since this instance started updating; drives the fade phases and the 4 second
    /// hand-off.
    /// </summary>
    private float gametime;

    /// <summary>
    /// Save slot index read from datanumber; it is appended to every per-slot PlayerPrefs key, so
    /// all reads and writes here touch only that slot.
    /// </summary>
    private int datan;
    private int stage;
    /// <summary>
    /// Compared with stage in Update: when stage equals evolution + 1 the evolution scene loads
    /// instead of the result scene.
    /// </summary>
    private int evolution;
    /// <summary>
    /// Ownership flags for skills 5 to 24 as read from PlayerPrefs; the code treats 0 as not owned
    /// and writes 1 when it grants a skill.
    /// </summary>
    private int regenerationbool;
    private int fireballbool;
    private int scarbool;
    private int tornadobool;
    private int poisonbool;
    private int armbuffbool;
    private int smashbool;
    private int dmgbuffbool;
    private int spbuffbool;
    private int blizzardbool;
    private int expbuffbool;
    private int allbuffbool;
    private int tripleattackbool;
    private int stunbool;
    private int lightningbool;
    private int earthquakebool;
    private int healbool;
    private int revivalbool;
    private int avoidbool;
    private int stackbool;

    /// <summary>
    /// Prefab reloaded from Resources in Start and instantiated in Update to show a second popup.
    /// </summary>
    public GameObject skillget;
    /// <summary>
    /// Rolled in Start; only the value 2 lets Update check for and spawn a second popup.
    /// </summary>
    public int hidenskill;
    // Use this for initialization
    void Start()
    {
        // Start and Update both use this renderer, so the object needs a SpriteRenderer component.
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        datan = PlayerPrefs.GetInt("datanumber");
        // The stage and evolution values are stored per save slot, e.g. stage_0 and evolution_0
        // for slot 0.
        stage = PlayerPrefs.GetInt("stage_" + datan);
        evolution = PlayerPrefs.GetInt("evolution_" + datan);
        _balloon = GameObject.FindWithTag("balloon");
        a = 0;
        // The integer overload of Random.Range excludes the upper bound, so this yields 1 or 2
        // with equal chance.
        hidenskill = UnityEngine.Random.Range(1, 3);
        // Each key starts with the same number that the grant branches write to skilltext, e.g.
        // 6_fireball goes with skill 6; missing keys read as 0.
        regenerationbool = PlayerPrefs.GetInt("5_regeneration" + datan);
        fireballbool = PlayerPrefs.GetInt("6_fireball" + datan);
        scarbool = PlayerPrefs.GetInt("7_scar" + datan);
        tornadobool = PlayerPrefs.GetInt("8_tornado" + datan);
        poisonbool = PlayerPrefs.GetInt("9_poison" + datan);
        armbuffbool = PlayerPrefs.GetInt("10_armbuff" + datan);
        smashbool = PlayerPrefs.GetInt("11_smash" + datan);
        dmgbuffbool = PlayerPrefs.GetInt("12_dmgbuff" + datan);
        spbuffbool = PlayerPrefs.GetInt("13_spbuff" + datan);
        blizzardbool = PlayerPrefs.GetInt("14_blizzard" + datan);
        expbuffbool = PlayerPrefs.GetInt("15_expbuff" + datan);
        allbuffbool = PlayerPrefs.GetInt("16_allbuff" + datan);
        tripleattackbool = PlayerPrefs.GetInt("17_tripleattack" + datan);
        stunbool = PlayerPrefs.GetInt("18_stun" + datan);
        lightningbool = PlayerPrefs.GetInt("19_lightning" + datan);
        earthquakebool = PlayerPrefs.GetInt("20_earthquake" + datan);
        healbool = PlayerPrefs.GetInt("21_heal" + datan);
        revivalbool = PlayerPrefs.GetInt("22_revival" + datan);
        avoidbool = PlayerPrefs.GetInt("23_avoid" + datan);
        stackbool = PlayerPrefs.GetInt("24_stack" + datan);
        // Loaded as GameObject; if nothing at this path is a GameObject, the cast gives null.
        skillget = Resources.Load("Prefabs/UI/skillget") as GameObject;
        // Only the object named 1_skill grants a skill and sets the sprite. Other instances, such
        // as the spawned clone root, only fade and run the Update logic.
        if (transform.name == "1_skill")
        {          
            // Each stage from 1 to 10 owns a pair of consecutive skills (stage n gives skills 2n+3
            // and 2n+4). For stage 3 with poison unowned, this grants skill 9; with poison owned,
            // it grants skill 10.
            if (stage == 1)
            {
                // If the first skill of the pair is unowned it is granted here. A later popup then
                // finds it owned and takes the else branch, granting the second skill.
                if(fireballbool == 0)
                {
                    PlayerPrefs.SetInt("6_fireball" + datan,1);
                    spriteRenderer.sprite = _fire;
                    PlayerPrefs.SetInt("skilltext", 6);
                }
                else
                {
                    // Runs whenever the first skill is already owned; the second skill's flag is
                    // set to 1 even if it was 1 already.
                    PlayerPrefs.SetInt("5_regeneration" + datan,1);
                    spriteRenderer.sprite = _regeneration;
                    PlayerPrefs.SetInt("skilltext", 5);
                }
            }
            else if (stage == 2)
            {
                // Stages 2 to 10 repeat the same pattern as stage 1 with their own pair of keys,
                // sprites and skilltext numbers.
                if (scarbool == 0)
                {
                    PlayerPrefs.SetInt("7_scar" + datan,1);
                    spriteRenderer.sprite = _scar;
                    PlayerPrefs.SetInt("skilltext",7);
                }
                else
                {
                    PlayerPrefs.SetInt("8_tornado" + datan,1);
                    spriteRenderer.sprite = _tornado;
                    PlayerPrefs.SetInt("skilltext",8);
                }
            }
            else if (stage == 3)
            {
                if (poisonbool == 0)
                {
                    PlayerPrefs.SetInt("9_poison" + datan,1);
                    spriteRenderer.sprite = _poison;
                    PlayerPrefs.SetInt("skilltext",9);
                }
                else
                {
                    PlayerPrefs.SetInt("10_armbuff" + datan,1);
                    spriteRenderer.sprite = _armbuff;
                    PlayerPrefs.SetInt("skilltext",10);
                }
            }
            else if (stage == 4)
            {
                if (smashbool == 0)
                {
                    PlayerPrefs.SetInt("11_smash" + datan,1);
                    spriteRenderer.sprite = _smash;
                    PlayerPrefs.SetInt("skilltext",11);
                }
                else
                {
                    PlayerPrefs.SetInt("12_dmgbuff" + datan,1);
                    spriteRenderer.sprite = _dmgbuff;
                    PlayerPrefs.SetInt("skilltext",12);
                }
            }
            else if (stage == 5)
            {
                if (spbuffbool == 0)
                {
                    PlayerPrefs.SetInt("13_spbuff" + datan,1);
                    spriteRenderer.sprite = _spbuff;
                    PlayerPrefs.SetInt("skilltext",13);
                }
                else
                {
                    PlayerPrefs.SetInt("14_blizzard" + datan,1);
                    spriteRenderer.sprite = _blizzard;
                    PlayerPrefs.SetInt("skilltext",14);
                }
            }
            else if (stage == 6)
            {
                if (expbuffbool == 0)
                {
                    PlayerPrefs.SetInt("15_expbuff" + datan,1);
                    spriteRenderer.sprite = _expbuff;
                    PlayerPrefs.SetInt("skilltext",15);
                }
                else
                {
                    PlayerPrefs.SetInt("16_allbuff" + datan,1);
                    spriteRenderer.sprite = _allbuff;
                    PlayerPrefs.SetInt("skilltext",16);
                }
            }
            else if (stage == 7)
            {
                if (tripleattackbool == 0)
                {
                    PlayerPrefs.SetInt("17_tripleattack" + datan,1);
                    spriteRenderer.sprite = _tripleattack;
                    PlayerPrefs.SetInt("skilltext",17);
                }
                else
                {
                    PlayerPrefs.SetInt("18_stun" + datan,1);
                    spriteRenderer.sprite = _stun;
                    PlayerPrefs.SetInt("skilltext",18);
                }
            }
            else if (stage == 8)
            {
                if (lightningbool == 0)
                {
                    PlayerPrefs.SetInt("19_lightning" + datan,1);
                    spriteRenderer.sprite = _lightning;
                    PlayerPrefs.SetInt("skilltext",19);
                }
                else
                {
                    PlayerPrefs.SetInt("20_earthquake" + datan,1);
                    spriteRenderer.sprite= _earthquake;
                    PlayerPrefs.SetInt("skilltext",20);
                }
            }
            else if (stage == 9)
            {
                if (healbool == 0)
                {
                    PlayerPrefs.SetInt("21_heal" + datan,1);
                    spriteRenderer.sprite = _heal;
                    PlayerPrefs.SetInt("skilltext",21);
                }
                else
                {
                    PlayerPrefs.SetInt("22_revival" + datan, 1);
                    spriteRenderer.sprite = _revival;
                    PlayerPrefs.SetInt("skilltext",22);
                }
            }
            else if (stage == 10)
            {
                // Stage 10 holds the last pair. A stage outside 1 to 10 matches no branch, so
                // nothing is granted and sprite and skilltext are left unchanged.
                if (avoidbool == 0)
                {
                    PlayerPrefs.SetInt("23_avoid"+ datan,1);
                    spriteRenderer.sprite = _avoid;
                    PlayerPrefs.SetInt("skilltext",23);
                }
                else
                {
                    PlayerPrefs.SetInt("24_stack" + datan, 1);
                    spriteRenderer.sprite = _stack;
                    PlayerPrefs.SetInt("skilltext",24);
                }
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Accumulates frame time, so the phase thresholds below are in seconds even though the
        // alpha steps are per frame.
        gametime += Time.deltaTime;

        // The popup fades in while under 2 seconds, holds from 2 to 3 seconds and fades out after
        // 3 seconds.
        if(gametime <2 )
        {
            if(a <1)
            {
                // Fixed per-frame step rather than time-scaled: 50 frames take alpha from 0 to
                // about 1, which is under a second at 60 fps.
                a += 0.02f;
            }
        }
        else if(gametime >3)
        {
            // Fades out at 0.05 per frame, so about 20 frames take alpha from 1 to 0.
            if(a >0)
            {
                a -= 0.05f;
            }
            else
            {
                // Once alpha has reached 0 or below, the object is moved to local z 2. This
                // repeats every later frame.
                transform.localPosition = new Vector3(0, 0, 2);
            }
        }

        // Reapplies white with the current alpha each frame; this is the only place the fade
        // reaches the sprite.
        spriteRenderer.color = new Color(1, 1, 1, a);
        // Instantiate names the copy after the prefab with (Clone) appended, so only the root of a
        // spawned popup makes the hand-off decision. It does so on the first frame after 4
        // seconds, once the fade-out has ended.
        if(transform.name =="skillget(Clone)" && gametime > 4)
        {
            // With hidenskill 2, the stage's second skill is checked. If it is still unowned,
            // another popup is spawned whose 1_skill object grants it, because the first skill is
            // now owned.
            if(hidenskill == 2)
            {
                if(stage == 1)
                {
                    // Reread from PlayerPrefs instead of using the value from Start, because the
                    // 1_skill object may have set it after this instance's Start ran.
                    regenerationbool = PlayerPrefs.GetInt("5_regeneration" + datan);
                    if (regenerationbool == 0)
                    {
                        // Spawns a fresh popup at z -4 under the balloon object. It rolls its own
                        // hidenskill, so a chain of popups ends once the second skill reads as
                        // owned.
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if(regenerationbool == 1)
                    {
                        // Example: stage 4 with evolution 3 loads 7_evolution; stage 4 with
                        // evolution 4 loads 8_result.
                        if (stage == evolution+1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 2)
                {
                    // Stages 2 to 10 follow the same check, each using the key of its pair's
                    // second skill.
                    tornadobool = PlayerPrefs.GetInt("8_tornado" + datan);
                    if(tornadobool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (tornadobool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 3)
                {
                    armbuffbool = PlayerPrefs.GetInt("10_armbuff" + datan);
                    if (armbuffbool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (armbuffbool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 4)
                {
                    dmgbuffbool = PlayerPrefs.GetInt("12_dmgbuff" + datan);
                    if (dmgbuffbool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (dmgbuffbool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 5)
                {
                    blizzardbool = PlayerPrefs.GetInt("14_blizzard" + datan);
                    if (blizzardbool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (blizzardbool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 6)
                {
                    allbuffbool = PlayerPrefs.GetInt("16_allbuff" + datan);
                    if (allbuffbool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (allbuffbool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 7)
                {
                    stunbool = PlayerPrefs.GetInt("18_stun" + datan);
                    if (stunbool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (stunbool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 8)
                {
                    earthquakebool = PlayerPrefs.GetInt("20_earthquake" + datan);
                    if (earthquakebool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (earthquakebool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 9)
                {
                    revivalbool = PlayerPrefs.GetInt("22_revival" + datan);
                    if (revivalbool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (revivalbool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                else if (stage == 10)
                {
                    // Stage 24_stack is the second skill of stage 10, the last pair checked here.
                    stackbool = PlayerPrefs.GetInt("24_stack" + datan);
                    if (stackbool == 0)
                    {
                        GameObject skillget_ = Instantiate(skillget, new Vector3(0, 0, -4), Quaternion.identity) as GameObject;
                        skillget_.transform.parent = _balloon.transform;
                    }
                    else if (stackbool == 1)
                    {
                        if (stage == evolution + 1)
                        {
                            Application.LoadLevel("7_evolution");
                        }
                        else
                        {
                            Application.LoadLevel("8_result");
                        }
                    }
                }
                // Runs after whichever stage branch matched, so this clone root acts once and then
                // removes itself along with its fade.
                Destroy(gameObject);
            }
            else if (stage == evolution + 1)
            {
                Application.LoadLevel("7_evolution");
            }
            else
            {
                Application.LoadLevel("8_result");
            }
        }
        
    }
}
