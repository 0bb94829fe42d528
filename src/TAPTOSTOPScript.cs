/*
 * Runs a tap-to-stop timing check. The moving marker's triggers keep onTarget current, and a
 * button press either succeeds, finishing the autorefractor step through MainGameScript, or counts
 * a miss and restarts the marker's animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TAPTOSTOPScript : MonoBehaviour
{

    private bool ready = true;
    int missCount = 1;
    /// <summary>
    /// Set by any collider entering and cleared by any collider leaving, whatever its tag.
    /// </summary>
    private bool onTarget;
    private bool chek3;
    public GameObject[] TEXT;
    public GameObject BUTTON;
    public GameObject PanelDemo;
    public GameObject ArrowBTN;
    public GameObject Character;
    public ParticleSystem MYParticleSystem;

    private MainGameScript MainScript;
    void Start()
    {
        MainScript = GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>();
    }

    IEnumerator W8_open(int stage)
    {
        switch (stage)
        {
            case 2:
                yield return new WaitForSeconds(1.9f);
                MYParticleSystem.Play();
                ArrowBTN.SetActive(true);
				StartCoroutine(MainScript.ToolEXP(1));
                Character.GetComponent<Animation>().Play("AutorefractorGONEAnimation");
                MainScript.TABtoSTOP();
                break;
        }
        // Set after the switch, so for stage 2 it comes after the 1.9 second wait, and for any
        // other stage it is set at once.
        MainScript.renrevik = 5 ;
    }

    public void MAINBTN()
    {
        GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().HAND.SetActive(false);
        Autorefractor_FUN();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        onTarget = true;
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        onTarget = false;
    }

    void Autorefractor_FUN()
    {

        if (onTarget)
        {
            TEXT[1].SetActive(false);
            GetComponent<Animation>().Stop();
            // The object goes 2 seconds after a hit, and its coroutines stop with it, so the 1.9
            // second wait in W8_open must stay shorter or its steps never run.
            Destroy(this.gameObject, 2);
            StartCoroutine(W8_open(2));


        }
        else
        {
            // Vibration and the error sound happen on every missed tap, even while the retry below
            // is still paused.
            Handheld.Vibrate();
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_incorrect_fun();
            StartCoroutine(W8_Autorefractor());

        }
    }

    IEnumerator W8_Autorefractor()
    {
        // ready ignores taps during the half-second pause; missCount shows 1 on the first miss and
        // 2 on the next.
        if (ready)
        {
            ready = false;
            TEXT[0].GetComponent<Text>().text = missCount.ToString();
            missCount++;
            TEXT[1].SetActive(false);

            GetComponent<Animation>().Stop();
            yield return new WaitForSeconds(0.5f);
            GetComponent<Animation>().Play();
            ready = true;


            

        }
    }


}
