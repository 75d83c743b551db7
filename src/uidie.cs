/*
 * Moves a single reward pickup from its spawn point to a fixed HUD point and banks its value.
 * Start reads the clone name to set its value, a random scatter point near the spawn and a fixed
 * target. For energy pickups it also sets the current monster's sprite. Update runs two phases
 * chosen by speedstate: an eased drift to the scatter point for half a second, then an
 * accelerating flight to the target. On reaching the target's height it adds its value to the
 * slot's energy or experience total in PlayerPrefs, spawns two effect prefabs there and destroys
 * itself.
 */
using UnityEngine;

public class uidie : MonoBehaviour {

	SpriteRenderer spriteRenderer;

	public Sprite slime;
	public Sprite bat;
	public Sprite ghost;
	
	/// <summary>
	/// speed scales each phase-2 step and grows every frame by the fraction acc; slow is the share
	/// of the remaining gap covered per frame in phase 1.
	/// </summary>
	double speed = 0.1f; 
	double acc = 0.05f; 
	double slow = 0.07f; 
	float gametime;
	
	/// <summary>
	/// pos1 is the current position, pos2 the scatter point and later the phase-2 position, pos3
	/// the target; ddis is one tenth of the pos2-to-pos3 vector, fixed when phase 2 begins.
	/// </summary>
	double pos1x;
	double pos1y;
	double pos2x;
	double pos2y;
	double pos3x;
	double pos3y;
	double disx;
	double disy;
	double ddisx;
	double ddisy;
	double posx;
	double posy;
	double dx;
	double dy;
	double speedx;
	double speedy;

	int datan;
	int monster;
	/// <summary>
	/// Lowercase energy and exp hold this pickup's value; the capitalised fields are scratch copies
	/// of the saved totals.
	/// </summary>
	int energy;
	int Energy;
	int exp;
	int Exp;

	public int speedstate=1;
	public GameObject energyeffect;
	public GameObject energyeffect1;
	public GameObject expeffect;
	public GameObject expeffect1;
	
	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt("datanumber");
		monster = PlayerPrefs.GetInt("monster_"+datan) ;
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

		energyeffect = Resources.Load("Prefabs/effect/energyeffect_0") as GameObject;
		energyeffect1 = Resources.Load("Prefabs/effect/energyeffect_1") as GameObject;
		expeffect = Resources.Load("Prefabs/effect/expeffect_0") as GameObject;
		expeffect1 = Resources.Load("Prefabs/effect/expeffect_1") as GameObject;

		// Replaces the field default, so each pickup accelerates at its own random rate between
		// 0.03 and 0.08.
		acc= UnityEngine.Random.Range(0.03f,0.08f);

		pos1x=transform.localPosition.x;
		pos1y=transform.localPosition.y;	

