/*
 * A tutorial cell that is played once. OnMouseDown latches the click in bedown, and the next
 * Update places x at this cell's position. It then switches off the cell's own collider and
 * re-enables the Help object's collider. It also sets that object's Help2.isdown, so the guide
 * advances one step.
 */
using UnityEngine;

//新手引导可以下棋的地方
public class ceshi : MonoBehaviour {

    public GameObject x;

    public GameObject Help;

    public bool is1;

	void Update () {
        if (bedown && is1) {
            Instantiate(x, transform.position, Quaternion.identity);
            bedown = false;
            // The Help object has to carry a Help2 component, and setting its isdown makes it show
            // its next step on its next Update.
            Help.GetComponent<BoxCollider2D>().enabled = true;
            Help.GetComponent<Help2>().isdown = true;
            // Turning this collider off stops the same cell from being placed twice.
            transform.GetComponent<BoxCollider2D>().enabled = false;
        }
        else if(bedown && !is1)
        {
            Instantiate(x, transform.position, Quaternion.identity);
            bedown = false;
            Help.GetComponent<BoxCollider2D>().enabled = true;
            Help.GetComponent<Help2>().isdown = true;
            transform.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    private bool bedown = false;

    void OnMouseDown()    //鼠标按下
    {
        bedown = true;
    }

    void OnMouseEnter()
    {
       
    }

    void OnMouseExit()
    {

    }
}
