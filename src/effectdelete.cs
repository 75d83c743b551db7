/*
 * Picks a color and a size for a spawned effect sprite at start-up, going by its clone name, its
 * parent and the current character's evolution value read from PlayerPrefs. Start runs once: it
 * reads the stored values first, because every size table depends on evolution. It then branches
 * on whether the object has a parent. Update only times out stun effects. delete removes the whole
 * GameObject.
 */
using UnityEngine;

public class effectdelete : MonoBehaviour {

    //이펙트 관련
    public SpriteRenderer spriteRenderer;           // 효과 오브젝트의 SpriteRenderer 컴포넌트
    /// <summary>
    /// Slot index read from "datanumber" and used to build the per-character keys, e.g. 3 gives
    /// "monster_3" and "evolution_3".
    /// </summary>
    private int datan;                          // 스테이지-캐릭터 번호    
    private int monster;                // 몬스터 넘버
    private int stage;                  // 스테이지 넘버
    private int evolution;              // 진화 넘버
    /// <summary>
    /// Seconds since the first Update, summed from Time.deltaTime; only the stun check reads it.
    /// </summary>
    private float effecttime;           // 이펙트 경과시간

	// Use this for initialization
	void Start () {
        // Must be read first because the two keys below are built from it; a key that was never
        // set reads as 0, which gives evolution 0.
        datan = PlayerPrefs.GetInt("datanumber");          //현재 사용 몬스터 넘버 가져오기
        monster = PlayerPrefs.GetInt("monster_" + datan);   //현재 사용 몬스터 넘버 가져오기
        evolution = PlayerPrefs.GetInt("evolution_" + datan);   //현재 사용 몬스터 진화값 가져오기

        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();    // 객체의 SpriteRenderer 컴포넌트 가져오기
        if (transform.parent == null) { // 객체의 부모가 없을 때

            //이펙트 별 색깔 부여
            if (transform.name == "attack(Clone)") {
                spriteRenderer.color = new Color(0.3f, 1f, 0.3f, 0.9f);
            } else if (transform.name == "enermydie2(Clone)") {
                spriteRenderer.color = new Color(1f, 1f, 1f, 0.9f);
            }

            //객체에 따른 크기 설정

            if (transform.name == "blizzard(Clone)") {
                transform.localScale = new Vector2(4f, 4f);
            } else if (transform.name == "fireeffect(Clone)") {
                effectsize1();
            } else if (transform.name == "regeneration(Clone)") {
                effectsize1();
            } else if (transform.name == "stackexplosion(Clone)") {
                effectsize1();
            } else if (transform.name == "revival(Clone)") {
                effectsize2();
            } else if (transform.name == "avoid(Clone)") {
                effectsize2();
            } else if (evolution == 0) {
                transform.localScale = new Vector2(0.5f, 0.5f);
            } else if (evolution == 1) {
                transform.localScale = new Vector2(0.55f, 0.55f);
            } else if (evolution == 2) {
                transform.localScale = new Vector2(0.6f, 0.6f);
            } else if (evolution == 3) {
                transform.localScale = new Vector2(0.65f, 0.65f);
            } else if (evolution == 4) {
                transform.localScale = new Vector2(0.7f, 0.7f);
            } else if (evolution == 5) {
                transform.localScale = new Vector2(0.75f, 0.75f);
            } else if (evolution == 6) {
                transform.localScale = new Vector2(0.8f, 0.8f);
            } else if (evolution == 7) {
                transform.localScale = new Vector2(0.85f, 0.85f);
            } else if (evolution == 8) {
                transform.localScale = new Vector2(0.9f, 0.9f);
            } else if (evolution == 9) {
                transform.localScale = new Vector2(1f, 1f);
            } else if (evolution == 10) {
                transform.localScale = new Vector2(1.1f, 1.1f);
            }
            
        } else {    // 객체의 부모가 존재할 때

            // The heal size is set first so the parent checks below can override it: under
            // "3_Boss" it becomes 1.3, under "0_Monster" it becomes the effectsize1 value, and
            // under any other parent the effectsize2 value stays.
            if (transform.name == "heal(Clone)") {
                effectsize2();
            }

            if (transform.parent.name == "3_Boss") {
                transform.localScale = new Vector2(1.3f, 1.3f);
            } else if (transform.parent.name == "0_Monster" && transform.name == "heal(Clone)") {
                effectsize1();
            }
        }

        //스킬사용 여부 변수 초기화
        if (transform.name == "scar(Clone)") {
            // These four skill clones each clear the "attackskill" flag as they spawn, whether or
            // not they have a parent.
            PlayerPrefs.SetInt("attackskill", 0);
        } else if (transform.name == "smash(Clone)") {
            PlayerPrefs.SetInt("attackskill", 0);
        } else if (transform.name == "tripleattack(Clone)") {
            PlayerPrefs.SetInt("attackskill", 0);
        } else if (transform.name == "stun(Clone)") {
            PlayerPrefs.SetInt("attackskill", 0);
        }
	}
	
