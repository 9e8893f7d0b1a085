/*
 * Clicking records who moves first by setting gamemanger.turnAI to the opposite of isfirst, then
 * shows t and hides me.
 */
using UnityEngine;

public class first : MonoBehaviour {

    public bool isfirst;

    public GameObject gamemanger;

    public GameObject t;
    public GameObject me;
    void OnMouseDown()
    {
        gamemanger.GetComponent<gamemanger>().turnAI = !isfirst;
        t.SetActive(true);
        me.SetActive(false);
    }             
     

   
}
