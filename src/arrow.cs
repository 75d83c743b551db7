/*
 * Places a marker on the stage map at the spot for the current save slot's stage. The stage is
 * read once in Start from "stage_<slot>", and the slot comes from "datanumber".
 */
using UnityEngine;

public class arrow : MonoBehaviour
{
    public GameObject Arrow;

    /// <summary>
    /// Slot number used as the key suffix; for example, slot 2 reads "stage_2".
    /// </summary>
    private int datan;

    public int stage;

    private void Start()
    {
        this.datan = PlayerPrefs.GetInt("datanumber");
        this.stage = PlayerPrefs.GetInt("stage_" + this.datan);
        // A stored 11 is clamped to 10 and written back, so the marker sits on the stage 10 spot.
        // A 0 (what a missing key reads as) and any other value outside 1 to 11 leave the position
        // unchanged.
        if (this.stage == 11)
        {
            this.stage = 10;
            PlayerPrefs.SetInt("stage_" + this.datan, 10);
        }
        if (this.stage == 1)
        {
            base.transform.localPosition = new Vector3(-1.3f, 5f, -1f);
            return;
        }
        if (this.stage == 2)
        {
            base.transform.localPosition = new Vector3(0.82f, 4.39f, -1f);
            return;
        }
        if (this.stage == 3)
        {
            base.transform.localPosition = new Vector3(1.99f, 1.68f, -1f);
            return;
        }
        if (this.stage == 4)
        {
            base.transform.localPosition = new Vector3(-1.76f, 1.98f, -1f);
            return;
        }
        if (this.stage == 5)
        {
            base.transform.localPosition = new Vector3(-1.57f, 0.13f, -1f);
            return;
        }
        if (this.stage == 6)
        {
            base.transform.localPosition = new Vector3(1.43f, -0.43f, -1f);
            return;
        }
        if (this.stage == 7)
        {
            base.transform.localPosition = new Vector3(-1.68f, -2.39f, -1f);
            return;
        }
        if (this.stage == 8)
        {
            base.transform.localPosition = new Vector3(-0.28f, -3.42f, -1f);
            return;
        }
        if (this.stage == 9)
        {
            base.transform.localPosition = new Vector3(-1.51f, -4.73f, -1f);
            return;
        }
        if (this.stage == 10)
        {
            base.transform.localPosition = new Vector3(2.21f, -4.37f, -1f);
        }
    }

    private void Update()
    {
        // Stage 10 is re-pinned every frame, which undoes any other move of this object; every
        // other stage is placed only once.
        if (this.stage == 10)
        {
            base.transform.localPosition = new Vector3(2.21f, -4.37f, -1f);
        }
    }
}
