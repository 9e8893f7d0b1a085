/*
 * Clicking this object loads scene index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class back : MonoBehaviour {

    void OnMouseDown() {
        SceneManager.LoadScene(0);
    }
}
