/*
 * Clicking this object loads scene index 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//进入新手引导
public class gotohelp : MonoBehaviour {

    void OnMouseDown()
    {
        SceneManager.LoadScene(3);
    }
}
