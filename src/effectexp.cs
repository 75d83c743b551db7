using UnityEngine;

/// <summary>
/// Flash on the experience bar; only the expeffect_0 clone also rolls over surplus exp into levels
/// and saves them.
/// </summary>
public class effectexp : MonoBehaviour {

    //경험치 임시적 값
    private SpriteRenderer spriteRenderer;

    //경험치 단위
    private float ExpUnit;
    private int ExpControl;
    private float ExpPos;
    private float ExpSca;

    //경험치 데이터베이스
    private int Exp;
    private int MaxExp;
    private int level;

    //경험치 스프라이트
    private float op = 1f;  // 경험치 타격시 투명도(투명->사라짐)

    //경험치 기본 설정
    private float gametime;     // 경험치 지속시간(내부용)
    private int datan;          // 스테이지_캐릭터 넘버(경험치 나선 효과)

	// Use this for initialization
	void Start () {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>(); // 객체의 SpriteRenderer 컴포넌트 가져오기
        
        //경험치 이펙트 우측 경험치 사용
        if (transform.name == "expeffect_0(Clone)") {

            //캐릭터 넘버(경험치 나선 효과_MAX)
            datan = PlayerPrefs.GetInt("datanumber");

            Exp = PlayerPrefs.GetInt("exp_" + datan);               //보유중인 경험치 양
            level = PlayerPrefs.GetInt("level_" + datan);           //보유중인 레벨치 수
            // Level-up cost is 100 times the cube of the level: level 2 needs 800. Level 0 gives a
            // cap of 0 and the loop never ends for positive exp, and large levels overflow int.
            MaxExp = level * level * level * 100;                   //보유 중인 레벨치 최대치량(레벨 N제곱 100N)

            //경험치 레벨 산출
            if (Exp >= MaxExp) {

                // Level 1 with 250 exp becomes level 2 with 150 exp. Exp exactly equal to the cap
                // stays unrolled.
                while (Exp > MaxExp) {
                    Exp -= MaxExp;
                    level++;
                    PlayerPrefs.SetInt("level_" + datan, level);
                    MaxExp = level * level * level * 100;
                }
            }

            ExpUnit = MaxExp * 0.01f;
            // Whole-percent fill from 0 to 100; 400 of 800 gives 50.
            ExpControl = (int)(Exp / ExpUnit);
            ExpPos = (float)0.01275f * ExpControl + 0.025f;
            ExpSca = (float)0.01f * ExpControl;

            //경험치 이펙트 가로세로 증가
            transform.localPosition = new Vector3(ExpPos, 5.8f, -1f);
            transform.localScale = new Vector3(ExpSca, 1f, 1f);
        }
	}
	
	// Update is called once per frame
	void Update () {
        gametime += Time.deltaTime;

        op -= 0.05f;    // 경험치 이펙트 타격시 투명도(투명->사라짐)
        spriteRenderer.color = new Color(1f, 1f, 1f, op);

        if (gametime > 0.5f) //객체 지속시간 0.5초
        {
            Object.Destroy(this.gameObject);
        } 
	}
}
