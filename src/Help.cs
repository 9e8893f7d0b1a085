/*
 * Steps a tutorial through the helplist objects, one step per press. Each time isdown is set, by a
 * click on this object or by play1, the next Update hides the previous step and shows the next
 * one. At steps 2 and 5 this object's collider is switched off, so the player has to act somewhere
 * else. Step 5 also shows o and enables Help2's collider, which hands the guide over to Help2.
 */
using UnityEngine;

//实现新手引导的下一步
public class Help : MonoBehaviour {

    public GameObject[] helplist;
    private int order = 0;
    public GameObject Help2;

    public GameObject o ;

    /// <summary>
    /// Starts true, so the first frame shows helplist[0] without a click.
    /// </summary>
    public bool isdown = true;
	// Update is called once per frame
	void Update () {
        Begin();
    }

    void OnMouseDown()
    {
        isdown = true;
    }

    private void Begin()
    {
        if (isdown)
        {
            if(order > 0)
            {
                helplist[order-1].SetActive(false);
            }
            helplist[order].SetActive(true);
            isdown = false;
            // After step 2 only a play1 cell can advance the guide, because it re-enables this
            // collider and sets isdown.
            if(order == 2)
            {
                transform.GetComponent<BoxCollider2D>().enabled=false ;
            }
            else if(order == 5)
            {
                transform.GetComponent<BoxCollider2D>().enabled = false;
                o.SetActive(true);
                Help2.GetComponent<BoxCollider2D>().enabled = true;
            }
            order++;
        }
    }
}
