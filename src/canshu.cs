/*
 * Loads the three match counters from PlayerPrefs when the object wakes and writes them into the
 * Win, loose and All text fields. gamemanger increments the same keys as games end. A key is
 * created at zero if it is missing, or if iszero is set.
 */
using UnityEngine;
using UnityEngine.UI;

//我觉得比较重要的数据都在这里保存
public class canshu : MonoBehaviour {

    

    private int Winnumber;//AI获胜次数
    private int loosenumber;//玩家获胜次数
    private int Alln;//总对局次数

    public Text Win;
    public Text loose;
    public Text All;
    public bool iszero;

    void Awake() {

        // With iszero set in the inspector, every stored count is reset to zero each time this
        // object wakes.
        if (!PlayerPrefs.HasKey("Winnumber") || iszero) {

            PlayerPrefs.SetInt("Winnumber", 0);
        }
        Winnumber = PlayerPrefs.GetInt("Winnumber");
        Win.text = Winnumber.ToString();

        if (!PlayerPrefs.HasKey("loosenumber") || iszero)
        {

            PlayerPrefs.SetInt("loosenumber", 0); 
        }
        loosenumber = PlayerPrefs.GetInt("loosenumber");
        loose.text = loosenumber.ToString();

        if (!PlayerPrefs.HasKey("pingnumber") || iszero)
        {

            PlayerPrefs.SetInt("pingnumber", 0);
        }
        // Draws are stored under pingnumber but kept in no field, so the total is draws plus both
        // win counts. For example, 3 draws, 2 and 4 wins shows 9.
        Alln = PlayerPrefs.GetInt("pingnumber") + loosenumber + Winnumber;
        All.text = Alln.ToString();

    }
}
