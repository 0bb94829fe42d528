/*
 * Runs the treatment scene: a patient button spends 30 stored coins and, after 2.3 seconds, shows
 * the chosen character, tray and tools, while panel callbacks for germs, X-ray, filling and
 * cleaning each close their step and report progress through REPLAYGAMEfun. Once all twelve step
 * flags are set, the completion button appears; pressing it stores 60 more coins and counts the
 * on-screen total up in 0.02-second ticks. Coins, unlock flags (D_character1, D_character2, ...),
 * the hint switch and the language all live in PlayerPrefs, and lockchecking re-reads the unlock
 * flags after a rewarded-ad unlock. Ads, sounds, popups and scene fades go through the scene's
 * other managers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainGAMEScript : MonoBehaviour
{
    public GameObject Music_Off, PausePanel, toothFillUP, germsPanel, XRayPanel, Tray, Mouth_Open, Lips, Water, MouthCleaner, Smell, Water_Splash, BTNs, EXAMBOARD, Particle_Systemshine;
    /// <summary>
    /// checkBack turns true once a paid treatment starts, and from then on Escape no longer leaves
    /// the scene; BTNSCHK records whether the button bar was last sent out (true) or in (false).
    /// </summary>
    bool Musicchk = true, germs1, germs2, germs3, germs4, BTNSCHK, checkBack;
    public GameObject[] Characters, MouthOpenCHAR, PANELGerms, tRAYbtn, selectEYEclose;
    /// <summary>
    /// xRayCloses counts X-ray closings starting from 1; see colseXRayPanel for how it is used.
    /// </summary>
    int xRayCloses = 1, renrevik = 1;
    /// <summary>
    /// Step flags set by REPLAYGAMEfun cases 1 to 12; all twelve are cleared together once every
    /// one of them is set.
    /// </summary>
    bool step1, step2, step3, step4, step5, step6, step7, step8, step9, step10, step11, step12;

    /// <summary>
    /// Cleared when a patient appears and when the germ, X-ray and filling steps finish; nothing in
    /// this class sets it to true.
    /// </summary>
    public bool onPROCESS;
    public GameObject coinspanel, competepanel, cmpletebtn, rewardedvdopanel;

    /// <summary>
    /// coins holds the balance after the 30-coin fee; temp holds the balance read from PlayerPrefs
    /// in Start.
    /// </summary>
    public int coins;
    public int temp;
    public Text cointxt;

    /// <summary>
    /// One lock overlay per patient; index i mirrors the PlayerPrefs key D_character(i+1), where 1
    /// shows the lock and 0 hides it.
    /// </summary>
    public GameObject[] lockedimg;


    /// Language
    [SerializeField]
    Text PauseText;
    [SerializeField]
    Text PHomeText;
    [SerializeField]
    Text ResumeText;
    [SerializeField]
    Text SelectPatientText;
    [SerializeField]
    Text CongratulationsText;
    [SerializeField]
    Text ReplayText;
    [SerializeField]
    Text NextText;
    [SerializeField]
    Text HomeText;
    [SerializeField]
    Text GreatJobText;

    [SerializeField]
    Text NoThanksText;
    [SerializeField]
    Text NoThanksText1;
    [SerializeField]
    Text WatchVideoText;
    [SerializeField]
    Text WatchVideoText1;
    [SerializeField]
    Text BuyCoinsText;
    [SerializeField]
    Text WatchToUnlockCharacterText;
    [SerializeField]
    Text UnlockCharacterText;
    [SerializeField]
    Text SorryOutOfCoinsCoinsText;
    [SerializeField]
    Text InsuffecientCoinsText;
    [SerializeField]
    Text DoctorDescriptionText;
    [SerializeField]
    GameObject Doctor;
    [SerializeField]
    Text CompleteCoinsText;
    /// <summary>
    /// currentCoins is the count shown on the completion panel, and IncreasedCoins is the target it
    /// climbs to.
    /// </summary>
    int currentCoins;
    int IncreasedCoins;
    [SerializeField]
    int CharacterIndex;

    /// <summary>
    /// Called every 0.02 s by InvokeRepeating from cmpltbtn. Each tick shows currentCoins, adds one
    /// and plays a coin sound until the value equals IncreasedCoins; that tick shows the target and
    /// cancels the repeat. Example: counting from 70 toward 130 ticks through 70 to 129 with sound,
    /// then shows 130 and stops.
    /// </summary>
    private void CoinIncreament()
    {
        if (IncreasedCoins != currentCoins)
        {
            
            CompleteCoinsText.text = currentCoins.ToString();
            currentCoins++;
            FindObjectOfType<SoundManager>().CoinEarnedSound();
        }
        else if (currentCoins >= IncreasedCoins)
        {
            CompleteCoinsText.text = currentCoins.ToString();
            currentCoins++;
            CancelInvoke("CoinIncreament");
        }

       


    }










    /// <summary>
    /// Lock overlays are refreshed and the texts localized before the coin balance is read into
    /// temp and shown in the header; the banner ad is requested last.
    /// </summary>
    void Start()
    {


        lockchecking();
        LanguageManager();
        temp = PlayerPrefs.GetInt("coins");
        cointxt.text = temp.ToString();
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_chosse_your_patien_fun();
        StartCoroutine(startcoo());
        FindObjectOfType<AdsManager>().showBannerAd();
    }
    /// <summary>
    /// Waits 1.4 s in total, then starts a fresh copy of itself, so it keeps looping for the life
    /// of the object.
    /// </summary>
    IEnumerator startcoo()
    {
        int random = Random.Range(0, selectEYEclose.Length);
        yield return new WaitForSeconds(0.4f);
        yield return new WaitForSeconds(1);
        StartCoroutine(startcoo());
    }
    void Update()
    {
        // Escape returns to the menu only while no treatment has begun.
        if (Input.GetKeyDown(KeyCode.Escape) && !checkBack)
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
            Home_BTN();
        }
    }
    /// <summary>
    /// Toggles the button bar. The first press plays the out animation; the next plays the in
    /// animation and also stops the first child's animation, which REPLAYGAMEfun starts on
    /// completion.
    /// </summary>
    public void ArrowIN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
        if (!BTNSCHK)
        {
            BTNSCHK = true;
            BTNs.GetComponent<Animation>().Play("BTNSOUTAnimation");
        }
        else
        {
            BTNSCHK = false;
            BTNs.GetComponent<Animation>().Play("BTNSINAnimation");
            BTNs.transform.GetChild(0).GetComponent<Animation>().Stop();
        }
    }
    IEnumerator pipeCO;
    public void pipeFUN()
    {
        StartCoroutine(pipeCO = pipe());
    }

    /// <summary>
    /// patient indexes lockedimg, Characters and MouthOpenCHAR alike. Tapping a locked patient only
    /// records CharacterIndex. Otherwise at least 30 stored coins are needed; with fewer, the coin
    /// panel opens instead.
    /// </summary>
    public void Selction_panel_BTN(int patient)
    {
        if (lockedimg[patient].activeInHierarchy == false)
        {
            if (PlayerPrefs.GetInt("coins") >= 30)
            {
                // The fee is taken from the stored balance that the check reads. The completion
                // text starts at temp, the balance loaded in Start.
                coins = PlayerPrefs.GetInt("coins") - 30;
                currentCoins = coins;
                CompleteCoinsText.text = temp.ToString();
                PlayerPrefs.SetInt("coins", coins);
                PlayerPrefs.Save();
                Debug.Log(PlayerPrefs.GetInt("coins"));
                GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_CHAR_NAME_fun(patient);
                StartCoroutine(GAMEPLAy(patient));
                // From here Escape no longer leaves the scene, and the banner ad stays hidden
                // during the treatment.
                checkBack = true;
                FindObjectOfType<AdsManager>().hideBannerAd();
            }
            else
            {
                coinspanel.SetActive(true);
            }
        }
        CharacterIndex = patient;
    }

    /// <summary>
    /// Waits 2.3 s before revealing the doctor, the button bar, the chosen character and the tray,
    /// then moves the shared open-mouth object onto that character's mouth anchor. Only patient 3
    /// also gets Lips. The index is saved as renrevik before the cleaning timer starts.
    /// </summary>
    IEnumerator GAMEPLAy(int patient)
    {
        yield return new WaitForSeconds(2.3f);
        Doctor.SetActive(true);
        BTNs.SetActive(true);
        Characters[patient].SetActive(true);
        Tray.SetActive(true);
        Mouth_Open.transform.position = MouthOpenCHAR[patient].transform.position;
        Mouth_Open.SetActive(true);
        if (patient == 3)
            Lips.SetActive(true);
        PlayerPrefs.SetInt("renrevik", patient);
        PlayerPrefs.Save();
        pipeFUN();
        StopCoroutine(startcoo());
        onPROCESS = false;

    }
    public void OpenGermsPanel()
    {
        // Smell stays hidden while a step panel is open and is shown again when the step closes.
        germsPanel.SetActive(true);
        Smell.SetActive(false);
    }
    public void OpenXRayPanel()
    {
        XRayPanel.SetActive(true);
        Smell.SetActive(false);
    }

    /// <summary>
    /// xRayCloses starts at 1 and rises on every call, so the eighth call reaches 9 and closes the
    /// X-ray panel 2 s later; every call after that starts another delayed close.
    /// </summary>
    public void colseXRayPanel()
    {
        xRayCloses++;
        if (xRayCloses >= 9)
        {
            StartCoroutine(W8(3));
        }
    }

    /// <summary>
    /// Hides the filling panel after 6.3 s through W8 case 4.
    /// </summary>
    public void colsetoothFillUP()
    {

        StartCoroutine(W8(4));

    }
    /// <summary>
    /// The tray buttons swap so that only the opposite direction is offered.
    /// </summary>
    public void fORWD_BTN_tray()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
        Tray.GetComponent<Animation>().Play("hOLDER1Animation");
        tRAYbtn[0].SetActive(false);
        tRAYbtn[1].SetActive(true);
    }
    public void REVERS_BTN_tray()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
        Tray.GetComponent<Animation>().Play("hOLDER2Animation");
        tRAYbtn[1].SetActive(false);
        tRAYbtn[0].SetActive(true);
    }
    /// <summary>
    /// Cleaning timer. After 24 s, if WaterCHK is still false, it sets the flag, plays the cleaner
    /// animation, plays the water animation a second later, and starts another timer. Once WaterCHK
    /// is true the chain ends.
    /// </summary>
    IEnumerator pipe()
    {
        yield return new WaitForSeconds(24f);
        if (!Water.GetComponent<ColliderScript>().WaterCHK)
        {
            Water.GetComponent<ColliderScript>().WaterCHK = true;
            MouthCleaner.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(1);
            Water.GetComponent<Animation>().Play();
            pipeFUN();
        }

    }

    public void pipeENDCO()
    {
        StopCoroutine(pipeCO);
        StartCoroutine(pipeCO = pipe());
    }
    /// <summary>
    /// Delayed step handler. Case 1 opens the filling panel after 0.8 s and hides the Spot image
    /// found by name; case 3 closes the X-ray panel after 2 s; case 4 closes the filling panel
    /// after 6.3 s. Cases 3 and 4 clear onPROCESS and show Smell again; any other value does
    /// nothing.
    /// </summary>
    IEnumerator W8(int a)
    {
        switch (a)
        {
            case 1:
                yield return new WaitForSeconds(0.8f);
                toothFillUP.SetActive(true);
                Smell.SetActive(false);
                GameObject.Find("Spot").GetComponent<Image>().enabled = false;
                break;
            case 3:
                yield return new WaitForSeconds(2f);
                XRayPanel.SetActive(false);
                onPROCESS = false;
                Smell.SetActive(true);
                break;
            case 4:
                yield return new WaitForSeconds(6.3f);
                toothFillUP.SetActive(false);
                onPROCESS = false;
                Smell.SetActive(true);

                break;
        }
    }
    /// <summary>
    /// germ runs from 0 to 3. Germs 0, 2 and 3 hide their own image and first child and show the
    /// second child; germ 1 hides its image and shows its first child. RemoveGerm removes the entry
    /// after 1 s.
    /// </summary>
    public void germesKiller(int germ)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_Water_Splash_fun();
        PANELGerms[germ].GetComponent<Animation>().Stop();
        if (germ == 0 || germ == 2 || germ == 3)
        {
            PANELGerms[germ].GetComponent<Image>().enabled = false;
            PANELGerms[germ].transform.GetChild(0).GetComponent<Image>().enabled = false;
            PANELGerms[germ].transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (germ == 1)
        {
            PANELGerms[germ].GetComponent<Image>().enabled = false;
            PANELGerms[germ].transform.GetChild(0).GetComponent<Image>().enabled = true;
        }

        StartCoroutine(RemoveGerm(germ));
        if (germ == 0) { germs1 = true; }
        if (germ == 1) { germs2 = true; }
        if (germ == 2) { germs3 = true; }
        if (germ == 3) { germs4 = true; }
    }
    /// <summary>
    /// The panel closes on the removal that follows the fourth flag being set; the flags are never
    /// cleared in this class.
    /// </summary>
    IEnumerator RemoveGerm(int germ)
    {
        yield return new WaitForSeconds(1f);
        PANELGerms[germ].SetActive(false);
        if (germs1 && germs2 && germs3 && germs4)
        {
            germsPanel.SetActive(false);
            Smell.SetActive(true);
            onPROCESS = false;
        }
    }
    public void OpentoothFillUPPanel()
    {
        StartCoroutine(W8(1));
    }
    public void Home_BTN()
    {
        Initiate.Fade("Menu", Color.black, 3);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();

    }
    /// <summary>
    /// Toggles music by enabling or disabling the AudioSource on the object named MusicManager. The
    /// button's own image shows when music is on and its first child when it is off. Musicchk
    /// starts true each time the scene loads.
    /// </summary>
    public void Music_OffBTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
        if (Musicchk)
        {
            Musicchk = false;
            Music_Off.GetComponent<Image>().enabled = Musicchk;
            Music_Off.transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = Musicchk;
        }
        else
        {
            Musicchk = true;
            Music_Off.GetComponent<Image>().enabled = Musicchk;
            Music_Off.transform.GetChild(0).GetComponent<Image>().enabled = false;
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = Musicchk;
        }

    }

    public void ResumeBTN()
    {
        PausePanel.SetActive(false);
        Smell.SetActive(true);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
    }

    public void ReplayBTN()
    {
        Initiate.Fade("LoadingGame", Color.black, 5);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
    }
    public void pauseBTN()
    {
        // Pausing hides Smell and asks AdsManager to show an ad.
        PausePanel.SetActive(true);
        Smell.SetActive(false);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();
        FindObjectOfType<AdsManager>().ShowAds();
    }
    /// <summary>
    /// The hint board's entry number hint shows for 2 s, but only while PlayerPrefs Hint is 0, which
    /// includes the case where the key is missing.
    /// </summary>
    public void examboard(int hint)
    {
        if (PlayerPrefs.GetInt("Hint") == 0)
        {
            EXAMBOARD.SetActive(true);
            EXAMBOARD.transform.GetChild(hint).GetComponent<Image>().enabled = true;
            StartCoroutine(HideExamBoard(hint));
        }
    }
    IEnumerator HideExamBoard(int hint)
    {
        yield return new WaitForSeconds(2f);
        EXAMBOARD.SetActive(false);
        EXAMBOARD.transform.GetChild(hint).GetComponent<Image>().enabled = false;
    }
    /// <summary>
    /// Steps report in with numbers 1 to 12, and each sets one flag; repeats and numbers outside
    /// that range add nothing.
    /// </summary>
    public void REPLAYGAMEfun(int step)
    {
        switch (step)
        {
            case 1:
                step1 = true;
                break;

            case 2:
                step2 = true;
                break;

            case 3:
                step3 = true;
                break;

            case 4:
                step4 = true;
                break;

            case 5:
                step5 = true;
                break;

            case 6:
                step6 = true;
                break;

            case 7:
                step7 = true;
                break;

            case 8:
                step8 = true;
                break;

            case 9:
                step9 = true;
                break;

            case 10:
                step10 = true;
                break;

            case 11:
                step11 = true;
                break;

            case 12:
                step12 = true;
                break;
        }
        // The shine particles start once every flag except step2 is set, while the inner branch needs
        // all twelve. That branch clears the flags, sends the button bar out with BTNSCHK set so
        // the next ArrowIN pulls it back, animates the first child and shows the complete button.
        if (step1 && step3 && step4 && step5 && step6 && step7 && step8 && step9 && step10 && step11 && step12)
        {
            Particle_Systemshine.SetActive(true);
            if (step1 && step2 && step3 && step4 && step5 && step6 && step7 && step8 && step9 && step10 && step11 && step12)
            {
                step1 = step2 = step3 = step4 = step5 = step6 = step7 = step8 = step9 = step10 = step11 = step12 = false;
                BTNSCHK = true;
                BTNs.GetComponent<Animation>().Play("BTNSOUTAnimation");
                BTNs.transform.GetChild(0).GetComponent<Animation>().Play();
                cmpletebtn.SetActive(true);
            }

        }
    }
    public void alertpanelCross()
    {
        Initiate.Fade("Menu", Color.black, 3);
    }

    /// <summary>
    /// Opens the unlock offer when a rewarded video is ready, otherwise shows a popup; patient is stored
    /// either way for UserReward.
    /// </summary>
    public void watchvideobtn(int patient)
    {
        if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
        {
            rewardedvdopanel.SetActive(true);
        }
        else
        {
            FindObjectOfType<PopUpManager>().DisplayPopUp();
            FindObjectOfType<PopUpManager>().popUpHeadingText.text = "Try Again Later";
            FindObjectOfType<PopUpManager>().popUpMessageText.text = "Sorry, we're unable to fatch rewarded video at this moment. Please stay connected with internet.";
        }

        CharacterIndex = patient;


    }
    public void watchvideoForCoins()
    {
        if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
        {
            FindObjectOfType<AdsManager>().showRewardedVideo("DentistCoins");
        }
        else
        {
            FindObjectOfType<PopUpManager>().DisplayPopUp();
            FindObjectOfType<PopUpManager>().popUpHeadingText.text = "No video Available";
            FindObjectOfType<PopUpManager>().popUpMessageText.text = "Sorry, no rewarded video availableat this time. Be sure to connected with internet and try again later.";
        }

    }
    public void WatchVideo()
    {
        rewardedvdopanel.SetActive(false);
        // The Dentist placement is used for patient unlocks; watchvideoForCoins uses DentistCoins.
        FindObjectOfType<AdsManager>().showRewardedVideo("Dentist");

    }
    /// <summary>
    /// Writes 0 to D_character(CharacterIndex+1), the key lockchecking reads for
    /// lockedimg[CharacterIndex], then refreshes the overlays. Example: CharacterIndex 4 clears
    /// D_character5 and hides lockedimg[4].
    /// </summary>
    public void UserReward()
    {
        PlayerPrefs.SetInt("D_character" + (CharacterIndex + 1), 0);
        PlayerPrefs.Save();
        lockchecking();
        Debug.Log("D_character" + CharacterIndex);
    }
    /// <summary>
    /// Adds 50 directly to the stored balance, refreshes the header count and closes the coin
    /// panel.
    /// </summary>
    public void UserCoinReward()
    {
        FindObjectOfType<PopUpManager>().DisplayPopUp();
        FindObjectOfType<PopUpManager>().popUpHeadingText.text = "Congratulations";
        FindObjectOfType<PopUpManager>().popUpMessageText.text = "50 coins have been added in your account.";
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 50);
        PlayerPrefs.Save();
        cointxt.text = PlayerPrefs.GetInt("coins").ToString();
        coinspanel.SetActive(false);

    }
    public void watchvideobtnNo()
    {
        rewardedvdopanel.SetActive(false);
    }
    /// <summary>
    /// Adds 60 to the stored balance and aims the count-up at currentCoins plus 60. It then starts
    /// the count-up 1.1 s later and asks AdsManager for an ad after 2 s.
    /// </summary>
    public void cmpltbtn()
    {
        IncreasedCoins = currentCoins + 60;
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 60);
        PlayerPrefs.Save();
        competepanel.SetActive(true);
        
        FindObjectOfType<SoundManager>().SurgeryCompletedSound();
        InvokeRepeating("CoinIncreament", 1.1f, 0.02f);
        FindObjectOfType<AdsManager>().Invoke("ShowAds", 2f);
    }
    public void nxtBtn()
    {
        Initiate.Fade("SelectGamePlay", Color.black, 5);
    }
    public void ReplayBtn()
    {
        Initiate.Fade("LoadingGame", Color.black, 5);
    }

    /// <summary>
    /// A missing key reads as 0, so patients are unlocked by default; values other than 0 or 1
    /// leave the overlay as it is.
    /// </summary>
    public void lockchecking()
    {
        for (int i = 0; i < lockedimg.Length; i++)
        {
            if (PlayerPrefs.GetInt("D_character" + (i + 1)) == 0)
            {
                lockedimg[i].SetActive(false);
            }

            if (PlayerPrefs.GetInt("D_character" + (i + 1)) == 1)
            {
                lockedimg[i].SetActive(true);
            }

            Debug.Log(PlayerPrefs.GetInt("D_character" + (i + 1)));
        }

    }
    public void backBtn()
    {
        Initiate.Fade("SelectGamePlay", Color.black, 3);
    }
    /// <summary>
    /// Sets the eighteen fixed labels from the stored CurrentLanguage value, matched against the
    /// Language enum; any other value leaves the texts as they were set in the scene.
    /// </summary>
    public void LanguageManager()
    {
        switch (PlayerPrefs.GetInt("CurrentLanguage"))
        {
            case (int)Language.English:
                PauseText.text = "Pause";
                ResumeText.text = "Resume";
                PHomeText.text = "Home";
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
                CongratulationsText.text = "Congratulations";
                UnlockCharacterText.text = "Unlock New Character";
                SorryOutOfCoinsCoinsText.text = "Sorry, You Are OUT OF COINS";
                InsuffecientCoinsText.text = "Insufficient Coins";
                SelectPatientText.text = "SELECT PATIENT";
                break;
            case (int)Language.French:
                PauseText.text = "Pause";
                ResumeText.text = "Continuer";
                PHomeText.text = "Accueil";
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
                CongratulationsText.text = "Toutes nos félicitations";
                UnlockCharacterText.text = "Débloquer un nouveau personnage";
                SorryOutOfCoinsCoinsText.text = "Désolé, vous êtes hors de la monnaie";
                InsuffecientCoinsText.text = "Dollars insuffisants";
                SelectPatientText.text = "SÉLECTIONNER UN PATIENT";
                break;
            case (int)Language.German:
                PauseText.text = "Pause";
                ResumeText.text = "Fortsetzen";
                PHomeText.text = "Zuhause";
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
                CongratulationsText.text = "Herzliche Glückwünsche";
                UnlockCharacterText.text = "Schalte den neuen Charakter frei";
                SorryOutOfCoinsCoinsText.text = "Entschuldigung, du bist NICHT MÜNZEN";
                InsuffecientCoinsText.text = "Unzureichende Münzen";
                SelectPatientText.text = "PATIENT WÄHLEN";
                break;
            case (int)Language.Portuguese:
                PauseText.text = "Pausa";
                ResumeText.text = "Continuar";
                PHomeText.text = "Casa";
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
                CongratulationsText.text = "Parabéns";
                UnlockCharacterText.text = "Desbloquear novo personagem";
                SorryOutOfCoinsCoinsText.text = "Desculpe, você está FORA DE MOEDAS";
                InsuffecientCoinsText.text = "Moedas Insuficientes";
                SelectPatientText.text = "SELECIONAR PACIENTE";
                break;
            case (int)Language.Russian:
                PauseText.text = "Пауза";
                ResumeText.text = "Продолжить";
                PHomeText.text = "Главная";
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
                CongratulationsText.text = "Поздравляю";
                UnlockCharacterText.text = "Разблокировать новый персонаж";
                SorryOutOfCoinsCoinsText.text = "Извините, у вас нет монет";
                InsuffecientCoinsText.text = "Недостаточно монет";
                SelectPatientText.text = "ВЫБЕРИТЕ ПАЦИЕНТА";
                break;
        }
    }


    /// <summary>
    /// Opens the purchasing panel and gives PurchasingManager this scene's name.
    /// </summary>
    public void Market()
    {
        FindObjectOfType<PurchasingManager>().OpenPurchasingPanel();
        FindObjectOfType<PurchasingManager>().PurchasingSceneName = "Dentist";
    }
}
