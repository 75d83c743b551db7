/*
 * Shows the saved "Hptext" or "Mptext" integer on this object's TextMesh, chosen by the object's
 * name, and polls PlayerPrefs every frame.
 */
using UnityEngine;

public class uihpmptext : MonoBehaviour {

	TextMesh textmesh;
	int Hp;
	int oldHp;
	int Mp;
	int oldMp;
	
	// Use this for initialization
	void Start () {	
		textmesh = gameObject.GetComponent<TextMesh>();

		if(transform.name=="5_hptext"){
			Hp = PlayerPrefs.GetInt("Hptext") ;
			textmesh.text = string.Format ("{0}", Hp);
		
		}else if(transform.name=="6_mptext"){
			Mp = PlayerPrefs.GetInt("Mptext") ;
			textmesh.text = string.Format ("{0}", Mp);
		
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.name=="5_hptext"){
			Hp = PlayerPrefs.GetInt("Hptext") ;
			// Text is rebuilt only on change; oldHp starts at 0, so a nonzero value is rewritten
			// once on the first frame.
			if(oldHp!=Hp){
				textmesh.text = string.Format ("{0}", Hp);
				oldHp=Hp;
			}
		
		}else if(transform.name=="6_mptext"){	
			Mp = PlayerPrefs.GetInt("Mptext") ;
			if(oldMp!=Mp){
				textmesh.text = string.Format ("{0}", Mp);
				oldMp=Mp;
			}
		
		}
	}
}
