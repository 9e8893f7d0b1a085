/*
 * One of the 81 grid cells. A click is latched only while gamemanger has opened the cell, and the
 * next Update places x or o according to isx. It then reports the cell's i, j and mark to the
 * gamemanger object found by name. AIplay arms a cell the same way by setting isdown and
 * canbedown. bian highlights an open cell while the pointer is over it.
 */
using UnityEngine;

//每一个棋盘干的事
public class play : MonoBehaviour {

    public GameObject x;

    public GameObject o;

    public GameObject bian;

    /// <summary>
    /// gamemanger flips this flag between turns in two-player mode, and AIplay flips it for the
    /// computer's chosen cell.
    /// </summary>
    public bool isx;

    public bool isdown;

    public bool canbedown;

    public int i;
    public int j;
    void Update()
    {
        if (isdown && canbedown)
        {
            if (isx)
            {
                Instantiate(x, transform.position, Quaternion.identity);
                // isdown is cleared before remap, so the cell cannot place a second mark on a
                // later frame.
                isdown = false;
            }
            else
            {
                Instantiate(o, transform.position, Quaternion.identity);
                isdown = false;
            }
            // i and j must match this cell's place in map and in the list index row * 9 + column.
            GameObject.Find("gamemanger").GetComponent<gamemanger>().remap(i, j, isx);
        }
   
    }

    void OnMouseDown()    //鼠标按下
    {
        if(canbedown)
        isdown = true;
    }

    void OnMouseEnter()
    {
        if(canbedown)
        bian.SetActive(true);
    }

    void OnMouseExit()
    {
        bian.SetActive(false);
    }
}
