/*
 * Forces the screen resolution and gives the Escape key a per-scene meaning: quitting, going back
 * a scene, closing an open popup, or pausing and resuming play. Which popup is open is inferred
 * from how many children this object has, so the counts below must match the scene's setup.
 */
using UnityEngine;

public class screen : MonoBehaviour {
	public GameObject option;
	public GameObject _money;
	public GameObject _balloon;
	public GameObject stageselect;
	public GameObject skillballoon;
	public GameObject _exit;
	public GameObject exitbox;
	public GameObject delete;

	int datan;
	// Use this for initialization
	void Start () 
	{

		datan = PlayerPrefs.GetInt ("datanumber");

		// Forces 720x1280 fullscreen each time a scene with this script starts.
		Screen.SetResolution (720,1280,true);

		if (Application.loadedLevelName == "1_main") {
			exitbox = Resources.Load ("Prefabs/exit") as GameObject;
		} else if (Application.loadedLevelName == "6_ingame") {
			option = GameObject.FindWithTag ("Option");
			_money = GameObject.FindWithTag ("money");
			_balloon = GameObject.FindWithTag ("balloon");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Application.loadedLevelName == "0_logo") {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.Quit ();
			}
		} else if (Application.loadedLevelName == "1_main") {
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// With 5 children no exit box is open, so one is created and parented here; that
				// makes 6, and the next Escape destroys it.
				if(transform.childCount == 5)
				{
					GameObject _exitbox = Instantiate(exitbox,new Vector3(0,0,-2),Quaternion.identity) as GameObject;
					_exitbox.transform.parent = transform;
				}
				else if(transform.childCount == 6)
				{
					_exit = GameObject.FindWithTag("exit");
					Destroy(_exit);
				}
			}
		} else if (Application.loadedLevelName == "2_select_file") {
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				if(transform.childCount == 2)
				{
					Application.LoadLevel("1_main");
				}
				else if(transform.childCount == 3)
				{
					delete = GameObject.FindWithTag("delete");
					Destroy(delete);
				}
			}
		} else if (Application.loadedLevelName == "3_stage") {	
			if (Input.GetKeyDown (KeyCode.Escape))	
			{
				// Six children means no popup is open, seven means the stage-select popup is open,
				// and eight means the skill balloon is open as well; clickbool is reset to 0
				// whenever they close.
				if(transform.childCount == 6)
				{
					Application.LoadLevel("2_select_file");
				}
				else if (transform.childCount == 7)
				{
					stageselect = GameObject.FindWithTag("Stageselect");
					PlayerPrefs.SetInt("clickbool",0);
					Destroy (stageselect);
				}
				else if (transform.childCount == 8)
				{
					stageselect = GameObject.FindWithTag("Stageselect");
					skillballoon = GameObject.FindWithTag("skillballoon");
					PlayerPrefs.SetInt("clickbool",0);
					Destroy (stageselect);
					Destroy (skillballoon);					
				}
					
			}
		} else if (Application.loadedLevelName == "4_select_monster") {
			if(Input.GetKeyDown (KeyCode.Escape))
			{
				// Leaving monster selection discards this slot's monster choice before returning
				// to file selection.
				PlayerPrefs.DeleteKey("monster_"+datan);
				Application.LoadLevel("2_select_file");
			}
		} else if(Application.loadedLevelName == "6_ingame")
		{		
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// Pauses only when the balloon has exactly two children and time is running; any
				// other count resumes play and pushes the option panel back to z = 3.
				if(_balloon.transform.childCount == 2)
				{
					if(Time.timeScale == 1)
					{
						Time.timeScale = 0;
						// The option panel is brought forward to z = -3 only while the money
						// object sits at z = 3.
						if (_money.transform.localPosition.z == 3)
						{
							option.transform.localPosition = new Vector3(0,0,-3);
						}
					}
				}
				else
				{
					if(Time.timeScale == 0)
					{
						option.transform.localPosition = new Vector3(0,0,3);
						Time.timeScale=1;
					}
				}
			}
		} else if (Application.loadedLevelName == "8_result"){
			if(Input.GetKeyDown (KeyCode.Escape))		
			{		
				Application.LoadLevel("3_stage");
			}
		}	
	}
}
