/*
 * Handles the buttons that spend a stat point. The same script is on five buttons, and each copy
 * knows which stat it raises by its GameObject name. A release that finds at least one unspent
 * point in the current slot raises that stat by one and lowers the point count by one, both in
 * PlayerPrefs. It also stores the stat index under "plus" and spawns copies of the "up" prefab at
 * fixed spots, which depend on the monster kind. resultpointtext polls the point key every frame,
 * so the count on screen follows at once.
 */
using UnityEngine;

public class resultplus : MonoBehaviour {
	private SpriteRenderer spriteRenderer;

	public Sprite plus1;
	public Sprite plus2;
	/// <summary>
	/// Public, but Start replaces it with the prefab loaded from Resources, so an inspector
	/// assignment has no effect.
	/// </summary>
	public GameObject up;

	private int datan;
	private int monster;

	private int Str;
	private int Dex;
	private int Int;
	private int Con;
	private int Soul;
	private int point;
	// Use this for initialization
	void Start () {
		datan = PlayerPrefs.GetInt ("datanumber");
		monster = PlayerPrefs.GetInt ("monster_" + datan);

		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		// Start runs before any click can reach OnMouseUp, so the prefab and the slot number are
		// loaded by the time a release is handled.
		up = Resources.Load ("Prefabs/UI/up") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{
		spriteRenderer.sprite = plus2;
	}

	public void OnMouseUp()
	{
		// The idle sprite is restored before the point check, so the button looks released even
		// when there is nothing to spend.
		spriteRenderer.sprite = plus1;

		// Points are read again on every release, not cached in Start, because each spend changes
		// them. Example: with point_1 = 3, pressing the Str button stores str_1 + 1 and then
		// point_1 = 2.
		point = PlayerPrefs.GetInt("point_"+datan);

		// With zero or fewer points, nothing is saved or spawned. A name that matches no branch
		// also leaves the points unspent.
		if (point > 0) {
						if (transform.name == "0_Strplus") {
								Str = PlayerPrefs.GetInt ("str_" + datan);
								Str = Str + 1;
								PlayerPrefs.SetInt ("str_" + datan, Str);

								point = point - 1;
								PlayerPrefs.SetInt ("point_" + datan, point);

								// Records which stat was raised last, as an index from 0 (Str) to
								// 4 (Soul), in that order.
								PlayerPrefs.SetInt ("plus", 0);
								// All three kinds spawn the same three markers here. Each marker
								// is a world position with z = -4.
								if (monster == 0) {
										Instantiate (up, new Vector3 (-0.3f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.8f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.5f, -1.5f, -4f), Quaternion.identity);
								} else if (monster == 1) {
										Instantiate (up, new Vector3 (-0.3f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.8f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.5f, -1.5f, -4f), Quaternion.identity);
								} else if (monster == 2) {
										Instantiate (up, new Vector3 (-0.3f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.8f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.5f, -1.5f, -4f), Quaternion.identity);
								}
						} else if (transform.name == "1_Dexplus") {
								Dex = PlayerPrefs.GetInt ("dex_" + datan);
								Dex = Dex + 1;
								PlayerPrefs.SetInt ("dex_" + datan, Dex);

								point = point - 1;
								PlayerPrefs.SetInt ("point_" + datan, point);

								PlayerPrefs.SetInt ("plus", 1);
								// Kind 1 gets an extra marker at (-0.3, -3.17) that kinds 0 and 2
								// do not.
								if (monster == 0) {
										Instantiate (up, new Vector3 (2.81f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.82f, -3.8f, -4f), Quaternion.identity);
								} else if (monster == 1) {
										Instantiate (up, new Vector3 (-0.3f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.81f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.82f, -3.8f, -4f), Quaternion.identity);
								} else if (monster == 2) {
										Instantiate (up, new Vector3 (2.81f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.82f, -3.8f, -4f), Quaternion.identity);
								}
						} else if (transform.name == "2_Intplus") {
								Int = PlayerPrefs.GetInt ("int_" + datan);
								Int = Int + 1;
								PlayerPrefs.SetInt ("int_" + datan, Int);

								point = point - 1;
								PlayerPrefs.SetInt ("point_" + datan, point);

								PlayerPrefs.SetInt ("plus", 2);
								if (monster == 0) {
										Instantiate (up, new Vector3 (2.5f, -2.4f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (-0.3f, -3.8f, -4f), Quaternion.identity);
								} else if (monster == 1) {
										Instantiate (up, new Vector3 (2.5f, -2.4f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (-0.3f, -3.8f, -4f), Quaternion.identity);
								} else if (monster == 2) {
										// Kind 2 gets a third marker at (-0.32, -3.17); its other
										// positions differ only slightly from the other kinds'
										// positions.
										Instantiate (up, new Vector3 (2.5f, -2.4f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (-0.31f, -3.8f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (-0.32f, -3.17f, -4f), Quaternion.identity);
								}
						} else if (transform.name == "3_Conplus") {
								Con = PlayerPrefs.GetInt ("con_" + datan);
								Con = Con + 1;
								PlayerPrefs.SetInt ("con_" + datan, Con);

								point = point - 1;
								PlayerPrefs.SetInt ("point_" + datan, point);

								PlayerPrefs.SetInt ("plus", 3);
								if (monster == 0) {
										Instantiate (up, new Vector3 (2.8f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.5f, -1.5f, -4f), Quaternion.identity);
								} else if (monster == 1) {
										Instantiate (up, new Vector3 (2.8f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.5f, -1.5f, -4f), Quaternion.identity);
								} else if (monster == 2) {
										Instantiate (up, new Vector3 (2.8f, -3.17f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (2.5f, -1.5f, -4f), Quaternion.identity);
								}
						} else if (transform.name == "4_Soulplus") {
								Soul = PlayerPrefs.GetInt ("soul_" + datan);
								Soul = Soul + 1;
								PlayerPrefs.SetInt ("soul_" + datan, Soul);

								point = point - 1;
								PlayerPrefs.SetInt ("point_" + datan, point);

								PlayerPrefs.SetInt ("plus", 4);
								// All three kinds use the same two positions as the Int button's
								// kind 0 and kind 1 branches.
								if (monster == 0) {
										Instantiate (up, new Vector3 (2.5f, -2.4f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (-0.3f, -3.8f, -4f), Quaternion.identity);
								} else if (monster == 1) {
										Instantiate (up, new Vector3 (2.5f, -2.4f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (-0.3f, -3.8f, -4f), Quaternion.identity);
								} else if (monster == 2) {
										Instantiate (up, new Vector3 (2.5f, -2.4f, -4f), Quaternion.identity);
										Instantiate (up, new Vector3 (-0.3f, -3.8f, -4f), Quaternion.identity);
								}
						}
				}
	}
}