	// Update is called once per frame
	void Update () {
        effecttime += Time.deltaTime;       // 스킬이펙트 경과시간 측정
        // The stun effect is the only one this class destroys on a timer, after more than 3
        // seconds.
        if (transform.name == "stun(Clone)" && effecttime > 3f) {   //스킬_스턴 이펙트 지속시간 3초
            Object.Destroy(this.gameObject);
        }
	}


    /// <summary>
    /// The scale is 0.7 plus 0.1 per evolution step, e.g. evolution 5 gives 1.2. Values outside
    /// 0..10 match no branch and leave the scale unchanged.
    /// </summary>
    void effectsize1() {
        if (evolution == 0) {
            transform.localScale = new Vector2(0.7f, 0.7f);
        } else if (evolution == 1) {
            transform.localScale = new Vector2(0.8f, 0.8f);
        } else if (evolution == 2) {
            transform.localScale = new Vector2(0.9f, 0.9f);
        } else if (evolution == 3) {
            transform.localScale = new Vector2(1f, 1f);
        } else if (evolution == 4) {
            transform.localScale = new Vector2(1.1f, 1.1f);
        } else if (evolution == 5) {
            transform.localScale = new Vector2(1.2f, 1.2f);
        } else if (evolution == 6) {
            transform.localScale = new Vector2(1.3f, 1.3f);
        } else if (evolution == 7) {
            transform.localScale = new Vector2(1.4f, 1.4f);
        } else if (evolution == 8) {
            transform.localScale = new Vector2(1.5f, 1.5f);
        } else if (evolution == 9) {
            transform.localScale = new Vector2(1.6f, 1.6f);
        } else if (evolution == 10) {
            transform.localScale = new Vector2(1.7f, 1.7f);
        }
    }

    /// <summary>
    /// The scale is 1.3 plus 0.1 per evolution step, e.g. evolution 7 gives 2.0. Any value outside
    /// 0..10 leaves the scale as it was.
    /// </summary>
    void effectsize2() {
        if (evolution == 0) {
            transform.localScale = new Vector2(1.3f, 1.3f);
        } else if (evolution == 1) {
            transform.localScale = new Vector2(1.4f, 1.4f);
        } else if (evolution == 2) {
            transform.localScale = new Vector2(1.5f, 1.5f);
        } else if (evolution == 3) {
            transform.localScale = new Vector2(1.6f, 1.6f);
        } else if (evolution == 4) {
            transform.localScale = new Vector2(1.7f, 1.7f);
        } else if (evolution == 5) {
            transform.localScale = new Vector2(1.8f, 1.8f);
        } else if (evolution == 6) {
            transform.localScale = new Vector2(1.9f, 1.9f);
        } else if (evolution == 7) {
            transform.localScale = new Vector2(2f, 2f);
        } else if (evolution == 8) {
            transform.localScale = new Vector2(2.1f, 2.1f);
        } else if (evolution == 9) {
            transform.localScale = new Vector2(2.2f, 2.2f);
        } else if (evolution == 10) {
            transform.localScale = new Vector2(2.3f, 2.3f);
        }
    }

    /// <summary>
    /// Destroys the GameObject this component sits on, not just the component.
    /// </summary>
    void delete() {
        Object.Destroy(this.gameObject);
    }
}
