/*
 * Hatches the story egg. On start it looks up the save slot number and the objects tagged black
 * and storymonster. monsterselcet later reads that slot's chosen monster, spawns the break and
 * highlight effects, and places the matching baby prefab under the storymonster object.
 */
using UnityEngine;

public class egg : MonoBehaviour {
    public GameObject black;

    public Animator _animegg;

    public GameObject _monster;

    int monster;

    int datan;
    // Use this for initialization
    void Start () {
        // Slot index; monsterselcet builds the key from it, so slot 2 reads "monster_2".
        datan = PlayerPrefs.GetInt("datanumber");

        // These tag lookups replace whatever was assigned in the Inspector.
        black = GameObject.FindWithTag("black");

        _monster = GameObject.FindWithTag("storymonster");
    }
	void blackup()
    {
        black.transform.localPosition = new Vector3(0f, 0f, -2f);
    }
    void blackdown()
    {
        black.transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    void monsterselcet() //애니메이션 이벤트 실행시 알을 깨고 몬스터를 화면에 생성
    {
        _animegg.SetBool("eggbool",false);
        monster = PlayerPrefs.GetInt("monster_" + datan.ToString());
        
        GameObject eggbreak = Resources.Load("Prefabs/UI/eggbreak") as GameObject;
        Instantiate(eggbreak, new Vector3(0f, 0f, -1f), Quaternion.identity);

        GameObject highlight = Resources.Load("Prefabs/UI/highlight") as GameObject;
        Instantiate(highlight, new Vector3(0f, 0f, -2f), Quaternion.identity);

        // Index 0, 1 and 2 pick slime, bat and ghost; any other stored value spawns the effects
        // but no baby.
        if (monster == 0)
        {
            GameObject story_monster = Resources.Load("Prefabs/monster/slime/1_babyslime") as GameObject;
            GameObject baby = Instantiate(story_monster, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            // The baby is instantiated at the world origin and then parented, so it keeps that
            // world position under the storymonster object.
            baby.transform.parent = _monster.transform;
        }
        else if (monster == 1)
        {
            GameObject story_monster = Resources.Load("Prefabs/monster/bat/1_babybat") as GameObject;
            GameObject baby = Instantiate(story_monster, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            baby.transform.parent = _monster.transform;
        }
        else if (monster == 2)
        {
            GameObject story_monster = Resources.Load("Prefabs/monster/ghost/1_babyghost") as GameObject;
            GameObject baby = Instantiate(story_monster, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            baby.transform.parent = _monster.transform;
        }
    }
}
