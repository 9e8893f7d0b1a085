/*
 * A cell in the first tutorial scene. A click is latched in bedown and handled on the next Update.
 * An is1 cell places x, then re-enables the Help object's collider and sets its Help.isdown so the
 * guide advances.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//作为实现新手引导下棋的类
public class play1 : MonoBehaviour
{

    public GameObject x;

    public GameObject Help;

    public bool is1;

    void Update()
    {
        if (bedown && is1)
        {
            Instantiate(x, transform.position, Quaternion.identity);
            bedown = false;
            Help.GetComponent<BoxCollider2D>().enabled = true;
            // The Help object must carry a Help component, whose next Update shows the following
            // step.
            Help.GetComponent<Help>().isdown = true;
        }
        else if (bedown && !is1)
        {
            // Cells without is1 leave the guide by loading scene 4.
            SceneManager.LoadScene(4);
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
