using UnityEngine;

/// <summary>
/// Flash on the energy bar; only the energyeffect_0 clone also positions the flash and rolls over
/// surplus energy.
/// </summary>
public class effectenergy : MonoBehaviour {

    //에너지 임시적 값
    private SpriteRenderer spriteRenderer;

    //에너지 단위
    private float EnergyUnit;
    private int EnergyControl;
    private float EnergyPos;
    private float EnergySca;

    //에너지 데이터베이스
    private int Energy;
    private int MaxEnergy;
    private int accumulatepoint;        // 보유중인 에너지 증폭치 수

    //에너지 스프라이트
    private float op = 1f;  // 에너지 타격시 투명도(투명->사라짐)

    //에너지 기본 설정
    private float gametime;     // 에너지 지속시간(내부용)
    private int datan;          // 스테이지_캐릭터 넘버(에너지 나선 효과)

	// Use this for initialization
	void Start () {
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>(); //객체의 SpriteRenderer 컴포넌트 가져오기

        //에너지 이펙트 우측 경험치 사용
        if (transform.name == "energyeffect_0(Clone)") {

            //캐릭터 넘버(에너지 나선 효과_MAX)
            datan = PlayerPrefs.GetInt("datanumber");

            Energy = PlayerPrefs.GetInt("energy_" + datan);                         //보유중인 에너지 양
            accumulatepoint = PlayerPrefs.GetInt("accumulatepoint_" + datan);       //보유중인 에너지 증폭치수
            // Capacity is 10 per accumulate point; with zero points the cap is 0 and the loop
            // below never ends for any positive energy.
            MaxEnergy = accumulatepoint * 10;                                       //보유중인 에너지 최대치량

            //에너지 레벨 및 증폭치 산출
            if (Energy >= MaxEnergy) {

                // Surplus rolls over and each step is saved: energy 35 with 2 points gives 15 left
                // at 3 points. Energy exactly equal to the cap does not roll over.
                while (Energy > MaxEnergy) {
                    Energy -= MaxEnergy;
                    accumulatepoint++;
                    PlayerPrefs.SetInt("accumulatepoint_" + datan, accumulatepoint);
                    MaxEnergy = accumulatepoint * 10;
                }
            }

            EnergyUnit = MaxEnergy * 0.01f;
            // Fill percentage in whole steps, 0 to 100, used to scale and position the bar.
            EnergyControl = (int)(Energy / EnergyUnit);
            // Shifts the bar right as it grows so it extends from a fixed left edge: 50 % puts it
            // at 0.6625 with scale 0.5.
            EnergyPos = (float)0.01275f * EnergyControl + 0.025f;
            EnergySca = (float)0.01f * EnergyControl;

            //에너지 이펙트 가로세로 증가
            transform.localPosition = new Vector3(EnergyPos, 5.8f, -1f);
            transform.localScale = new Vector3(EnergySca, 1f, 1f);
        }
	}
	
	// Update is called once per frame
	void Update () {
        gametime += Time.deltaTime;

        // Fades by a fixed 0.05 per frame, so the fade speed follows frame rate, not time.
        op -= 0.05f;    // 에너지 이펙트 타격시 투명도(투명->사라짐)
        spriteRenderer.color = new Color(1f, 1f, 1f, op);

        // The half-second lifetime is time-based; at 60 fps alpha reaches 0 in about 20 frames.
        if (gametime > 0.5f) //객체 지속시간 0.5초
        {
            Object.Destroy(this.gameObject);
        } 
	}
}
