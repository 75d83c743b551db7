using UnityEngine;

public class backgroundsound : MonoBehaviour {
	AudioSource audioSource;
	int bs;

	// Use this for initialization
	void Start () 
	{
		audioSource = gameObject.GetComponent<AudioSource> ();

		// A stored value of 0 means music is on, so a missing key also plays it.
		bs = PlayerPrefs.GetInt("bs");
		
		if(bs == 0)
		{
			audioSource.Play();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
