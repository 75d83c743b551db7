using UnityEngine;

public class buttonsound : MonoBehaviour {
	AudioSource audioSource;
	int es;

	// Use this for initialization
	void Start () 
	{
		audioSource = gameObject.GetComponent<AudioSource> ();
		es = PlayerPrefs.GetInt("es");
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame so a setting changed elsewhere applies to the next click.
		es= PlayerPrefs.GetInt("es");
	}

	void OnMouseDown()
	{
		if(es == 0)
		{
			audioSource.Play();
		}
	}
}
