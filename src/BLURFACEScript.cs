/*
 * Runs a six-round matching game: each round shows a random number sprite, puts its matching
 * button sprite on one random button and distinct wrong sprites on the others, then plays the
 * panel and eclipse animations. Button presses call BTN_PRESS with a button index; a correct press
 * grows the progress bar and starts the next round, and the sixth correct press ends the game
 * through the main manager and sound manager. Wrong presses vibrate and play an error sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BLURFACEScript : MonoBehaviour
{
    /// <summary>
    /// round starts at 1 and is compared with 6 to pick the final round; it becomes 7 after the
    /// win.
    /// </summary>
    int targetNumber, correctButton, round=1, mistakes;
    public GameObject NUMBERobj, PanelBTN, Eclipse, ARROWBTN;
    public Sprite[] NUMBERs, BTNsNUMBERS;
    public GameObject[] BTNS;
    public ParticleSystem mypartical;
    public Image BAR;
    // Start is called before the first frame update
    void Start()
    {
        NewRound();
    }

    void NewRound()
    {
        targetNumber = Random.Range(0, NUMBERs.Length);
        NUMBERobj.GetComponent<Image>().sprite = NUMBERs[targetNumber];
        correctButton= Random.Range(0, BTNS.Length);
        BTNS[correctButton].GetComponent<Image>().sprite = BTNsNUMBERS[targetNumber];

        FillOtherButtons();
    }

    void FillOtherButtons()
    {
        int[] others = new int[4] ;
        for (int i = 0; i < 4; i++)
        {
            others[i] = Random.Range(0, NUMBERs.Length);
        }
        // Rejects any draw that repeats the target or another wrong value and redraws by
        // recursion, so it only continues once four distinct wrong values exist.
        if(others[0] == targetNumber || others[1] == targetNumber || others[2] == targetNumber || others[3] == targetNumber||
          (others[0] == others[1] || others[0] == others[2] || others[0] == others[3] || others[1] == others[2] || others[1] == others[3] || others[2] == others[3]) )
        {
            FillOtherButtons();
        }
        else
        {
            for (int i = 0; i < BTNS.Length; i++)
            {
                if (i!=correctButton)
                {
                    // others is indexed by button slot, so the value drawn at correctButton's slot
                    // is skipped.
                    BTNS[i].GetComponent<Image>().sprite = BTNsNUMBERS[others[i]];
                }
            }
        }
        PanelBTN.GetComponent<Animation>().Play();
        Eclipse.GetComponent<Animation>().Play();
    }

    public void BTN_PRESS(int button)
    {
        if (correctButton==button&&round<6)
        {
            // Six correct presses add 1.08 in total, and fillAmount is clamped at 1.
            BAR.fillAmount += 0.18f;
            round++;
                NewRound();
        }
        else 
        if(correctButton==button&&round==6)
        {
            BAR.fillAmount += 0.18f;
            GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().renrevik = 7;
            mypartical.Play();
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_winningSOUND_fun();
            ARROWBTN.SetActive(true);
            round++;
            StartCoroutine(GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().Board_test(false));

        }
        else
        {
            mistakes++;
            Handheld.Vibrate();
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_incorrect_fun();

        }
    }

}
