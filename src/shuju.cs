/*
 * Clicking this object loads scene index 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//进入战绩界面
public class shuju : MonoBehaviour {

	void OnMouseDown () {
        SceneManager.LoadScene(5);
    }
}