		if(transform.name == "energy_0(Clone)"){
			if(monster==0){
				spriteRenderer.sprite = slime;
			} else if(monster==1){
				spriteRenderer.sprite = bat;
			} else if(monster==2){
				spriteRenderer.sprite = ghost;
			}
			// The integer Range overload returns -10 to 9, so the offset here runs from -0.8 to
			// 0.72 per axis; larger denominations below use bigger multipliers and scatter wider.
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.08f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.08f);
			energy = 1 ;
			// Energy pickups fly to (1.3, 5.8); experience pickups below use (-1.8, 5.8).
			pos3x = 1.3f;
			pos3y = 5.8f;		
		}
		
		else if(transform.name == "energy_1(Clone)"){
			if(monster==0){
				spriteRenderer.sprite = slime;
			} else if(monster==1){
				spriteRenderer.sprite = bat;
			} else if(monster==2){
				spriteRenderer.sprite = ghost;
			}
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.1f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.1f);
			energy = 10 ;
			pos3x = 1.3f;
			pos3y = 5.8f;		
		}
		
		else if(transform.name == "energy_2(Clone)"){
			if(monster==0){
				spriteRenderer.sprite = slime;
			} else if(monster==1){
				spriteRenderer.sprite = bat;
			} else if(monster==2){
				spriteRenderer.sprite = ghost;
			}
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.12f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.12f);
			energy = 100 ;
			pos3x = 1.3f;
			pos3y = 5.8f;		
		}
		else if(transform.name == "energy_3(Clone)"){
			if(monster==0){
				spriteRenderer.sprite = slime;
			} else if(monster==1){
				spriteRenderer.sprite = bat;
			} else if(monster==2){
				spriteRenderer.sprite = ghost;
			}
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.14f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.14f);
			energy = 1000 ;
			pos3x = 1.3f;
			pos3y = 5.8f;		
		}

		else if(transform.name == "energy_4(Clone)"){
			if(monster==0){
				spriteRenderer.sprite = slime;
			} else if(monster==1){
				spriteRenderer.sprite = bat;
			} else if(monster==2){
				spriteRenderer.sprite = ghost;
			}
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.16f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.16f);
			energy = 10000 ;
			pos3x = 1.3f;
			pos3y = 5.8f;		
		}

		else if(transform.name == "exp_0(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.08f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.08f);
			exp = 10 ;
			pos3x = -1.8f;
			pos3y = 5.8f;
		}
		
		else if(transform.name == "exp_1(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.08f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.08f);
			exp = 100 ;
			pos3x = -1.8f;
			pos3y = 5.8f;
		}
		
		else if(transform.name == "exp_2(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.1f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.1f);
			exp = 1000 ;
			pos3x = -1.8f;
			pos3y = 5.8f;	
		}
		else if(transform.name == "exp_3(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.1f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.1f);
			exp = 10000 ;
			pos3x = -1.8f;
			pos3y = 5.8f;	
		}

		else if(transform.name == "exp_4(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.12f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.12f);
			exp = 100000 ;
			pos3x = -1.8f;
			pos3y = 5.8f;
		}

		else if(transform.name == "exp_5(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.12f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.12f);
			exp = 1000000 ;
			pos3x = -1.8f;
			pos3y = 5.8f;
		}

		else if(transform.name == "exp_6(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.14f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.14f);
			exp = 10000000 ;
			pos3x = -1.8f;
			pos3y = 5.8f;
		}

		else if(transform.name == "exp_7(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.14f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.14f);
			exp = 100000000 ;
			pos3x = -1.8f;
			pos3y = 5.8f;
		}
		
		else if(transform.name == "exp_8(Clone)"){
			pos2x=(transform.localPosition.x + Random.Range(-10, 10) * 0.16f);
		    pos2y=(transform.localPosition.y + Random.Range(-10, 10) * 0.16f);
			exp = 1000000000 ;
			pos3x = -1.8f;
			pos3y = 5.8f;
		}
	}

	// Update is called once per frame
	void Update () {

		gametime+=Time.deltaTime;
		
		pos1x=transform.localPosition.x;
		pos1y=transform.localPosition.y;
		
		if(speedstate==1){

			// Each frame covers 7% of the remaining gap to the scatter point, counted per frame
			// rather than per second: after 30 frames about 0.93^30 ≈ 11% of the gap is left.
			dx = pos2x-pos1x;
			dy = pos2y-pos1y;
			speedx = dx * slow;
			speedy = dy * slow;
			
			pos1x=pos1x+ speedx;
			pos1y=pos1y+ speedy;
			transform.localPosition = new Vector3((float)pos1x, (float)pos1y, -3f);

			// The switch comes after this frame's move, and pos2 is reset to the reached position
			// so phase 2 starts exactly where phase 1 stopped.
			if(gametime>0.5f){
				speedstate=2;
				pos2x=transform.localPosition.x;
				pos2y=transform.localPosition.y;
				disx = pos3x - pos2x;
				disy = pos3y - pos2y;
				ddisx = disx*0.1;
				ddisy = disy*0.1;
			}
		}

		else if(speedstate==2){
			// Only height is checked: the pickup is collected once y reaches 0.2 below the target,
			// whatever its x.
			if(transform.localPosition.y<(pos3y-0.2f)){
				// speed grows geometrically before each use; with acc 0.05 the share of the gap
				// covered after n frames is 0.21 × (1.05^n − 1), which first passes the full gap
				// at n = 36.
				speed += speed * acc ;
				
				pos2x=pos2x+ speed * ddisx;
				pos2y=pos2y+ speed * ddisy;
				transform.localPosition = new Vector3((float)pos2x, (float)pos2y, -3f);
			}
			else{
				if(transform.name == "energy_0(Clone)"){
					// Read, add and write on the slot's saved total, so pickups arriving on the
					// same frame each add their own value in turn.
					Energy = PlayerPrefs.GetInt("energy_"+datan) ;
					Energy += energy;
					PlayerPrefs.SetInt("energy_"+datan ,Energy);				
					
					Instantiate(energyeffect, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
					Instantiate(energyeffect1, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
				}
				else if(transform.name == "energy_1(Clone)"){
					Energy = PlayerPrefs.GetInt("energy_"+datan) ;
					Energy += energy;
					PlayerPrefs.SetInt("energy_"+datan ,Energy);
					
					Instantiate(energyeffect, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
					Instantiate(energyeffect1, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
				}
				else if(transform.name == "energy_2(Clone)"){
					Energy = PlayerPrefs.GetInt("energy_"+datan) ;
					Energy += energy;
					PlayerPrefs.SetInt("energy_"+datan ,Energy);
					
					Instantiate(energyeffect, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
					Instantiate(energyeffect1, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
				}

				else if(transform.name == "energy_3(Clone)"){
					Energy = PlayerPrefs.GetInt("energy_"+datan) ;
					Energy += energy;
					PlayerPrefs.SetInt("energy_"+datan ,Energy);
					
					Instantiate(energyeffect, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
					Instantiate(energyeffect1, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
				}

				else if(transform.name == "energy_4(Clone)"){
					Energy = PlayerPrefs.GetInt("energy_"+datan) ;
					Energy += energy;
					PlayerPrefs.SetInt("energy_"+datan ,Energy);
					
					Instantiate(energyeffect, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
					Instantiate(energyeffect1, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
				}

				else{
					// Every name other than the five energy clones lands here; with exp still 0
					// such a pickup adds nothing but still spawns the effects.
					Exp = PlayerPrefs.GetInt("exp_"+datan) ;
					// Held at the largest int, so a huge total never wraps round to a negative one.
					Exp = (int)System.Math.Min((long)Exp + exp, int.MaxValue);
					PlayerPrefs.SetInt("exp_"+datan ,Exp);

					Instantiate(expeffect, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
					Instantiate(expeffect1, new Vector3((float)pos3x, (float)pos3y,-1f), Quaternion.identity);
				}


				// Destroying here stops the value from being added again on the next frame.
				Destroy(this.gameObject);
			}
		}
	}
}
