/*
 * Drains a UI Image's fill toward zero each frame; when it runs out, it starts the game manager's
 * W8(2) coroutine once, guarded by check, and FULl_BAR refills the bar and re-arms the drain.
 */
using UnityEngine;
using UnityEngine.UI;

public class LIFETIMEScript : MonoBehaviour {
    public GameObject BAR;
    GAMEMANAGERScript MAINSCRIPT;
    bool check;
    void Start()
    {
        MAINSCRIPT = GameObject.Find("GAMEMANAGER").GetComponent<GAMEMANAGERScript>();
    }

    void Update()
    {
        if (!check)
        {
            if (BAR.GetComponent<Image>().fillAmount > 0)
            {
                // At 0.0045 per second, a full bar empties in about 222 seconds.
                BAR.GetComponent<Image>().fillAmount -= 0.0045f * Time.deltaTime;
            }
            else
            {
                check = true;
                StartCoroutine(MAINSCRIPT.W8(2));
            }
        }
    }

    public void FULl_BAR()
    {
        BAR.GetComponent<Image>().fillAmount = 1;
        check = false;
    }
}
