using UnityEngine;

/// <summary>
/// Attached to every boss skill clone; the clone's exact name picks its damage, scale and lifetime,
/// so renaming a prefab silently drops it to defaults.
/// </summary>
public class skilldelete : MonoBehaviour {

    //스킬 관련
    private SpriteRenderer spriteRenderer;           // 자식 오브젝트의 SpriteRenderer 컴포넌트
    private BoxCollider2D boxcollider;          // 자식 오브젝트의 BoxCollider2D 컴포넌트

    //스킬 원계수
    public int Dmg;                         // 피해량(원계수)
    private int skillnumber;                // 스킬 넘버(보스 스킬 전용)
    private float gametime;                 // 스킬 지속시간(내부용 데이터)

    //프리팹 관련
    public GameObject bossstuneffect;                   // 보스 스킬_스턴 이펙트

    //스테이지 넘버
    private int datan;
    private int stage;

	// Use this for initialization
	void Start () {
        // Read once at spawn, so a clone keeps the skill number that was current when it appeared
        // even if the key changes later.
        skillnumber = PlayerPrefs.GetInt("bossskillnumber");    // 보스 스킬 넘버 가져오기(보스 스킬 전용)

        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>(); // 객체의 SpriteRenderer 컴포넌트 가져오기
        boxcollider = this.gameObject.GetComponent<BoxCollider2D>(); // 객체의 BoxCollider2D 컴포넌트 가져오기

        //스테이지 넘버 가져오기
        datan = PlayerPrefs.GetInt("datanumber");
        // Stage is stored per save slot, keyed by the slot number read just above; both reads must
        // stay in this order.
        stage = PlayerPrefs.GetInt("stage_" + datan);

        //프리팹 가져오기
        bossstuneffect = Resources.Load("Prefabs/skill/bossskill/bossstuneffect") as GameObject;

        //객체에 따른 피해량 및 크기 설정
        if (transform.name == "bossscar(Clone)") //보스 스킬_스칼
        {
            Dmg = 300;
        } 
        else if (transform.name == "bosssmash(Clone)") //보스 스킬_스매시
        {
            // Smash is sized only on stages 4 and 11; elsewhere Dmg keeps its inspector value and
            // the prefab keeps its scale.
            if (stage == 4) {
                if (skillnumber == 1) {
                    Dmg = 1000;
                    transform.localScale = new Vector2(0.7f, 0.7f);
                } else if (skillnumber == 2) {
                    Dmg = 3000;
                    // Stronger smash variants are tinted dark red so the player can tell them
                    // apart from the weaker one.
                    spriteRenderer.color = new Color(0.6f, 0f, 0f, 1f);
                    transform.localScale = new Vector2(3f, 3f);
                }
            } else if (stage == 11) {
                Dmg = 10000;
                spriteRenderer.color = new Color(0.6f, 0f, 0f, 1f);
                transform.localScale = new Vector2(1.5f, 1.5f);   
            }

        }
        else if (transform.name == "bubblepang(Clone)") //보스 스킬_버블팡
        {
            // Bubblepang sets no damage here, only doubles its size for skill 2.
            if (skillnumber == 2)
            {
                transform.localScale = new Vector2(2f, 2f);
            }
        }
        else if (transform.name == "bossblizzard(Clone)") //보스 스킬_블리자드
        {
            Dmg = 2000;
        }
        else if (transform.name == "bossstun(Clone)") //보스_스킬_스턴
        {
            Dmg = 1000;
        }
        else if (transform.name == "bosstriple(Clone)") //보스_스킬_트리플
        {
            Dmg = 1000;
        }
        else if (transform.name == "bossearth(Clone)") //보스_스킬_어스
        {
            Dmg = 4000;
        }
        else if (transform.name == "bosslightning(Clone)") //보스_스킬_라이트닝
        {
            Dmg = 4000;
        } 
        else if (transform.name == "explosion(Clone)") //9스테이지_스킬_지뢰폭발
        {
            Dmg = 10000;
        } 
        else if (transform.name == "sworddancing(Clone)") //11스테이지_스킬_폭풍소드
        {
            Dmg = 50000;
        }
	}
	
	// Update is called once per frame
	void Update () {
        // The stun effect clone lives 2 seconds; clearing the key on removal lets the next stun
        // apply again.
        if (transform.name == "bossstuneffect(Clone)") //보스_스킬_스턴이펙트 객체 지속시간 2초
        {
            gametime += Time.deltaTime;

            if (gametime > 2f)
            {
                PlayerPrefs.SetInt("bosstriple", 0); //보스_스킬_스턴이펙트 객체가 사라질시 스킬_스턴의 스킬 중첩 방지
                Object.Destroy(this.gameObject);
            }
        }

        //폭발,폭풍칼날 공통
            if (transform.name == "explosion(Clone)") {
                gametime += Time.deltaTime;
                if (gametime > 0.1f) {
                    boxcollider.size = new Vector2(0f, 0f);
                }
            } 
            else if (transform.name == "sworddancing(Clone)") {
                gametime += Time.deltaTime;
                if (gametime > 0.1f) {
                    boxcollider.size = new Vector2(0f, 0f);
                }
            }

	}

    /// <summary>
    /// No caller in this class; presumably invoked by name, for example from an animation event, so
    /// the name must stay.
    /// </summary>
    void delete()
    {
        Object.Destroy(this.gameObject);
    }

    //자식 오브젝트와 충돌했을 때(메서드)
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only the object named exactly "0_Monster" triggers these effects.
        if (other.transform.name == "0_Monster")
        {
            if (transform.name == "bossstun(Clone)")
            {
                // Set to 1 before spawning the effect; the effect clears it to 0 after 2 seconds.
                PlayerPrefs.SetInt("bosstriple", 1); //보스_스킬_스턴의 스턴 적용중(1)
                Instantiate(bossstuneffect, new Vector3(other.transform.localPosition.x, other.transform.localPosition.y + 1f, -3f), Quaternion.identity);    //스턴 이펙트 생성
            }
            else if (transform.name == "bossblizzard(Clone)")
            {
                // Blizzard and earth hit once: the collider collapses on first contact so later
                // frames do not trigger again.
                boxcollider.size = new Vector2(0f, 0f);
            }
            else if (transform.name == "bossearth(Clone)")
            {
                boxcollider.size = new Vector2(0f, 0f);
            }
        }
    }
}
