/*
 * Each click toggles this object's AudioSource between stopped and playing, and shows fa while the
 * music is stopped.
 */
using UnityEngine;

//播放音乐
public class Music : MonoBehaviour {

    /// <summary>
    /// Starts true, so the first click stops the audio.
    /// </summary>
    private bool isplaying = true;

    public GameObject fa;

    void OnMouseDown()
    {
        if (isplaying)
        {
            GetComponent<AudioSource>().Stop();

            isplaying = false;
            fa.SetActive(true);
        }
        else
        {
            GetComponent<AudioSource>().Play();

            isplaying = true;
            fa.SetActive(false);
        }
    }
}
