/*
 * Handles a key-locked reward box that lasts up to seven seconds. When the object named
 * "0_Monster" enters its trigger and the saved key count for the current save slot is positive,
 * the box spends a key and swaps to the open sprite. It then breaks the stage's energy and
 * experience rewards into pickup prefabs by denomination. Otherwise it only plays the current
 * monster's sound. Slot, monster, stage and key count come from PlayerPrefs, and the spent key is
 * written back there.
 */
using UnityEngine;

public class uibox : MonoBehaviour {
	
	SpriteRenderer spriteRenderer;
	BoxCollider2D boxcollider;
	AudioSource audiosource;

	public AudioClip slime;
	public AudioClip bat;
	public AudioClip ghost;
	public AudioClip box;

	public Sprite boxopen;

	public GameObject energy_4;
	public GameObject energy_3;
	public GameObject energy_2;
	public GameObject energy_1;
	public GameObject energy_0;

	public GameObject exp_0;
	public GameObject exp_1;
	public GameObject exp_2;
	public GameObject exp_3;
	public GameObject exp_4;
	public GameObject exp_5;
	public GameObject exp_6;
	public GameObject exp_7;

	/// <summary>
	/// Per-frame copy of the saved key count for this slot; Update refreshes it, so the trigger
	/// sees keys gained or spent elsewhere since the last frame.
	/// </summary>
	int keynum;
	/// <summary>
	/// gametime advances only while the open sprite is shown and removes the box 2 seconds after
	/// opening; deletetime removes it 7 seconds after spawn.
	/// </summary>
	float gametime;
	float deletetime;

	/// <summary>
	/// Reward amounts for the stage; the create methods subtract them down to their remainder.
	/// </summary>
	int Energy;
	int Exp;
	int es;
	int datan;
	int monster;
	int stage;

	/// <summary>
	/// Spawn point captured once in Start; every reward pickup appears here at z = -3, even if the
	/// box later moves.
	/// </summary>
	float enermyx;
	float enermyy;

	// Use this for initialization
	void Start () {	
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		boxcollider = gameObject.GetComponent<BoxCollider2D>();
		audiosource = gameObject.GetComponent<AudioSource>();

		datan = PlayerPrefs.GetInt("datanumber");
		monster = PlayerPrefs.GetInt("monster_"+datan) ;
		stage = PlayerPrefs.GetInt("stage_"+datan) ;

		energy_4 = Resources.Load("Prefabs/effect/energy_4") as GameObject;
		energy_3 = Resources.Load("Prefabs/effect/energy_3") as GameObject;
		energy_2 = Resources.Load("Prefabs/effect/energy_2") as GameObject;
		energy_1 = Resources.Load("Prefabs/effect/energy_1") as GameObject;
		energy_0 = Resources.Load("Prefabs/effect/energy_0") as GameObject;
		
		exp_0 = Resources.Load("Prefabs/effect/exp_0") as GameObject;
		exp_1 = Resources.Load("Prefabs/effect/exp_1") as GameObject;
		exp_2 = Resources.Load("Prefabs/effect/exp_2") as GameObject;
		exp_3 = Resources.Load("Prefabs/effect/exp_3") as GameObject;
		exp_4 = Resources.Load("Prefabs/effect/exp_4") as GameObject;
		exp_5 = Resources.Load("Prefabs/effect/exp_5") as GameObject;
		exp_6 = Resources.Load("Prefabs/effect/exp_6") as GameObject;
		exp_7 = Resources.Load("Prefabs/effect/exp_7") as GameObject;

		enermyx=transform.localPosition.x;
		enermyy=transform.localPosition.y;

		// Stages outside 1–10 leave Energy and Exp at 0, so opening such a box spawns no pickups.
		if(stage==1){
			Energy=70;
			Exp=5000;
		}
		else if(stage==2){
			Energy=300;
			Exp=40000;
		}
		else if(stage==3){
			Energy=1500;
			Exp=320000;
		}
		else if(stage==4){
			Energy=7000;
			Exp=900000;
		}
		else if(stage==5){
			Energy=12800;
			Exp=2600000;
		}
		else if(stage==6){
			Energy=19600;
			Exp=5400000;
		}
		else if(stage==7){
			Energy=27600;
			Exp=8600000;
		}
		else if(stage==8){
			Energy=35600;
			Exp=12300000;
		}
		else if(stage==9){
			Energy=45000;
			Exp=17000000;
		}
		else if(stage==10){
			Energy=56000;
			Exp=24000000;
		}

	}
	
	// Update is called once per frame
	void Update () {

		keynum = PlayerPrefs.GetInt("keynumber_"+datan);

		if(spriteRenderer.sprite == boxopen ){
			gametime+=Time.deltaTime;
			if(gametime>2){
				Destroy(this.gameObject);
			}
		}

		deletetime+=Time.deltaTime;
		if(deletetime>7){
			Destroy(this.gameObject);
		}

	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.transform.name=="0_Monster") {
			if(keynum>0){
				// Shrinking the collider to zero size leaves the opened box no trigger area for
				// the monster to enter again.
				boxcollider.size = new Vector2 (0f,0f);
				keynum-=1;
				PlayerPrefs.SetInt("keynumber_"+datan, keynum);
				spriteRenderer.sprite = boxopen;
				audiosource.clip = box;
				// Restarting the 7-second window lets the 2-second open timer in Update be the one
				// that removes the opened box.
				deletetime=0;
				
				Energycreate();
				Expcreate();
			}
			else if(monster==0){
				audiosource.clip = slime;
			}else if(monster==1){
				audiosource.clip = bat;
			}else if(monster==2){
				audiosource.clip = ghost;
			}
		
			// The clip chosen above plays only when the stored "es" value is 0.
			es = PlayerPrefs.GetInt("es");
			if(es==0){
				audiosource.Play();
			}

		}	
	}
	
	/// <summary>
	/// Greedy split into pickups worth 10000, 1000, 100, 10 and 1, largest first; for stage 1,
	/// Energy 70 skips the first three loops and makes seven energy_1 pickups, which uidie counts
	/// as 10 each.
	/// </summary>
	void Energycreate(){
		while (Energy >= 10000){
			Energy-=10000;
			Instantiate(energy_4, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
    	while (Energy >= 1000) {
			Energy-=1000;
            Instantiate(energy_3, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Energy >= 100) {
			Energy-=100;
            Instantiate(energy_2, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Energy >= 10) {
			Energy-=10;
            Instantiate(energy_1, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Energy >= 1) {
			Energy-=1;
            Instantiate(energy_0, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
	}

	
	/// <summary>
	/// Same split for experience, from 100000000 down to 10, matching the values uidie gives exp_7
	/// through exp_0; stage 4's 900000 yields nine exp_4. A remainder below 10 spawns nothing.
	/// </summary>
	void Expcreate(){
		while (Exp >= 100000000){
			Exp-=100000000;
			Instantiate(exp_7, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Exp >= 10000000){
			Exp-=10000000;
			Instantiate(exp_6, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Exp >= 1000000){
			Exp-=1000000;
			Instantiate(exp_5, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Exp >= 100000){
			Exp-=100000;
			Instantiate(exp_4, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Exp >= 10000){
			Exp-=10000;
			Instantiate(exp_3, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Exp >= 1000) {
			Exp-=1000;
            Instantiate(exp_2, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Exp >= 100) {
			Exp-=100;
            Instantiate(exp_1, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
		while (Exp >= 10) {
			Exp-=10;
            Instantiate(exp_0, new Vector3(enermyx, enermyy,-3f), Quaternion.identity);
		}
	}
}
