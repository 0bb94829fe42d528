using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BLURFACEScript : MonoBehaviour
{
    int targetNumber, correctButton, round=1, mistakes;
    public GameObject NUMBERobj, PanelBTN, Eclipse, ARROWBTN;
    public Sprite[] NUMBERs, BTNsNUMBERS;
    public GameObject[] BTNS;
    public ParticleSystem mypartical;
    public Image BAR;
    // Start is called before the first frame update
    void Start()
    {
        function();
    }

    void function()
    {
        targetNumber = Random.Range(0, NUMBERs.Length);
        NUMBERobj.GetComponent<Image>().sprite = NUMBERs[targetNumber];
        correctButton= Random.Range(0, BTNS.Length);
        BTNS[correctButton].GetComponent<Image>().sprite = BTNsNUMBERS[targetNumber];

        function2();
    }

    void function2()
    {
        int[] x = new int[4] ;
        for (int i = 0; i < 4; i++)
        {
            x[i] = Random.Range(0, NUMBERs.Length);
        }
        if(x[0] == targetNumber || x[1] == targetNumber || x[2] == targetNumber || x[3] == targetNumber||
          (x[0] == x[1] || x[0] == x[2] || x[0] == x[3] || x[1] == x[2] || x[1] == x[3] || x[2] == x[3]) )
        {
            function2();
        }
        else
        {
            for (int i = 0; i < BTNS.Length; i++)
            {
                if (i!=correctButton)
                {
                    BTNS[i].GetComponent<Image>().sprite = BTNsNUMBERS[x[i]];
                }
            }
        }
        PanelBTN.GetComponent<Animation>().Play();
        Eclipse.GetComponent<Animation>().Play();
    }

    public void BTN_PRESS(int E)
    {
        if (correctButton==E&&round<6)
        {
            BAR.fillAmount += 0.18f;
            round++;
                function();
        }
        else 
        if(correctButton==E&&round==6)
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
