/*
 * Clicking this object's collider jumps straight to the 6_ingame scene.
 */
using UnityEngine;

public class GM_story : MonoBehaviour {
  
    public void OnMouseDown () {
        Application.LoadLevel("6_ingame");
    }
}
