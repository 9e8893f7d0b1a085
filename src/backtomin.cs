using UnityEngine;

/// <summary>
/// Clicking this object activates the yesorno object.
/// </summary>
public class backtomin : MonoBehaviour {

    public GameObject yesorno;

    void OnMouseDown()
    {
        yesorno.SetActive(true);
    }
}
