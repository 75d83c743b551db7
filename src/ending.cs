/*
 * Shows the ending scene for the monster type stored in the current save slot and fades its sprite
 * in or out on request. On the object named "ending", Start reads the slot number and monster type
 * from PlayerPrefs, picks the matching sprite, and spawns one leader and three followers as
 * children. Update runs on any object carrying this script. It polls the "endingnum" PlayerPrefs
 * key each frame and turns the sprite's alpha up or down in steps of 0.01 to match. Other scripts
 * drive the fade by writing that key.
 */
using UnityEngine;

public class ending : MonoBehaviour {

	SpriteRenderer spriteRenderer;
	public Sprite slimeending;
	public Sprite batending;
	public Sprite ghostending;
	int endingnum;
	/// <summary>
	/// Sprite alpha. It starts at 0, so the sprite stays invisible until "endingnum" becomes 1.
	/// </summary>
	float a;

	public GameObject kingslime;
	public GameObject vampireload;
	public GameObject nightmare;
	public GameObject slime;
	/// <summary>
	/// Each Instantiate call overwrites these fields, so after Start they hold only the last
	/// follower spawned.
	/// </summary>
	public GameObject Slime;
	public GameObject bat;
	public GameObject Bat;
	public GameObject ghost;
	public GameObject Ghost;

	int datan;
	int monster;
	
	// Use this for initialization
	void Start () {

		// This is fetched before the name check, so Update can tint the sprite on objects with
		// other names too.
		spriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();

		// Resources.Load here replaces any prefabs assigned in the inspector.
		if (transform.name == "ending") {

			datan = PlayerPrefs.GetInt ("datanumber");
			monster = PlayerPrefs.GetInt ("monster_" + datan);

			kingslime = Resources.Load ("Prefabs/monster/ending/kingslime") as GameObject;
			vampireload = Resources.Load ("Prefabs/monster/ending/vampireload") as GameObject;
			nightmare = Resources.Load ("Prefabs/monster/ending/nightmare") as GameObject;
			slime = Resources.Load ("Prefabs/monster/ending/slime") as GameObject;
			bat = Resources.Load ("Prefabs/monster/ending/bat") as GameObject;
			ghost = Resources.Load ("Prefabs/monster/ending/ghost") as GameObject;

			// A monster value outside 0–2 leaves the default sprite and spawns nothing.
			if (monster == 0) {

				spriteRenderer.sprite = slimeending;
				GameObject leader = Instantiate (kingslime, new Vector3 (1.7f, 0.75f, -2f), Quaternion.identity) as GameObject;
				leader.transform.parent = transform;
				// The leader is placed unrotated on the right at x 1.7. The followers stand at x
				// −2.4, −1.4 and −0.4, rotated 180° about Y so they are mirrored relative to it.
				Slime = Instantiate (slime, new Vector3 (-2.4f, 0.2f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Slime.transform.parent = transform;
				Slime = Instantiate (slime, new Vector3 (-1.4f, 0.2f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Slime.transform.parent = transform;
				Slime = Instantiate (slime, new Vector3 (-0.4f, 0.2f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Slime.transform.parent = transform;

			} else if (monster == 1) {

				spriteRenderer.sprite = batending;
				GameObject leader = Instantiate (vampireload, new Vector3 (1.7f, 0.85f, -2f), Quaternion.identity) as GameObject;
				leader.transform.parent = transform;
				Bat = Instantiate (bat, new Vector3 (-2.4f, 0.8f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Bat.transform.parent = transform;
				Bat = Instantiate (bat, new Vector3 (-1.4f, 0.2f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Bat.transform.parent = transform;
				Bat = Instantiate (bat, new Vector3 (-0.4f, 0.6f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Bat.transform.parent = transform;

			} else if (monster == 2) {

				spriteRenderer.sprite = ghostending;
				GameObject leader = Instantiate (nightmare, new Vector3 (1.7f, 1.1f, -2f), Quaternion.identity) as GameObject;
				leader.transform.parent = transform;
				Ghost = Instantiate (ghost, new Vector3 (-2.4f, 1f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Ghost.transform.parent = transform;
				Ghost = Instantiate (ghost, new Vector3 (-1.4f, 1.2f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Ghost.transform.parent = transform;
				Ghost = Instantiate (ghost, new Vector3 (-0.4f, 0.8f, -2f), Quaternion.Euler (new Vector3 (0, 180, 0))) as GameObject;
				Ghost.transform.parent = transform;

			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// When the value is 1 the sprite fades in, and when it is 2 it fades out. Any other value
		// freezes alpha. The step is per frame, so a full fade takes about 100 frames whatever the
		// frame rate.
		endingnum = PlayerPrefs.GetInt ("endingnum");

		if (endingnum == 1) {
			a += 0.01f;
			if (a > 1f) {
				// Clearing the flag ends the fade-in, leaving a just above 1.
				PlayerPrefs.SetInt ("endingnum", 0);
			}
		} else if (endingnum == 2) {
			// The fade-out stops once a reaches zero or below, so the last step can leave it
			// slightly negative.
			if (a > 0f) {
				a -= 0.01f;
			}
		}
		spriteRenderer.color = new Color (1f, 1f, 1f, a);
	}
}
