/*
 * Runs one clickable skill button. On start it reads the active save slot's evolution stage and
 * three equipped skill ids from PlayerPrefs, loads the effect prefabs from Resources, and picks
 * the button's icon from whichever id matches its GameObject name (skill_0, skill_1 or skill_2).
 * Every frame, Update copies the slot's mp_ value into Mp. A click is accepted only while the
 * BoxCollider2D is a trigger; it looks up the same id and casts the skill if Mp is strictly above
 * that skill's cost. A cast can spawn effects at the monster and write flags plus the cost into
 * PlayerPrefs. This class never lowers mp_ itself; it only stores the price under mpcost.
 */
using System;
using UnityEngine;

/// <summary>
/// Expected to sit on three button objects that are told apart only by transform.name. An object
/// with any other name keeps its Inspector sprite and ignores clicks.
/// </summary>
public class skill : MonoBehaviour
{
    /// <summary>
    /// Every effect is placed from this Transform's localPosition, and buff, aura, heal and avoid
    /// effects are parented to it. It has to be assigned in the Inspector, because each casting
    /// branch reads it.
    /// </summary>
    public Transform _monster;
    /// <summary>
    /// Fetched from this GameObject in Start and written only there, to show the icon.
    /// </summary>
    SpriteRenderer spriteRenderer;
    /// <summary>
    /// Fetched in Start. OnMouseDown reads its isTrigger flag as an on/off switch for clicks, so
    /// this object needs a BoxCollider2D.
    /// </summary>
    BoxCollider2D boxcollider;

    /// <summary>
    /// Icon table used by Start: _lock for id 0, _skillnull for id 1, then _regeneration through
    /// _stack for ids 2 to 21, in the order they are declared here.
    /// </summary>
    public Sprite _lock;
    public Sprite _skillnull;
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
    /// Start overwrites each of these prefab fields with a Resources.Load result, so values set in
    /// the Inspector are replaced. Because of the "as GameObject" cast, a missing resource leaves
    /// the field null.
    /// </summary>
    public GameObject fire;
    public GameObject tornado;
    public GameObject armbuff;
    public GameObject dmgbuff;
    public GameObject spbuff;
    public GameObject blizzard;
    public GameObject expbuff;
    public GameObject allbuff;
    public GameObject lightningeffect;
    public GameObject earthquake;
    public GameObject heal;
    public GameObject avoid;
    /// <summary>
    /// aura is the prefab that buff casts spawn beneath the monster.
    /// </summary>
    public GameObject aura;
    /// <summary>
    /// Holds only the aura instance from the latest buff cast. Earlier auras stay parented to the
    /// monster but are no longer referenced here.
    /// </summary>
    public GameObject Aura;
    /// <summary>
    /// Save slot index from the datanumber key. It suffixes every per-slot key read here and the
    /// avoid_ key written on cast.
    /// </summary>
    int datan;
    /// <summary>
    /// Skill ids for the three buttons: 0 is locked, 1 is empty, and 2 to 21 are skills. An id
    /// outside 0 to 21 leaves the sprite unchanged and gives no click branch.
    /// </summary>
    public int skill0number, skill1number, skill2number;
    /// <summary>
    /// Aim angle in degrees, read from the ang key only when lightning is cast.
    /// </summary>
    public float ang;
    double deg;
    /// <summary>
    /// Direction built from ang as cos and sin. Each value is rounded through float before it is
    /// stored as a double.
    /// </summary>
    public double dx, dy;
    /// <summary>
    /// x and y are scratch offsets for lightning placement and are zeroed after each cast. buffy is
    /// the aura's downward offset, chosen from the evolution stage in Start.
    /// </summary>
    float x, y, buffy;

    public int skilltime;
    /// <summary>
    /// Cached copy of the slot's mp_ value, refreshed by Update. Clicks test this cached value, not
    /// a fresh read.
    /// </summary>
    int Mp;
    /// <summary>
    /// Evolution stage from the slot's save; used only to choose buffy.
    /// </summary>
    int evolution;

