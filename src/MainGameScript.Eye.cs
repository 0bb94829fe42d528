/*
 * Runs the eye-operation scene from patient choice to a paid-out finish, with every step started
 * by UI callbacks and timed by coroutines. PanelSelection_FUN spends 30 coins, shows the chosen
 * patient's parts and starts the first hint. The public renrevik field holds the stage:
 * NXTSEEN_FUN counts finished tools through the A to E flags at stages 1 and 2, and ArrowBTN_fun
 * brings up the objects for stages 2 to 8. HAND_fun plays the next hint animation each time any
 * stage moves on. Coins, character locks, language and the "red" tool choice come from
 * PlayerPrefs, and sounds, ads and pop-ups go through SoundManager, AdsManager and PopUpManager,
 * which are found at run time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainGameScript : MonoBehaviour
{
    public GameObject Settingsbtn, Share;
    public GameObject Music_Off;
    public GameObject Face, FaceMACHINE;
    public GameObject Board, LensNUMBERS, PanelDemo, Drops, INjaction;
    public GameObject ArrowBTN, Machine, Facelens, Autorefractormachine, Panelfruit, BODY, BLURFACE, PanelSelection;
    public GameObject Glasses;
    public GameObject EyebrowSAD, Eyebrow;
    public GameObject Light;
    public GameObject BoardTEST;
    public GameObject HAND,EXAM;
    public Scrollbar[] myScrollbar;
    public Scrollbar LENsScrollbar;
    public Sprite[] GERMSpanelSprite;
    public Image[] EYEimage;
    public Sprite[] EYEsprite;
    public ParticleSystem[] eyePARTICALS;
    public GameObject[] GetINTLens;
    public GameObject[] GermsONpanel;
    public GameObject[] GERMSMainPANEL;
    public GameObject[] Redish, eyeSPOT,TRAY;
    public GameObject[] Char1, Char2, Char3, Char4, Char5;
    public GameObject[] Expression;
    /// <summary>
    /// Set once a patient is chosen. From then on, Escape no longer leads Home.
    /// </summary>
    bool checkBack;
    /// <summary>
    /// Set true when the dropper or the injection finishes (W8 cases 1 and 3). This file never sets
    /// it back to false.
    /// </summary>
    public bool checkDRAG = false;
    /// <summary>
    /// Index of the chosen patient, 0 to 4. It selects Expression[Ezz] and is saved as PlayerPrefs
    /// "Ezz".
    /// </summary>
    int Ezz = 0;
    /// <summary>
    /// BoardCHK is the index of the next BoardTEST child to reveal, capped at 5. handCHK is the
    /// next hint step, from 0 to 6.
    /// </summary>
    int BoardCHK = 0,handCHK = 0;
    /// <summary>
    /// Set by Scrollbar_FUn while each bar sits at its required end. W8(0) runs once both are true.
    /// </summary>
    bool ScrollbarA, ScrollbarB;
    bool Musicchk = true;
    bool Settingchk = true;
    /// <summary>
    /// One flag per germ. Germs 0 and 1 make up panel 0, and germs 2 and 3 make up panel 1.
    /// </summary>
    bool GERMS01, GERMS02, GERMS03, GERMS04;
    /// <summary>
    /// Kept false while ToolEXP(0) is showing its sad face, so a second call cannot overlap it.
    /// </summary>
    bool checkEXP = true;
    /// <summary>
    /// While true, a click hides BoardTEST. Board_test clears it while the board is being revealed.
    /// </summary>
    bool BoardTF=true;
    /// <summary>
    /// A to E mark the five tools finished in the current stage. GALSSES lets the glasses step
    /// complete only once.
    /// </summary>
    bool A, B, C, D, E, GALSSES = true;
    /// <summary>
    /// Stage number, starting at 1. NXTSEEN_FUN advances it from 1 and from 2, GALSSESclose sets it
    /// to 8, and ArrowBTN_fun reads 2 to 8.
    /// </summary>
    public int renrevik = 1;
    /// <summary>
    /// Per-tool counters that start at 1. A tool's flag is set on the second call, when its counter
    /// reaches 3, and the counter then goes back to 1.
    /// </summary>
    int renrevik2 = 1, renrevik3 = 1, renrevik4 = 1, renrevik5 = 1, renrevik6 = 1;
    int GLASSESINT = 1;
    /// <summary>
    /// Only one patient can be chosen per scene.
    /// </summary>
    bool canChoosePatient = true;
    /// <summary>
    /// Shared by the Redish_fun_BTN cases and the alpha check that follows them. If neither case
    /// matches, it keeps the colour from the last drop.
    /// </summary>
    Color temp;
    public Sprite MYCamera;
    public Text coinstxt;
    public GameObject alert_container;
    public GameObject completepanel;
    public GameObject cmpletebtn;
    public GameObject rewardedvideopanel;
    public GameObject[] lockImg;
    /// <summary>
    /// temp1 is the coin balance read in Start. It is shown on the complete panel before the
    /// count-up begins.
    /// </summary>
    int coins, temp1;
    [SerializeField] Text SelectPatientText, CongratulationsText, ReplayText, NextText, HomeText, GreatJobText, NoThanksText, NoThanksText1, WatchVideoText, WatchVideoText1, BuyCoinsText,WatchToUnlockCharacterText,UnlockCharacterText,SorryOutOfCoinsCoinsText,InsuffecientCoinsText;
    [SerializeField] Text DoctorDescriptionText;
    [SerializeField] GameObject Doctor;
    [SerializeField] Text CompleteCoinsText;
    /// <summary>
    /// The coin count-up runs from currentCoins to IncreasedCoins.
    /// </summary>
    int currentCoins, IncreasedCoins;
    Texture2D load_s01_texture = null;
    [SerializeField]
    int CharacterIndex;



    /// <summary>
    /// Called every 0.04 s by InvokeRepeating. It shows currentCoins, then adds one. With
    /// currentCoins 40 and IncreasedCoins 100, it shows 40 to 99 with a coin sound each time. The
    /// call that finds 100 shows it without a sound and stops the repeats. Because the first branch
    /// takes every unequal case, the else branch runs only when the two values are equal.
    /// </summary>
    void CoinIncreament()
    {
        if (IncreasedCoins != currentCoins)
        {
            CompleteCoinsText.text = currentCoins.ToString();
            currentCoins += 1;
            FindObjectOfType<SoundManager>().CoinEarnedSound();
        }
        else if (currentCoins >= IncreasedCoins)
        {
            CompleteCoinsText.text = currentCoins.ToString();
            currentCoins += 1;
            CancelInvoke("CoinIncreament");
        }
    }
    // Use this for initialization
    void Start()
    {
        // Lock icons and localized texts are set before the coin display is read.
        lockchecking();
        LanguageManager();
        handCHK = 0;
        temp1 = PlayerPrefs.GetInt("coins");
        coinstxt.text = PlayerPrefs.GetInt("coins").ToString();
        // The banner stays up during patient selection and is hidden once a patient is chosen.
        FindObjectOfType<AdsManager>().showBannerAd();
    }
    public void exam_fun(int hint)
    {
        // Runs only while "Hint" is 0, which is also what PlayerPrefs returns when the key is
        // missing.
        if (PlayerPrefs.GetInt("Hint")==0)
        {
            // Child hint+1 is shown, so hint 0 shows child 1. exam later disables children from 1
            // upward, which leaves child 0 alone.
            EXAM.transform.GetChild(hint+1).GetComponent<Image>().enabled = true;
            StartCoroutine(exam());
        }
    }
    IEnumerator exam()
    {
        EXAM.SetActive(true);
        yield return new WaitForSeconds(1f)
            ;
        EXAM.SetActive(false);
        for (int i = 1; i < EXAM.transform.childCount; i++)
        {
            EXAM.transform.GetChild(i).GetComponent<Image>().enabled = false;
        }
    }
    /// <summary>
    /// GLASSESINT starts at 1, so the third call takes it to 4 and completes the step. That shows
    /// the complete button and jumps the stage to 8, so the next arrow press plays the finish. Once
    /// GALSSES is false, later calls only count up.
    /// </summary>
    public void GALSSESclose()
    {
        GLASSESINT++;

        if (GLASSESINT > 3)
        {
            if (GALSSES)
            {
                GLASSESINT = 0;
                GALSSES = false;
                cmpletebtn.SetActive(true);
                renrevik = 8;

            }

        }
    }
    /// <summary>
    /// Each call reveals the hint hand, plays the hint for the current step and moves to the next
    /// step. At 6 no case matches, so the hand is shown but nothing plays.
    /// </summary>
    public void HAND_fun()
    {
        HAND.SetActive(true);
        switch (handCHK)
        {
            case 0:
                handCHK = 1;
                HAND.GetComponent<Animation>().Play("LIGHTAnimation");
                break;
            case 1:
                handCHK = 2;
                HAND.GetComponent<Animation>().Play("2_TIssueAnimation");
                break;
            case 2:
                handCHK = 3;
                HAND.GetComponent<Animation>().Play("3_machineAnimation");

                break;
            case 3:
                handCHK = 4;
                HAND.GetComponent<Animation>().Play("4_machineAnimation");
                break;
            case 4:
                handCHK = 5;
                HAND.GetComponent<Animation>().Play("5_LENsAnimation");
                break;
            case 5:
                handCHK = 6;
                HAND.GetComponent<Animation>().Play("6_AUTOREFRACTORAnimation");
                break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Escape leads Home only before a patient is chosen, because PanelSelection_FUN sets
        // checkBack.
        if (Input.GetKeyDown(KeyCode.Escape) && !checkBack)
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();

            Home_BTN();

        }
        // Any left click hides the board while BoardTF allows it.
        if (Input.GetMouseButtonDown(0) && BoardTF)
        {
            BoardTEST.SetActive(false);

        }
    }
    public void TABtoSTOP()
    {
        // Passing false leaves each board child's own first child image hidden.
        StartCoroutine(Board_test(false));
    }
    /// <summary>
    /// After 1 s the board is shown and click-hiding is blocked. 0.4 s later the device vibrates
    /// and child BoardCHK is revealed. Clicks can hide the board again 2 s after that, and it hides
    /// itself 3.3 s later, about 6.7 s after the call.
    /// </summary>
    public IEnumerator Board_test(bool MY = false)
    {
        yield return new WaitForSeconds(1f);
        BoardTF = false;
        BoardTEST.SetActive(true);
        BoardTEST.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(.4f);
        Handheld.Vibrate();
        Debug.Log(BoardCHK);
        BoardTEST.transform.GetChild(BoardCHK).GetComponent<Image>().enabled = true;
        if (MY)
        {
            BoardTEST.transform.GetChild(BoardCHK).transform.GetChild(0).GetComponent<Image>().enabled = true;
        }
        // Past index 5 the counter stays put, so later runs reveal child 5 again.
        if (BoardCHK == 5)
        {
            BoardCHK = 5;
        }
        else
        BoardCHK += 1;
        yield return new WaitForSeconds(2f);
        BoardTF = true;
        yield return new WaitForSeconds(3.3f);
        BoardTEST.SetActive(false);
    }
    public void PanelSelection_FUN(int patient)
    {
        // A press on a locked patient does nothing.
        if (!lockImg[patient].activeInHierarchy)
        {
            // Choosing costs 30 coins. The charge is saved before canChoosePatient is checked.
            if (PlayerPrefs.GetInt("coins") >= 30)
            {
                coins = PlayerPrefs.GetInt("coins") - 30;

                // The complete-panel count-up starts from this balance, while its text shows the
                // balance from Start until then.
                currentCoins = coins;
                CompleteCoinsText.text = temp1.ToString();
                PlayerPrefs.SetInt("coins", coins);
                PlayerPrefs.Save();
                Debug.Log(PlayerPrefs.GetInt("coins"));
                if (canChoosePatient)
                {
                    canChoosePatient = false;
                    checkBack = true;
                    // Patients 1, 3 and 4 swap the germ panel sprites from offsets 0, 2 and 4.
                    // With two panels, patient 3 gets sprites 2 and 3. Patients 0 and 2 keep the
                    // sprites already in the scene.
                    switch (patient)
                    {
                        case 0:
                            foreach (GameObject part in Char1)
                                part.SetActive(true);
                            break;
                        case 1:
                            foreach (GameObject part in Char2)
                                part.SetActive(true);
                            for (int i = 0; i < GERMSMainPANEL.Length; i++)
                            {
                                GERMSMainPANEL[i].GetComponent<Image>().sprite = GERMSpanelSprite[i];

                            }
                            break;
                        case 2:
                            foreach (GameObject part in Char3)
                                part.SetActive(true);
                            break;
                        case 3:
                            foreach (GameObject part in Char4)
                                part.SetActive(true);
                            for (int i = 0; i < GERMSMainPANEL.Length; i++)
                            {
                                GERMSMainPANEL[i].GetComponent<Image>().sprite = GERMSpanelSprite[i + 2];

                            }
                            break;
                        case 4:
                            foreach (GameObject part in Char5)
                                part.SetActive(true);
                            for (int i = 0; i < GERMSMainPANEL.Length; i++)
                            {
                                GERMSMainPANEL[i].GetComponent<Image>().sprite = GERMSpanelSprite[i + 4];

                            }
                            break;
                    }
                    for (int i = 0; i < EYEimage.Length; i++)
                    {
                        // Every eye image gets the sprite with the patient's index, so EYEsprite
                        // needs an entry for each selectable patient.
                        EYEimage[i].sprite = EYEsprite[patient];

                    }
                    Ezz = patient;
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_KID_NAME_fun(Ezz);
                    PlayerPrefs.SetInt("Ezz", patient);
                    PlayerPrefs.Save();
                    // The patient appears 2 s later, once the name sound has started.
                    StartCoroutine(ShowPatient());
                    FindObjectOfType<AdsManager>().hideBannerAd();
                }
            }
            else
            {
                Debug.Log("have not coins");
                // With fewer than 30 coins the alert opens, and nothing is charged.
                alert_container.SetActive(true);
            }
        }
    }
    public void watchvideoForCoins()
    {
        if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
            FindObjectOfType<AdsManager>().showRewardedVideo("EyeCoins");
        else
        {
            FindObjectOfType<PopUpManager>().DisplayPopUp();
            FindObjectOfType<PopUpManager>().popUpHeadingText.text = "No video Available";
            FindObjectOfType<PopUpManager>().popUpMessageText.text = "Sorry, no rewarded video availableat this time. Be sure to connected with internet and try again later.";
        }
    }
    public void UserCoinReward()
    {
        // Adds 50 coins, saves them, refreshes the counter and closes the out-of-coins alert.
        FindObjectOfType<PopUpManager>().DisplayPopUp();
        FindObjectOfType<PopUpManager>().popUpHeadingText.text = "Congratulations";
        FindObjectOfType<PopUpManager>().popUpMessageText.text = "50 coins have been added in your account.";
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 50);
        PlayerPrefs.Save();
        coinstxt.text = PlayerPrefs.GetInt("coins").ToString();
        alert_container.SetActive(false);
    }
    /// <summary>
    /// Brings up the doctor, body, face and first tray, then plays the first hint.
    /// </summary>
    IEnumerator ShowPatient()
    {
        yield return new WaitForSeconds(2f);
        Doctor.SetActive(true);
        BODY.SetActive(true);
        Face.SetActive(true);
        PanelSelection.SetActive(false);
        TRAY[0].SetActive(true);
        HAND_fun();
       Settingsbtn.SetActive(true);
    }
    /// <summary>
    /// Stage 4: the lens face is swapped for the autorefractor. 1.5 s later the next hint and the
    /// demo panel appear.
    /// </summary>
    IEnumerator Autorefractor_machine()
    {
        Facelens.SetActive(false);
        Settingsbtn.SetActive(false);
        Autorefractormachine.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        HAND_fun();
        PanelDemo.SetActive(true);
    }
    public void GERMSMainPANEL_OPEN(int a)
    {
        GERMSMainPANEL[a].SetActive(true);
    }
    /// <summary>
    /// Hides the arrow and resets the face with ToolEXP(2), then sets up the stage given by
    /// renrevik. Stage 2 empties tray 0, stage 5 hides Face child 3 and stage 6 shows it again.
    /// Stage 8 plays the win. Stage 1 and any other value only get the face reset.
    /// </summary>
    public void ArrowBTN_fun()
    {
        ArrowBTN.SetActive(false);
        StartCoroutine(ToolEXP(2));
        switch (renrevik)
        {
            case 2:
                Machine.SetActive(true);
                HAND_fun();
                for (int i = 0; i < TRAY[0].transform.childCount; i++)
                {
                    TRAY[0].transform.GetChild(i).gameObject.SetActive(false);
                }
                break;
            case 3:
                HAND_fun();
                Facelens.SetActive(true);
                TRAY[1].SetActive(false);
                break;
            case 4:
                StartCoroutine(Autorefractor_machine());
                break;
            case 5:
                Settingsbtn.SetActive(true);
                Autorefractormachine.SetActive(false);
                Panelfruit.SetActive(true);
                Face.transform.GetChild(3).gameObject.SetActive(false);
                break;
            case 6:
                Face.transform.GetChild(3).gameObject.SetActive(true);
                Panelfruit.SetActive(false);
                BLURFACE.SetActive(true);
                break;
            case 7:
                BLURFACE.SetActive(false);
                Glasses.SetActive(true);
                break;
            case 8:
                GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_winningSOUND_fun();
                StartCoroutine(camra());
                break;
            default:

                break;
        }
    }
    /// <summary>
    /// Glasses children are indexed from the end. With six children, it hides 0, 4 and 5 and shows
    /// 3, and 2 s later shows 2 along with the settings and share buttons.
    /// </summary>
    IEnumerator camra()
    {
        Glasses.transform.GetChild(0).gameObject.SetActive(false);
        Glasses.transform.GetChild(Glasses.transform.childCount - 2).gameObject.SetActive(false);
        Glasses.transform.GetChild(Glasses.transform.childCount - 1).gameObject.SetActive(false);
        StartCoroutine(ToolEXP(1));
        Glasses.transform.GetChild(Glasses.transform.childCount - 3).gameObject.SetActive(true);
        yield return new WaitForSeconds(2f);
        Glasses.transform.GetChild(Glasses.transform.childCount - 4).gameObject.SetActive(true);
        Settingsbtn.SetActive(true);
        Share.SetActive(true);

    }
    /// <summary>
    /// Each case first hides every image under Expression[Ezz], so exactly one face shows. Case 0
    /// shows child 0 for 1 s and then child 1. Case 1 shows child 2 and case 2 shows child 1. Only
    /// case 0 waits, so the other cases finish as soon as they are started.
    /// </summary>
    public IEnumerator ToolEXP(int a)
    {
        switch (a)
        {
         
            case 0:
                if (checkEXP)
                {
                    checkEXP = false;
                    EyebrowSAD.SetActive(true);
                    Eyebrow.SetActive(false);
                    for (int i = 0; i < Expression[Ezz].transform.childCount; i++)
                    {
                        Expression[Ezz].transform.GetChild(i).GetComponent<Image>().enabled=false;
                    }
                    Expression[Ezz].transform.GetChild(0).GetComponent<Image>().enabled = true;
                    yield return new WaitForSeconds(1f);
                    EyebrowSAD.SetActive(false);
                    Eyebrow.SetActive(true);
                    for (int i = 0; i < Expression[Ezz].transform.childCount; i++)
                    {
                        Expression[Ezz].transform.GetChild(i).GetComponent<Image>().enabled = false;
                    }
                    Expression[Ezz].transform.GetChild(1).GetComponent<Image>().enabled = true;
                    checkEXP = true;
                }
                break;
            case 1:
                for (int i = 0; i < Expression[Ezz].transform.childCount; i++)
                {
                    Expression[Ezz].transform.GetChild(i).GetComponent<Image>().enabled = false;
                }
                Expression[Ezz].transform.GetChild(2).GetComponent<Image>().enabled = true;
                break;
            case 2:
                for (int i = 0; i < Expression[Ezz].transform.childCount; i++)
                {
                    Expression[Ezz].transform.GetChild(i).GetComponent<Image>().enabled = false;
                }
                Expression[Ezz].transform.GetChild(1).GetComponent<Image>().enabled = true;
                break;

        }

    }

    /// <summary>
    /// a is the tool index, 0 to 4. At stage 1, tool 0 is done on its first call and the others on
    /// their second. At stage 2, tool 0 also needs two calls, counted in renrevik6.
    /// </summary>
    public void NXTSEEN_FUN(int a)
    {
        if (renrevik == 1)
        {

            switch (a)
            {
                case 0:
                    A = true;
                    break;
                case 1:
                    renrevik2++;
                    if (renrevik2 == 3)
                    {
                        renrevik2 = 1;
                        B = true;
                    }
                    break;
                case 2:
                    renrevik3++;
                    if (renrevik3 == 3)
                    {
                        renrevik3 = 1;
                        C = true;
                    }
                    break;
                case 3:
                    renrevik4++;
                    if (renrevik4 == 3)
                    {
                        renrevik4 = 1;
                        D = true;
                    }
                    break;
                case 4:
                    renrevik5++;
                    if (renrevik5 == 3)
                    {
                        renrevik5 = 1;
                        E = true;
                    }
                    break;

            }
        }
        // A stage-1 call cannot reach this switch, because renrevik only changes in the completion
        // blocks further down.
        if (renrevik == 2)
        {

            switch (a)
            {
                case 0:
                    renrevik6++;
                    if (renrevik6 == 3)
                    {
                        renrevik6 = 1;
                        A = true;
                    }
                    break;
                case 1:
                    renrevik2++;
                    if (renrevik2 == 3)
                    {
                        renrevik2 = 1;
                        B = true;
                    }
                    break;
                case 2:
                    renrevik3++;
                    if (renrevik3 == 3)
                    {
                        renrevik3 = 1;
                        C = true;
                    }
                    break;
                case 3:
                    renrevik4++;
                    if (renrevik4 == 3)
                    {
                        renrevik4 = 1;
                        D = true;
                    }
                    break;
                case 4:
                    renrevik5++;
                    if (renrevik5 == 3)
                    {
                        renrevik5 = 1;
                        E = true;
                    }
                    break;

            }
        }

        // Once all five tools are done, the win plays, the board and happy face show, the arrow
        // comes back and the stage moves on. Stage 1 also fades the light out and destroys it
        // after 1 s.
        if (A && B && C && D && E && renrevik == 1)
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_winningSOUND_fun();
            StartCoroutine(Board_test());
            StartCoroutine(ToolEXP(1));
            Light.GetComponent<Animation>().Play("lightGONEAnimation");
            Destroy(Light, 1f);
            // Clearing the flags here keeps the stage-2 block from firing in the same call, after
            // renrevik has become 2.
            A = B = C = D = E = false;
            renrevik2 = renrevik2 = renrevik3 = renrevik4 = renrevik5 = 1;
            ArrowBTN.SetActive(true);
            renrevik++;
            eyePARTICALS[2].Play();
        }
        if (A && B && C && D && E && renrevik == 2)
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_winningSOUND_fun();
            StartCoroutine(Board_test());
            // Stage 2 ends by swapping the machine face back to the plain face.
            Face.SetActive(true);
            FaceMACHINE.SetActive(false);
            StartCoroutine(ToolEXP(1));
            A = B = C = D = E = false;
            renrevik2 = renrevik2 = renrevik3 = renrevik4 = renrevik5 = 1;
            ArrowBTN.SetActive(true);
            renrevik++;
            eyePARTICALS[2].Play();
        }
    }


    public void EYE_Partical_fun(int a)
    {
        // Each burst gets a new random RGB colour.
        Color randomColor = new Color(Random.value, Random.value, Random.value);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_magic_sprinkles2_fun();
        eyePARTICALS[a].startColor = randomColor;
        eyePARTICALS[a].Play();
    }
    public string getLENsfun()
    {
        // The integer Random.Range excludes its upper bound, so any element can be picked.
        return GetINTLens[Random.Range(0, GetINTLens.Length)].tag;
    }



    public void light_light()
    {
        GameObject light = Light.transform.GetChild(0).gameObject;
        if (light.GetComponent<Image>().enabled)
        {
            light.GetComponent<Image>().enabled = false;
        }
        else
        {
            light.GetComponent<Image>().enabled = true;
        }
    }
    /// <summary>
    /// "red" picks the redness overlay. Each drop lowers its alpha by 0.4, and the button stays off
    /// until W8 runs. Starting at 1, the alpha goes to 0.6, then 0.2, then -0.2. That third drop
    /// finishes the tool through W8(1), and earlier drops only re-enable the button through W8(2).
    /// </summary>
    public void Redish_fun_BTN()
    {
        Drops.GetComponent<Animation>().Play("DropperTOEYEAnimation");
        Drops.GetComponent<AudioSource>().Play();
        Drops.transform.GetChild(1).GetComponent<Button>().interactable = false;
        switch (PlayerPrefs.GetString("red"))
        {
            case "red1":
                temp = Redish[0].GetComponent<Image>().color;
                temp.a -= 0.4f;
                Redish[0].GetComponent<Image>().color = temp;
                break;
            case "red2":
                temp = Redish[1].GetComponent<Image>().color;
                temp.a -= 0.4f;
                Redish[1].GetComponent<Image>().color = temp;
                break;
        }
        if (temp.a < 0)
        {
            StartCoroutine(W8(1));
        }
        else
        StartCoroutine(W8(2));
    }

    public void INjaction_fun_BTN()
    {
        INjaction.GetComponent<Animation>().Play("INjactionAnimation");
        // The same "red" key also holds the injection choice, which picks the eye spot to animate.
        switch (PlayerPrefs.GetString("red"))
        {
            case "INjaction1":
                eyeSPOT[0].GetComponent<Animation>().Play();
                break;
            case "INjaction2":
                eyeSPOT[1].GetComponent<Animation>().Play();
                break;
        }
        // The injection tool always finishes, 1.5 s after the press.
        StartCoroutine(W8(3));
    }

    public void LENsScrollbar_fun()
    {
        
        // Ceiling gives 0 only for values of 0 or below, so the bar must be dragged fully to 0. It
        // is then locked so the step runs once.
        if (Mathf.CeilToInt(LENsScrollbar.value) == 0)
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_COllied_fun();
        
            LENsScrollbar.interactable=false;
          
            LensNUMBERS.GetComponent<Animation>().Play();
         

            HAND_fun();
        }

    }
    public void BoardFUN(bool hideAll = false)
    {
        // Rand runs from 0 to ChildNO-2. Children from 4 down to Rand+1 are enabled: Rand 2 shows
        // children 4 and 3, and Rand 4 or more shows none. Index 4 requires at least five
        // children.
        int ChildNO = Board.transform.childCount, Rand = Random.Range(0, ChildNO - 1);
        for (int i = 0; i < ChildNO; i++)
        {
            Board.transform.GetChild(i).GetComponent<Image>().enabled = false;
        }
        if (!hideAll)
        {
            for (int i = 4; Rand < i; i--)
            {
                Board.transform.GetChild(i).GetComponent<Image>().enabled = true;
            }
        }
      
    }

    public void GermsFUn(int germ)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_germs_KILL_FUN();
        // A germ is hidden and its last child is shown. If the germ has exactly two children,
        // child 0 is hidden as well.
        int childn0 = GermsONpanel[germ].transform.childCount;
        GermsONpanel[germ].GetComponent<Animation>().Stop();
        GermsONpanel[germ].GetComponent<Image>().enabled = false;
        if (childn0 == 2)
        {
            GermsONpanel[germ].transform.GetChild(0).GetComponent<Image>().enabled = false;
        }
        GermsONpanel[germ].transform.GetChild(childn0-1).GetComponent<Image>().enabled = true;
        switch (germ)
        {
            case 0:
                GERMS01 = true;
               
                break;
            case 1:
               
                    GERMS02 = true;
               
                break;
            case 2:
                GERMS03 = true;
                break;
            case 3:
                GERMS04 = true;
                break;


        }

        // A cleared panel is destroyed after 2 s and counts as one call for tool 3. At stage 1
        // that tool needs two calls, so both panels must be cleared.
        if (GERMS01 && GERMS02)
        {
            Destroy(GERMSMainPANEL[0], 2f);
            NXTSEEN_FUN(3);
            GERMS01 = GERMS02 = false;
        }
        if (GERMS03 && GERMS04)
        {
            Destroy(GERMSMainPANEL[1], 2f);
            NXTSEEN_FUN(3);
            GERMS03 = GERMS04 = false;
        }
    }
    public void Scrollbar_FUn(int scrollbar)
    {
        switch (scrollbar)
        {
            case 0:
                // Bar 0 must sit at 0 and bar 1 at 1. Moving a bar away clears its flag again.
                if (myScrollbar[scrollbar].value == 0)
                {
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_COllied_fun();
                    ScrollbarB = true;
                }
                else ScrollbarB = false;
                break;
            case 1:
                if (myScrollbar[scrollbar].value == 1)
                {
                    ScrollbarA = true;
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_COllied_fun();
                }
                else ScrollbarA = false;
                break;

        }
        if (ScrollbarA && ScrollbarB)
        {
            StartCoroutine(W8(0));

        }
    }
    /// <summary>
    /// Delayed stage transitions. Case 0 swaps to the machine face and the second tray. Case 1
    /// releases the dropper, plays the particles and finishes tool 0. Case 2 only re-enables the
    /// drop button. Case 3 releases the injection and finishes tool 1.
    /// </summary>
    IEnumerator W8(int a)
    {
        switch (a)
        {
            case 0:
                HAND.SetActive(false);
               
                yield return new WaitForSeconds(1f);
                Face.transform.GetChild(Face.transform.childCount - 1).gameObject.SetActive(false);
                Face.SetActive(false);
                FaceMACHINE.SetActive(true);
                TRAY[0].SetActive(false);
                TRAY[1].SetActive(true);
                break;
            case 1:
                yield return new WaitForSeconds(1.2f);
                checkDRAG = true;
                // The drop is released through the drag script after checkDRAG is set.
                Drops.GetComponent<DragingScript>().GetMouseButtonUp();
                switch (PlayerPrefs.GetString("red"))
                {
                    case "red1":
                        EYE_Partical_fun(0);
                        break;
                    case "red2":
                        EYE_Partical_fun(1);
                        break;
                }
                NXTSEEN_FUN(0);
                break;
            case 2:
                yield return new WaitForSeconds(1.2f);
                Drops.transform.GetChild(1).GetComponent<Button>().interactable = true;
                break;
            case 3:
                yield return new WaitForSeconds(1.5f);
                INjaction.GetComponent<DragingScript>().enabled = true;
                INjaction.GetComponent<DragingScript>().GetMouseButtonUp();
                checkDRAG = true;

                
                NXTSEEN_FUN(1);
                break;
        }
    }
    public void Settingsbtn_FUN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();
        // Alternates between the open and close button animations on each press.
        if (Settingchk)
        {
            Settingchk = false;
            Settingsbtn.GetComponent<Animation>().Play("BTNs2Animation");

        }
        else
        {
            Settingchk = true;
            Settingsbtn.GetComponent<Animation>().Play("BTNsAnimation");

        }
    }

    public void ReplayBTN()
    {
        // Every scene change here fades to black over 3 s.
        Initiate.Fade("LoadingGame", Color.black, 3f);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();
    }

    public void More()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();
    }

    public void Music_OffBTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();
        if (Musicchk)
        {
            Musicchk = false;
            Music_Off.transform.GetChild(0).GetComponent<Image>().enabled = true;
            // Only the music source's enabled state changes. The choice is not saved and resets
            // when the scene loads.
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = Musicchk;

        }
        else
        {
            Musicchk = true;
            Music_Off.transform.GetChild(0).GetComponent<Image>().enabled = false;
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = Musicchk;

        }
    }
    public void Home_BTN()
    {
       
        
        Initiate.Fade("Menu", Color.black, 3f);

        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();
    }
    public void alertpanelCross()
    {
        Initiate.Fade("Menu", Color.black, 3f);
    }
    public void WatchVideo()
    {
        rewardedvideopanel.SetActive(false);
        // The ad is shown with the tag "Eye". The tag "EyeCoins" is used for coin rewards.
        FindObjectOfType<AdsManager>().showRewardedVideo("Eye");
    }
    public void UserReward()
    {
        // 0 means unlocked, and lockchecking then hides that character's lock icon.
        PlayerPrefs.SetInt("E_character" + (CharacterIndex + 1), 0);
        PlayerPrefs.Save();
        lockchecking();
        Debug.Log("E_character" + CharacterIndex);
    }
    public void watchvideo(int a)
    {
        if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
        {
            rewardedvideopanel.SetActive(true);
        }
        else
        {
            FindObjectOfType<PopUpManager>().DisplayPopUp();
            FindObjectOfType<PopUpManager>().popUpHeadingText.text = "Try Again Later";
            FindObjectOfType<PopUpManager>().popUpMessageText.text = "Sorry, we're unable to fatch rewarded video at this moment. Please stay connected with internet.";
        }
        // The index is stored even when no video is available.
        CharacterIndex = a;
    }
    public void watchvideoNoBtn()
    {
        rewardedvideopanel.SetActive(false);
    }
    public void completebtnpressed()
    {
        // The count-up target is 60 above the balance left after choosing: from 40, it counts 40
        // to 100. The 60 coins are saved at once. Counting starts after 1.1 s and takes about 2.4
        // s at 0.04 s a coin.
        IncreasedCoins = currentCoins + 60;

        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 60);
        PlayerPrefs.Save();
        completepanel.SetActive(true);
        FindObjectOfType<SoundManager>().SurgeryCompletedSound();
        InvokeRepeating("CoinIncreament", 1.1f, 0.04f);
        // The ad is queued 2 s after the panel opens.
        FindObjectOfType<AdsManager>().Invoke("ShowAds",2f);
    }
    public void nxtBtn()
    {
        Initiate.Fade("SelectGamePlay", Color.black, 3f);
    }
    public void lockchecking()
    {
        for (int i = 0; i < lockImg.Length; i++)
        {
            // PlayerPrefs returns 0 for a missing key, so a character with no saved value shows
            // unlocked. A value other than 0 or 1 leaves the lock as it is in the scene.
            if (PlayerPrefs.GetInt("E_character" + (i + 1)) == 0)
                lockImg[i].SetActive(false);

            if (PlayerPrefs.GetInt("E_character" + (i + 1)) == 1)
                lockImg[i].SetActive(true);


        }
    }
    public void backBtn()
    {
        Initiate.Fade("SelectGamePlay", Color.black, 3f);
    }

    public void LanguageManager()
    {
        // An unset language reads as 0 and matches no case, so the texts keep their scene values.
        switch (PlayerPrefs.GetInt("CurrentLanguage"))
        {
            case (int)Language.English:
                ReplayText.text = "Replay";
                NextText.text = "Next";
                HomeText.text = "Home";
                GreatJobText.text = "You have done a great job.";
                NoThanksText.text = "NO Thanks";
                NoThanksText1.text = "NO Thanks";
                WatchVideoText.text = "Watch Video";
                WatchVideoText1.text = "Watch Video";
                BuyCoinsText.text = "Buy Coins";
                WatchToUnlockCharacterText.text = "Watch Video To Unlock New Character";
                SelectPatientText.text = "SELECT PATIENT";
                UnlockCharacterText.text = "Unlock New Character";
                SorryOutOfCoinsCoinsText.text = "Sorry, You Are OUT OF COINS";
                InsuffecientCoinsText.text = "Insufficient Coins";
                CongratulationsText.text = "Congratulations";

                break;
            case (int)Language.French:
                ReplayText.text = "Rejouer";
                NextText.text = "Suivante";
                HomeText.text = "Accueil";
                GreatJobText.text = "Tu as fais un bon travail.";
                NoThanksText.text = "Non merciu";
                NoThanksText1.text = "Non merciu";
                WatchVideoText.text = "Regarder la vidéo";
                WatchVideoText1.text = "Regarder la vidéo";
                BuyCoinsText.text = "Acheter des pièces";
                WatchToUnlockCharacterText.text = "Regarder la vidéo pour déverrouiller un nouveau personnage.";
                SelectPatientText.text = "SÉLECTIONNER UN PATIENT";
                UnlockCharacterText.text = "Débloquer un nouveau personnage";
                SorryOutOfCoinsCoinsText.text = "Désolé, vous êtes hors de la monnaie";
                InsuffecientCoinsText.text = "Dollars insuffisants";
                CongratulationsText.text = "Toutes nos félicitations";
                break;
            case (int)Language.German:
                ReplayText.text = "Wiederholung";
                NextText.text = "Nächster";
                HomeText.text = "Zuhause";
                GreatJobText.text = "Du hast eine tolle Arbeit geleistet";
                NoThanksText.text = "Nein Danke";
                NoThanksText1.text = "Nein Danke";
                WatchVideoText.text = "Video ansehen";
                WatchVideoText1.text = "Video ansehen";
                BuyCoinsText.text = "Kaufe Münzen";
                WatchToUnlockCharacterText.text = "Video ansehen, um einen neuen Charakter freizuschalten.";
                SelectPatientText.text = "PATIENT WÄHLEN";
                UnlockCharacterText.text = "Schalte den neuen Charakter frei";
                SorryOutOfCoinsCoinsText.text = "Entschuldigung, du bist NICHT MÜNZEN";
                InsuffecientCoinsText.text = "Unzureichende Münzen";
                CongratulationsText.text = "Herzliche Glückwünsche";
                break;
            case (int)Language.Portuguese:
                ReplayText.text = "voltar a realizar";
                NextText.text = "Próximo";
                HomeText.text = "Casa";
                GreatJobText.text = "Você fez um ótimo trabalho.";
                NoThanksText.text = "Não, obrigado";
                NoThanksText1.text = "Não, obrigado";
                WatchVideoText.text = "Watch Video";
                WatchVideoText1.text = "Watch Video";
                BuyCoinsText.text = "Comprar moedas";
                WatchToUnlockCharacterText.text = "Assista ao vídeo para desbloquear novo personagem.";
                SelectPatientText.text = "SELECIONAR PACIENTE";
                UnlockCharacterText.text = "Desbloquear novo personagem";
                SorryOutOfCoinsCoinsText.text = "Desculpe, você está FORA DE MOEDAS";
                InsuffecientCoinsText.text = "Moedas Insuficientes";
                CongratulationsText.text = "Parabéns";
                break;
            case (int)Language.Russian:
                ReplayText.text = "переигровка";
                NextText.text = "следующий";
                HomeText.text = "Главная";
                GreatJobText.text = "Ты сделал отличную работу.";
                NoThanksText.text = "Нет, спасибо";
                NoThanksText1.text = "Нет, спасибо";
                WatchVideoText.text = "Смотреть видео";
                WatchVideoText1.text = "Смотреть видео";
                BuyCoinsText.text = "Купите монеты";
                WatchToUnlockCharacterText.text = "Смотреть видео, чтобы разблокировать нового персонажа.";
                SelectPatientText.text = "ВЫБЕРИТЕ ПАЦИЕНТА";
                UnlockCharacterText.text = "Разблокировать новый персонаж";
                SorryOutOfCoinsCoinsText.text = "Извините, у вас нет монет";
                InsuffecientCoinsText.text = "Недостаточно монет";
                CongratulationsText.text = "Поздравляю";
                break;
            default: break;
        }
    }
    public void Market()
    {
        FindObjectOfType<PurchasingManager>().OpenPurchasingPanel();
        // The scene name is set after the panel has already been opened.
        FindObjectOfType<PurchasingManager>().PurchasingSceneName = "Eye";
    }
}
