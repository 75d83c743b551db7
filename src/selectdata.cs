/*
 * Save-slot picker. Start resets "datanumber" to 0. A click on this object writes the slot number
 * chosen by the object's own local y and moves the shared highlight object to that row.
 */
using UnityEngine;

public class selectdata : MonoBehaviour
{
    private AudioSource audiosource;

    public GameObject select;

    private void Start()
    {
        this.audiosource = base.gameObject.GetComponent<AudioSource>();
        PlayerPrefs.SetInt("datanumber", 0);
    }

    private void Update()
    {
    }

    public void OnMouseDown()
    {
        // The y position must match exactly: y 4 gives slot 0, y 1 gives slot 1, and y -2 gives
        // slot 3. Any other y does nothing.
        if (base.transform.localPosition.y == 4f)
        {
            this.select.transform.localPosition = new Vector3(0f, 4f, -2f);
            PlayerPrefs.SetInt("datanumber", 0);
            return;
        }
        if (base.transform.localPosition.y == 1f)
        {
            PlayerPrefs.SetInt("datanumber", 1);
            this.select.transform.localPosition = new Vector3(0f, 1f, -2f);
            return;
        }
        if (base.transform.localPosition.y == -2f)
        {
            PlayerPrefs.SetInt("datanumber", 3);
            this.select.transform.localPosition = new Vector3(0f, -2f, -2f);
        }
    }
}
