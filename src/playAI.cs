/*
 * Clicking this object loads scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//进入人机模式
public class playAI : MonoBehaviour {

    void OnMouseDown()
    {
        SceneManager.LoadScene(1);
    }
    
}
