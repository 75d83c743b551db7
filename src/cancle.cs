/*
 * On mouse release, clears the "clickbool" flag to 0 and destroys the object tagged "Stageselect"
 * that was found in Start.
 */
using UnityEngine;

public class cancle : MonoBehaviour
{
    public GameObject StageSelect;

    private void Start()
    {
        this.StageSelect = GameObject.FindWithTag("Stageselect");
    }

    private void Update()
    {
    }

    public void OnMouseUp()
    {
        PlayerPrefs.SetInt("clickbool", 0);
        Destroy(this.StageSelect);
    }
}
