/*
 * Three seconds after this object wakes, it hides the CA object and shows the QP object.
 */
using UnityEngine;

public class Begin : MonoBehaviour {
    public GameObject CA;
    public GameObject QP;

    void Awake() {
        // Invoke looks up the method by its name, so the string must stay in step with the Destroy
        // method below.
        Invoke("Destroy", 3.0f);

    }

    void Destroy() {
        CA.SetActive(false);
        QP.SetActive(true);
    }
}
