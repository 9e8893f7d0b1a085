/*
 * Runs the second half of the tutorial the same way as Help. A click on this object, or a ceshi
 * cell setting isdown, shows the next helplist entry on the next Update and hides the previous
 * one. Steps 1 and 3 switch off this collider until a ceshi cell turns it back on, and step 3 also
 * enables what's collider. Showing step 5 loads scene 0 in the same frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
//实现新手引导的效果
public class Help2 : MonoBehaviour {

    public GameObject[] helplist;
    private int order = 0;

    public GameObject what;
    /// <summary>
    /// Starts true, so the first frame shows helplist[0] without a click.
    /// </summary>
    public bool isdown = true;
    // Update is called once per frame
    void Update()
    {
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
            if (order > 0)
            {
                helplist[order - 1].SetActive(false);
            }
            helplist[order].SetActive(true);
            isdown = false;
            if (order == 1)
            {
                transform.GetComponent<BoxCollider2D>().enabled = false;
            }
            else if (order == 3)
            {
                transform.GetComponent<BoxCollider2D>().enabled = false;
                what.GetComponent<BoxCollider2D>().enabled = true;
            }else if (order == 5)
            {
                // The final step is shown and the scene is replaced straight away, which ends the
                // guide.
                SceneManager.LoadScene(0);
            }
            order++;
        }
    }
}
