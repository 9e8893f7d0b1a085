/*
 * Clicking sets gamemanger's AIhard to hard, activates the manager, starts the game through remap
 * and hides t.
 */
using UnityEngine;

public class choose : MonoBehaviour {

    public int hard;

    public GameObject gamemanger;
 
    public GameObject t;
    void OnMouseDown()
    {
        gamemanger.GetComponent<gamemanger>().AIhard = hard;
       
        gamemanger.SetActive(true);
        // map row 9 lies outside every board resmap reads, so this marks no board cell but sets
        // next to 9%3*3 + 8%3 = 2.
        GameObject.Find("gamemanger").GetComponent<gamemanger>().remap(9, 8, true);
        t.SetActive(false);
    }
    

   
}
