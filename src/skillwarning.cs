using UnityEngine;

/// <summary>
/// Warning marker shown before a boss skill: it fades or pulses its alpha, and when the warning
/// time passes it may spawn the real skill and then removes itself.
/// </summary>
public class skillwarning : MonoBehaviour {

    //스킬 관련
    private SpriteRenderer spriteRenderer;           // 자식 오브젝트의 SpriteRenderer 컴포넌트
    public int skillnumber;                 // 보스 스킬 넘버(보스 스킬 전용)

    //스킬 변동치
    private float a;            //투명도 변수
    private float gametime;     //스킬직전 경과시간
    private float warningtime;  //스킬직전 지속시간
    private bool plus = true;

    //프리팹 관련
    public GameObject explosion;                    // 폭발(9스테이지 전용)
    public GameObject sworddancing;                 // 폭풍칼날(11스테이지 신속성 전용)

    // 스테이지 넘버
    private int datan;
    private int stage;

	// Use this for initialization
	void Start () {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>(); //객체의 SpriteRenderer 컴포넌트 가져오기

        //스테이지 넘버 가져오기
        datan = PlayerPrefs.GetInt("datanumber");
        stage = PlayerPrefs.GetInt("stage_" + datan);

        // Uses a different key from the skill number that skilldelete reads.
        skillnumber = PlayerPrefs.GetInt("bossskillstartnumber");   //스킬 넘버 가져오기

        //프리팹 가져오기
        explosion = Resources.Load("Prefabs/skill/bossskill/explosion") as GameObject;
        sworddancing = Resources.Load("Prefabs/skill/bossskill/sworddancing") as GameObject;

        //객체에 따른 색상, 크기, 지속시간 설정
        if (stage == 5) {
            // Alpha starts at 0 so the marker fades in.
            spriteRenderer.color = new Color(0f, 0f, 1f, 0f);
            warningtime = 3f;
        } else if (stage == 8) {
            if (skillnumber == 1) {
                spriteRenderer.color = new Color(1f, 0.8f, 0f, 0f);
                transform.localScale = new Vector2(1.08f, 0.6f);
                warningtime = 1.5f;
            } else if (skillnumber == 2) {
                spriteRenderer.color = new Color(0f, 0.6f, 1f, 0f);
                transform.localScale = new Vector2(0.36f, 0.36f);
                warningtime = 1.5f;
            }
        } else if (stage == 9) {
            spriteRenderer.color = new Color(1f, 0f, 0f, 0f);
            warningtime = 4f;
        } else if(stage == 11) {
            spriteRenderer.color = new Color(1f, 1f, 0f, 0f);
            transform.localScale = new Vector2(0.95f, 1.85f);
            warningtime = 4f;
        }

    }
	
	// Update is called once per frame
	void Update () {
        // Timing runs only at normal speed; while paused or at any other time scale the warning
        // freezes.
        if (Time.timeScale == 1.0f) // 몬스터 공격 중일 때
        {
            gametime += Time.deltaTime;

            if (stage == 9) {
                // Stages 9 and 11 ramp alpha up once, by 0.01 per frame and with no clamp; other
                // stages pulse between about 0.3 and 1 in steps of 0.05.
                a += 0.01f;
            } else if (stage == 11) {
                a += 0.01f;
            } else if (plus) {
                a += 0.05f;             // 투명도가 증가하면서
                if (a > 1f) {           // 투명도가 1을 넘어서면
                    plus = false;
                }
            } else {
                a -= 0.05f;             // 투명도가 감소하면서
                if (a < 0.3f) {           // 투명도가 0.3보다 작아시면
                    plus = true;
                }
            }

            if (stage == 5) {
                spriteRenderer.color = new Color(0f, 0f, 1f, a);            //투명도 적용
            } else if (stage == 8) {
                if (skillnumber == 1) {
                    spriteRenderer.color = new Color(1f, 0.8f, 0f, a);      //투명도 적용
                } else if (skillnumber == 2) {
                    spriteRenderer.color = new Color(0f, 0.6f, 1f, a);      //투명도 적용
                }
            } else if(stage == 9) {
                spriteRenderer.color = new Color(1f, 0f, 0f, a);            //투명도 적용
            } else if (stage == 11) {
                spriteRenderer.color = new Color(1f, 1f, 0f, a);            //투명도 적용
            }

            // Only stages 9 and 11 spawn a follow-up skill; the rest just end.
            if (gametime > warningtime) {   //스킬객체 지속시간이 기본 경고시간보다 크면
                if (stage == 9) {           //지뢰폭발 스킬 실행
                    Instantiate(explosion, new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, -3f), Quaternion.identity);
                } else if (stage == 11) {   //폭풍칼날 스킬 실행
                    // The sword dance is tilted 30 degrees around Z.
                    Instantiate(sworddancing, new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, -3f), Quaternion.Euler(new Vector3(0, 0, 30)));
                }
                Object.Destroy(this.gameObject);            // 경보 종료
            }
        }

	}
}
