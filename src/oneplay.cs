/*
 * Clicking this object loads scene index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//进入AI模式
public class oneplay : MonoBehaviour {

    void OnMouseDown()
    {
        SceneManager.LoadScene(2);
    }

}