    /// <summary>
    /// Multiplies by pi/180. For example, 180 gives pi and 90 gives about 1.5708.
    /// </summary>
    public static double DegreeToRadian(double deg)
    {
        return deg * (Math.PI / 180.0);
    }
    /// <summary>
    /// Has to run before any click, because it sets datan, buffy and the prefab fields that
    /// OnMouseDown uses. PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save gives slot
    /// 0, all three buttons locked and buffy left at 0.
    /// </summary>
    void Start()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        boxcollider = gameObject.GetComponent<BoxCollider2D>();
        skilltime = 0;
        // Read first because every following key is built from it. For example, slot 2 reads
        // evolution_2, skill0number_2, skill1number_2 and skill2number_2.
        datan = PlayerPrefs.GetInt("datanumber");
        evolution = PlayerPrefs.GetInt("evolution_" + datan);
        skill0number = PlayerPrefs.GetInt("skill0number_" + datan);
        skill1number = PlayerPrefs.GetInt("skill1number_" + datan);
        skill2number = PlayerPrefs.GetInt("skill2number_" + datan);
        // Paths are relative to a Resources folder. The shield, sword and staff prefabs fill the
        // armbuff, dmgbuff and spbuff fields.
        fire = Resources.Load("Prefabs/skill/fireball") as GameObject;
        blizzard = Resources.Load("Prefabs/skill/blizzard") as GameObject;
        tornado = Resources.Load("Prefabs/skill/tornado") as GameObject;
        armbuff = Resources.Load("Prefabs/skill/shield") as GameObject;
        dmgbuff = Resources.Load("Prefabs/skill/sword") as GameObject;
        spbuff = Resources.Load("Prefabs/skill/staff") as GameObject;
        expbuff = Resources.Load("Prefabs/skill/expbuff") as GameObject;
        allbuff = Resources.Load("Prefabs/skill/allbuff") as GameObject;
        lightningeffect = Resources.Load("Prefabs/skill/lightning") as GameObject;
        earthquake = Resources.Load("Prefabs/skill/earthquake") as GameObject;
        heal = Resources.Load("Prefabs/skill/heal") as GameObject;
        avoid = Resources.Load("Prefabs/skill/avoid") as GameObject;
        aura = Resources.Load("Prefabs/skill/aura") as GameObject;
        // Sets how far below the monster's y the aura is spawned. Stages 3 and 4 share 0.3, stage
        // 5 gives 0.4, and stage 10 gives 0.8. Any stage outside 3 to 10 leaves buffy at its
        // default 0, which puts the aura level with the monster.
        if (evolution == 3)
        {
            buffy = 0.3f;
        }
        else if (evolution == 4)
        {
            buffy = 0.3f;
        }
        else if (evolution == 5)
        {
            buffy = 0.4f;
        }
        else if (evolution == 6)
        {
            buffy = 0.45f;
        }
        else if (evolution == 7)
        {
            buffy = 0.5f;
        }
        else if (evolution == 8)
        {
            buffy = 0.55f;
        }
        else if (evolution == 9)
        {
            buffy = 0.6f;
        }
        else if (evolution == 10)
        {
            buffy = 0.8f;
        }

