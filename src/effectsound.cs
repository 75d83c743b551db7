using UnityEngine;

public class effectsound : MonoBehaviour {
	AudioSource audioSource;
	int es;

	// Use this for initialization
	void Start () 
	{
		audioSource = gameObject.GetComponent<AudioSource> ();

		es= PlayerPrefs.GetInt("es");
		
		if(es == 0)
		{
			audioSource.Play();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Volume follows the setting each frame, so muting silences a sound already playing.
		es= PlayerPrefs.GetInt("es");
		
		if (es == 0)
		{
			audioSource.volume = 1;
		}
		else
		{
			audioSource.volume = 0;	
		}
	}
}
