using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A confirmation button: yes loads scene 0, and no hides the tuichu object instead.
/// </summary>
public class ysorno : MonoBehaviour {
    public bool isyes;
    public GameObject tuichu;

    void OnMouseDown()
    {
        if (isyes)
        {
            SceneManager.LoadScene(0);
        }
        else
        {
            tuichu.SetActive(false);
        }
    }
}