        // Only the id matching this object's name picks the icon; the other two ids are loaded but
        // not used for it.
        if (transform.name == "skill_0")
        {
            if (skill0number == 0)
            {
                // Ids 0 and 1 have no click branch in OnMouseDown, so a locked or empty button
                // does nothing when pressed.
                spriteRenderer.sprite = _lock;
            }
            else if (skill0number == 1)
            {
                spriteRenderer.sprite = _skillnull;
            }
            else if (skill0number == 2)
            {
                // Regeneration gets an icon here, but its click branch is empty.
                spriteRenderer.sprite = _regeneration;

            }
            else if (skill0number == 3)
            {
                spriteRenderer.sprite = _fire;

            }
            else if (skill0number == 4)
            {
                spriteRenderer.sprite = _scar;

            }
            else if (skill0number == 5)
            {
                spriteRenderer.sprite = _tornado;

            }
            else if (skill0number == 6)
            {
                // Poison has an icon here, but its click branch is empty.
                spriteRenderer.sprite = _poison;

            }
            else if (skill0number == 7)
            {
                spriteRenderer.sprite = _armbuff;

            }
            else if (skill0number == 8)
            {
                spriteRenderer.sprite = _smash;

            }
            else if (skill0number == 9)
            {
                spriteRenderer.sprite = _dmgbuff;
            }
            else if (skill0number == 10)
            {
                spriteRenderer.sprite = _spbuff;
            }
            else if (skill0number == 11)
            {
                spriteRenderer.sprite = _blizzard;

            }
            else if (skill0number == 12)
            {
                spriteRenderer.sprite = _expbuff;
            }
            else if (skill0number == 13)
            {
                spriteRenderer.sprite = _allbuff;
            }
            else if (skill0number == 14)
            {
                spriteRenderer.sprite = _tripleattack;

            }
            else if (skill0number == 15)
            {
                spriteRenderer.sprite = _stun;

            }
            else if (skill0number == 16)
            {
                spriteRenderer.sprite = _lightning;
            }
            else if (skill0number == 17)
            {
                spriteRenderer.sprite = _earthquake;
            }
            else if (skill0number == 18)
            {
                spriteRenderer.sprite = _heal;
            }
            else if (skill0number == 19)
            {
                // Revival has an icon here, but its click branch is empty.
                spriteRenderer.sprite = _revival;
            }
            else if (skill0number == 20)
            {
                spriteRenderer.sprite = _avoid;
            }
            else if (skill0number == 21)
            {
                // Id 21 is the highest id with an icon. OnMouseDown has no branch for it, so
                // clicking does nothing.
                spriteRenderer.sprite = _stack;
            }

        }
        else if (transform.name == "skill_1")
        {
            // Same 0 to 21 icon table as skill_0, driven by skill1number.
            if (skill1number == 0)
            {
                spriteRenderer.sprite = _lock;
            }
            else if (skill1number == 1)
            {
                spriteRenderer.sprite = _skillnull;
            }
            else if (skill1number == 2)
            {
                spriteRenderer.sprite = _regeneration;

            }
            else if (skill1number == 3)
            {
                spriteRenderer.sprite = _fire;

            }
            else if (skill1number == 4)
            {
                spriteRenderer.sprite = _scar;

            }
            else if (skill1number == 5)
            {
                spriteRenderer.sprite = _tornado;

            }
            else if (skill1number == 6)
            {
                spriteRenderer.sprite = _poison;

            }
            else if (skill1number == 7)
            {
                spriteRenderer.sprite = _armbuff;

            }
            else if (skill1number == 8)
            {
                spriteRenderer.sprite = _smash;

            }
            else if (skill1number == 9)
            {
                spriteRenderer.sprite = _dmgbuff;
            }
            else if (skill1number == 10)
            {
                spriteRenderer.sprite = _spbuff;
            }
            else if (skill1number == 11)
            {
                spriteRenderer.sprite = _blizzard;

            }
            else if (skill1number == 12)
            {
                spriteRenderer.sprite = _expbuff;
            }
            else if (skill1number == 13)
            {
                spriteRenderer.sprite = _allbuff;
            }
            else if (skill1number == 14)
            {
                spriteRenderer.sprite = _tripleattack;

            }
            else if (skill1number == 15)
            {
                spriteRenderer.sprite = _stun;

            }
            else if (skill1number == 16)
            {
                spriteRenderer.sprite = _lightning;
            }
            else if (skill1number == 17)
            {
                spriteRenderer.sprite = _earthquake;
            }
            else if (skill1number == 18)
            {
                spriteRenderer.sprite = _heal;
            }
            else if (skill1number == 19)
            {
                spriteRenderer.sprite = _revival;
            }
            else if (skill1number == 20)
            {
                spriteRenderer.sprite = _avoid;
            }
            else if (skill1number == 21)
            {
                spriteRenderer.sprite = _stack;
            }
        }
        else if (transform.name == "skill_2")
        {
            // Same table for the third button, driven by skill2number. A new id needs an entry in
            // all three tables to show an icon on every button.
            if (skill2number == 0)
            {
                spriteRenderer.sprite = _lock;
            }
            else if (skill2number == 1)
            {
                spriteRenderer.sprite = _skillnull;
            }
            else if (skill2number == 2)
            {
                spriteRenderer.sprite = _regeneration;

            }
            else if (skill2number == 3)
            {
                spriteRenderer.sprite = _fire;

            }
            else if (skill2number == 4)
            {
                spriteRenderer.sprite = _scar;

            }
            else if (skill2number == 5)
            {
                spriteRenderer.sprite = _tornado;

            }
            else if (skill2number == 6)
            {
                spriteRenderer.sprite = _poison;

            }
            else if (skill2number == 7)
            {
                spriteRenderer.sprite = _armbuff;

            }
            else if (skill2number == 8)
            {
                spriteRenderer.sprite = _smash;
            }
            else if (skill2number == 9)
            {
                spriteRenderer.sprite = _dmgbuff;
            }
            else if (skill2number == 10)
            {
                spriteRenderer.sprite = _spbuff;
            }
            else if (skill2number == 11)
            {
                spriteRenderer.sprite = _blizzard;

            }
            else if (skill2number == 12)
            {
                spriteRenderer.sprite = _expbuff;
            }
            else if (skill2number == 13)
            {
                spriteRenderer.sprite = _allbuff;
            }
            else if (skill2number == 14)
            {
                spriteRenderer.sprite = _tripleattack;

            }
            else if (skill2number == 15)
            {
                spriteRenderer.sprite = _stun;

            }
            else if (skill2number == 16)
            {
                spriteRenderer.sprite = _lightning;
            }
            else if (skill2number == 17)
            {
                spriteRenderer.sprite = _earthquake;
            }
            else if (skill2number == 18)
            {
                spriteRenderer.sprite = _heal;
            }
            else if (skill2number == 19)
            {
                spriteRenderer.sprite = _revival;
            }
            else if (skill2number == 20)
            {
                spriteRenderer.sprite = _avoid;
            }
            else if (skill2number == 21)
            {
                spriteRenderer.sprite = _stack;
            }
        }
    }

    void Update()
    {
        // Polls the slot's mp_ every frame, so a value written there by other code is seen here by
        // the next click. The MP cost is not subtracted here.
        Mp = PlayerPrefs.GetInt("mp_" + datan);
    }
    /// <summary>
    /// Unity calls this when the pointer is pressed over this object's collider. The id for this
    /// button is dispatched to a branch. Each cast needs Mp strictly above its cost, so with Mp at
    /// 60 a fireball (cost 60) is refused while 61 succeeds. Ids 0, 1, 21 and anything above 21
    /// have no branch, and ids 2, 6 and 19 have empty branches.
    /// </summary>
    void OnMouseDown()
    {
        // Clearing isTrigger on this collider switches off every skill on this button while
        // leaving the icon as it is.
        if (boxcollider.isTrigger)
        {
            if (transform.name == "skill_0")
            {
                // Regeneration: clicking does nothing.
                if (skill0number == 2)
                {
                }
                else if (skill0number == 3)
                {
                    // Fireball costs 60 and is spawned at the monster without a parent, so it does
                    // not follow the monster afterwards.
                    if (Mp > 60)
                    {
                        Instantiate(fire, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);
                        // mpcost is overwritten, not added to. Two casts before it is read leave
                        // only the last cost.
                        PlayerPrefs.SetInt("mpcost", 60);
                    }
                }
                else if (skill0number == 4)
                {
                    if (Mp > 50)
                    {
                        // Attack-type skills spawn nothing and only store an id under attackskill:
                        // 1 for scar (id 4), 2 for smash (id 8), 3 for triple attack (id 14) and 4
                        // for stun (id 15).
                        PlayerPrefs.SetInt("attackskill", 1);
                        PlayerPrefs.SetInt("mpcost", 50);
                    }
                }
                else if (skill0number == 5)
                {
                    if (Mp > 100)
                    {
                        // Tornado costs 100 and is placed at the monster at z -3, with no parent.
                        Instantiate(tornado, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill0number == 6)
                {
                }
                else if (skill0number == 7)
                {

                    // Buff pattern shared by ids 7, 9, 10, 12 and 13. Each costs 200, spawns a
                    // buff prefab and an aura both parented to the monster, and sets a flag to 1.
                    // Nothing checks the flag first, so repeated clicks stack more effects.
                    if (Mp > 200)
                    {
                        // Spawned using the monster's localPosition as a world position. The two
                        // match only when the monster has no parent.
                        GameObject armbuff_ = (GameObject)Instantiate(armbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        // Setting parent keeps the current world position, so the effect stays
                        // where it spawned and then moves with the monster.
                        armbuff_.transform.parent = _monster;

                        // The aura sits buffy units below the monster. For example, evolution 5
                        // puts it at the monster's y minus 0.4.
                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        // This key is not suffixed with the slot, unlike avoid_ further down, so
                        // the flag is shared across save slots.
                        PlayerPrefs.SetInt("armbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 8)
                {
                    if (Mp > 100)
                    {
                        // Smash costs 100 and stores attackskill 2.
                        PlayerPrefs.SetInt("attackskill", 2);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill0number == 9)
                {
                    if (Mp > 200)
                    {
                        // Damage buff: same shape as the arm buff, using the sword prefab and the
                        // dmgbuff flag.
                        GameObject dmgbuff_ = (GameObject)Instantiate(dmgbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        dmgbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("dmgbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 10)
                {
                    if (Mp > 200)
                    {
                        // SP buff uses the staff prefab and the spbuff flag, at the same cost of
                        // 200.
                        GameObject spbuff_ = (GameObject)Instantiate(spbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        spbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("spbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 11)
                {
                    // Blizzard costs 250. It is spawned at the world origin, not at the monster,
                    // so the monster's position has no effect on it.
                    if (Mp > 250)
                    {
                        Instantiate(blizzard, new Vector3(0, 0, -3), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 250);
                    }
                }
                else if (skill0number == 12)
                {
                    if (Mp > 200)
                    {
                        // Exp buff costs 200 and sets the expbuff flag.
                        GameObject expbuff_ = (GameObject)Instantiate(expbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        expbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("expbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 13)
                {
                    if (Mp > 200)
                    {
                        // All-buff costs 200 and sets only the allbuff flag; the four single buff
                        // flags are left as they were.
                        GameObject allbuff_ = (GameObject)Instantiate(allbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        allbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("allbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 14)
                {

                    if (Mp > 100)
                    {
                        // Triple attack costs 100 and stores attackskill 3.
                        PlayerPrefs.SetInt("attackskill", 3);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill0number == 15)
                {
                    if (Mp > 200)
                    {
                        // Stun costs 200 and stores attackskill 4.
                        PlayerPrefs.SetInt("attackskill", 4);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 16)
                {
                    if (Mp > 200)
                    {
                        // Lightning appears one unit from the monster toward ang, raised by 0.5.
                        // With ang 0, dx is 1 and dy is 0, giving (mx+1, my+0.5). With ang 180, dx
                        // is -1 and dy is about 0, giving (mx-1, my+0.5).
                        ang = PlayerPrefs.GetFloat("ang");
                        deg = ang;
                        dy = (float)Math.Sin(DegreeToRadian(deg));
                        dx = (float)Math.Cos(DegreeToRadian(deg));
                        // x and y start at 0 on each cast because they are zeroed below. The
                        // offset is therefore a single step of length 1, not an accumulated path.
                        x += (float)dx * 1;
                        y += (float)dy * 1;
                        // A leftward direction (negative dx) spawns the effect turned 180 degrees
                        // about Y, which mirrors it horizontally. Angles from -90 to 90 keep the
                        // default facing.
                        if (dx >= 0)
                        {
                            Instantiate(lightningeffect, new Vector3(_monster.localPosition.x + x, _monster.localPosition.y + y + 0.5f, -3), Quaternion.identity);
                        }
                        else
                        {
                            Instantiate(lightningeffect, new Vector3(_monster.localPosition.x + x, _monster.localPosition.y + y + 0.5f, -3), Quaternion.Euler(new Vector3(0, 180, 0)));
                        }
                        // Resets the offset so the next cast starts from the monster again.
                        // Without this reset, each lightning strike would land one unit further
                        // along.
                        x = 0;
                        y = 0;

                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 17)
                {
                    if (Mp > 200)
                    {
                        // Earthquake costs 200 and is placed 0.3 below the monster, with no
                        // parent.
                        Instantiate(earthquake, new Vector3(_monster.localPosition.x, _monster.localPosition.y - 0.3f, 0), Quaternion.identity);

                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill0number == 18)
                {
                    // Heal is the most expensive skill and needs Mp above 400. Besides spawning
                    // the parented effect, it sets the healing flag.
                    if (Mp > 400)
                    {
                        GameObject heal_ = (GameObject)Instantiate(heal, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        heal_.transform.parent = _monster;

                        PlayerPrefs.SetInt("mpcost", 400);
                        PlayerPrefs.SetInt("healing", 1);
                    }
                }
                else if (skill0number == 19)
                {
                }
                else if (skill0number == 20)
                {
                    if (Mp > 200)
                    {
                        // Avoid costs 200, and its flag key includes the slot, for example avoid_0
                        // for slot 0.
                        GameObject avoid_ = (GameObject)Instantiate(avoid, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        avoid_.transform.parent = _monster;

                        PlayerPrefs.SetInt("avoid_" + datan, 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
            }
            else if (transform.name == "skill_1")
            {
                // Second button: uses the same ids, costs and effects as the first, keyed on
                // skill1number.
                if (skill1number == 2)
                {
                }
                else if (skill1number == 3)
                {
                    if (Mp > 60)
                    {
                        Instantiate(fire, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 60);
                    }
                }
                else if (skill1number == 4)
                {
                    // Scar is the cheapest skill, at 50, and stores attackskill 1.
                    if (Mp > 50)
                    {
                        PlayerPrefs.SetInt("attackskill", 1);
                        PlayerPrefs.SetInt("mpcost", 50);
                    }
                }
                else if (skill1number == 5)
                {
                    if (Mp > 100)
                    {
                        // Tornado for this button, at z -3, costing 100.
                        Instantiate(tornado, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill1number == 6)
                {
                }
                else if (skill1number == 7)
                {

                    // Arm buff for this button. Each click while Mp is above 200 adds another
                    // shield and aura under the monster.
                    if (Mp > 200)
                    {
                        GameObject armbuff_ = (GameObject)Instantiate(armbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);
                        armbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("armbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 8)
                {
                    if (Mp > 100)
                    {
                        PlayerPrefs.SetInt("attackskill", 2);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill1number == 9)
                {
                    if (Mp > 200)
                    {
                        GameObject dmgbuff_ = (GameObject)Instantiate(dmgbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        dmgbuff_.transform.parent = _monster;

                        // Aura replaces the Aura reference, so the last buff cast from any branch
                        // of this instance owns it.
                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("dmgbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 10)
                {
                    if (Mp > 200)
                    {
                        GameObject spbuff_ = (GameObject)Instantiate(spbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        spbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("spbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 11)
                {
                    if (Mp > 250)
                    {
                        // Blizzard at the world origin, costing 250.
                        Instantiate(blizzard, new Vector3(0, 0, -3), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 250);
                    }
                }
                else if (skill1number == 12)
                {
                    if (Mp > 200)
                    {
                        GameObject expbuff_ = (GameObject)Instantiate(expbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        expbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("expbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 13)
                {
                    if (Mp > 200)
                    {
                        GameObject allbuff_ = (GameObject)Instantiate(allbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        allbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("allbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 14)
                {

                    if (Mp > 100)
                    {
                        PlayerPrefs.SetInt("attackskill", 3);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill1number == 15)
                {
                    if (Mp > 200)
                    {
                        PlayerPrefs.SetInt("attackskill", 4);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 16)
                {
                    if (Mp > 200)
                    {
                        // The angle is read at click time, so the latest value stored under ang
                        // decides the direction.
                        ang = PlayerPrefs.GetFloat("ang");
                        deg = ang;
                        dy = (float)Math.Sin(DegreeToRadian(deg));
                        dx = (float)Math.Cos(DegreeToRadian(deg));
                        x += (float)dx * 1;
                        y += (float)dy * 1;
                        if (dx >= 0)
                        {
                            Instantiate(lightningeffect, new Vector3(_monster.localPosition.x + x, _monster.localPosition.y + y + 0.5f, -3), Quaternion.identity);
                        }
                        else
                        {
                            // Mirrored lightning for leftward aims, same as the first button.
                            Instantiate(lightningeffect, new Vector3(_monster.localPosition.x + x, _monster.localPosition.y + y + 0.5f, -3), Quaternion.Euler(new Vector3(0, 180, 0)));
                        }
                        x = 0;
                        y = 0;

                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 17)
                {
                    if (Mp > 200)
                    {
                        // Earthquake 0.3 below the monster, costing 200.
                        Instantiate(earthquake, new Vector3(_monster.localPosition.x, _monster.localPosition.y - 0.3f, 0), Quaternion.identity);

                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill1number == 18)
                {
                    if (Mp > 400)
                    {
                        // Heal for this button; needs Mp above 400.
                        GameObject heal_ = (GameObject)Instantiate(heal, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        heal_.transform.parent = _monster;

                        PlayerPrefs.SetInt("mpcost", 400);
                        PlayerPrefs.SetInt("healing", 1);
                    }
                }
                else if (skill1number == 19)
                {
                }
                else if (skill1number == 20)
                {
                    if (Mp > 200)
                    {
                        GameObject avoid_ = (GameObject)Instantiate(avoid, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        avoid_.transform.parent = _monster;

                        // The slot-suffixed avoid flag for the current save, costing 200.
                        PlayerPrefs.SetInt("avoid_" + datan, 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
            }
            else if (transform.name == "skill_2")
            {
                // Third button: mirrors the two blocks above, keyed on skill2number. Changing a
                // cost or effect means editing all three blocks, and the icon tables in Start, for
                // the buttons to stay consistent.
                if (skill2number == 2)
                {
                }
                else if (skill2number == 3)
                {
                    // Fireball: needs Mp above 60 and records a cost of 60.
                    if (Mp > 60)
                    {
                        Instantiate(fire, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 60);
                    }
                }
                else if (skill2number == 4)
                {
                    if (Mp > 50)
                    {
                        // Scar stores attackskill 1 at a cost of 50.
                        PlayerPrefs.SetInt("attackskill", 1);
                        PlayerPrefs.SetInt("mpcost", 50);
                    }
                }
                else if (skill2number == 5)
                {
                    if (Mp > 100)
                    {
                        Instantiate(tornado, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill2number == 6)
                {
                }
                else if (skill2number == 7)
                {

                    if (Mp > 200)
                    {
                        // Arm buff parented to the monster, followed by its aura.
                        GameObject armbuff_ = (GameObject)Instantiate(armbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);
                        armbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("armbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 8)
                {
                    if (Mp > 100)
                    {
                        PlayerPrefs.SetInt("attackskill", 2);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill2number == 9)
                {
                    if (Mp > 200)
                    {
                        GameObject dmgbuff_ = (GameObject)Instantiate(dmgbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        dmgbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("dmgbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 10)
                {
                    if (Mp > 200)
                    {
                        GameObject spbuff_ = (GameObject)Instantiate(spbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        spbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("spbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 11)
                {
                    if (Mp > 250)
                    {
                        // Blizzard at the world origin at z -3, costing 250.
                        Instantiate(blizzard, new Vector3(0, 0, -3), Quaternion.identity);
                        PlayerPrefs.SetInt("mpcost", 250);
                    }
                }
                else if (skill2number == 12)
                {
                    if (Mp > 200)
                    {
                        GameObject expbuff_ = (GameObject)Instantiate(expbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        expbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("expbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 13)
                {
                    if (Mp > 200)
                    {
                        GameObject allbuff_ = (GameObject)Instantiate(allbuff, new Vector3(_monster.localPosition.x, _monster.localPosition.y, 0), Quaternion.identity);

                        allbuff_.transform.parent = _monster;

                        Aura = (GameObject)Instantiate(aura, new Vector3(_monster.localPosition.x, _monster.localPosition.y - buffy, 0), Quaternion.identity);
                        Aura.transform.parent = _monster;

                        PlayerPrefs.SetInt("allbuff", 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 14)
                {

                    if (Mp > 100)
                    {
                        // Triple attack stores attackskill 3 at a cost of 100.
                        PlayerPrefs.SetInt("attackskill", 3);
                        PlayerPrefs.SetInt("mpcost", 100);
                    }
                }
                else if (skill2number == 15)
                {
                    if (Mp > 200)
                    {
                        PlayerPrefs.SetInt("attackskill", 4);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 16)
                {
                    if (Mp > 200)
                    {
                        ang = PlayerPrefs.GetFloat("ang");
                        deg = ang;
                        dy = (float)Math.Sin(DegreeToRadian(deg));
                        dx = (float)Math.Cos(DegreeToRadian(deg));
                        x += (float)dx * 1;
                        y += (float)dy * 1;
                        // dx of exactly 0 counts as rightward here, so a straight-up or
                        // straight-down aim keeps the default facing.
                        if (dx >= 0)
                        {
                            Instantiate(lightningeffect, new Vector3(_monster.localPosition.x + x, _monster.localPosition.y + y + 0.5f, -3), Quaternion.identity);
                        }
                        else
                        {
                            Instantiate(lightningeffect, new Vector3(_monster.localPosition.x + x, _monster.localPosition.y + y + 0.5f, -3), Quaternion.Euler(new Vector3(0, 180, 0)));
                        }
                        // Clears the offset so the next lightning is measured from the monster
                        // again.
                        x = 0;
                        y = 0;

                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 17)
                {
                    if (Mp > 200)
                    {
                        Instantiate(earthquake, new Vector3(_monster.localPosition.x, _monster.localPosition.y - 0.3f, 0), Quaternion.identity);

                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
                else if (skill2number == 18)
                {
                    if (Mp > 400)
                    {
                        // Heal effect parented to the monster at z -3; needs Mp above 400.
                        GameObject heal_ = (GameObject)Instantiate(heal, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        heal_.transform.parent = _monster;

                        PlayerPrefs.SetInt("mpcost", 400);
                        PlayerPrefs.SetInt("healing", 1);
                    }
                }
                else if (skill2number == 19)
                {
                }
                else if (skill2number == 20)
                {
                    if (Mp > 200)
                    {
                        GameObject avoid_ = (GameObject)Instantiate(avoid, new Vector3(_monster.localPosition.x, _monster.localPosition.y, -3), Quaternion.identity);
                        avoid_.transform.parent = _monster;

                        // The avoid flag is stored per save slot through datan, unlike the buff
                        // flags.
                        PlayerPrefs.SetInt("avoid_" + datan, 1);
                        PlayerPrefs.SetInt("mpcost", 200);
                    }
                }
            }
        }
    }
}
