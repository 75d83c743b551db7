/*
 * Shows, on a bat or ghost lock label chosen by object name, the unlock rule and how many more
 * viewings are needed, and sets the text alpha to zero once that creature is unlocked.
 */
using UnityEngine;

public class lockmonster : MonoBehaviour
{
	private TextMesh textmesh;

	private int watchnum;
	private int locknum;

	private int slimeending;
	private int batending;

	private string text;
	private string battext = "You can choose bat\nwhen view the slime ending or\nvideo ads 5 times view.";
	private string ghosttext = "You can choose ghost\nwhen view the bat ending or\nvideo ads 10 times view.";

	void Start()
	{
		textmesh = gameObject.GetComponent<TextMesh>();
		watchnum = PlayerPrefs.GetInt("watchnum");
		slimeending = PlayerPrefs.GetInt("slimeending");
		batending = PlayerPrefs.GetInt("batending");

		if(transform.name =="battext_2")
		{
			locknum = 5;
			text = battext;

			if(watchnum >= 5 || slimeending == 1)
			{
				textmesh.color = new Color(1f, 1f, 1f, 0f); // 텍스트 알파값 0 (texture alpha value 0)
			}
		}
		else if (transform.name == "ghosttext_2")
		{
			locknum = 10;
			text = ghosttext;

			if(watchnum >= 10 || batending == 1)
			{
				textmesh.color = new Color(1f, 1f, 1f, 0f); // 텍스트 알파값 0 (texture alpha value 0)
			}
		}

		// The remaining count is locknum - watchnum, e.g. 10 - 3 = 7 for the ghost; it is written
		// even when the text is hidden, and it can be zero or negative then.
		textmesh.text = text + "\nrequired number of viewing : " + string.Format("{0}", (locknum - watchnum));
	}
	
	// Update is called once per frame
	void Update()
	{
	}
}
