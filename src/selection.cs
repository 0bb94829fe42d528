/*
 * Runs the patient and surgery selection screen, reading and writing unlock flags, coins and
 * choices through PlayerPrefs. Start refreshes the lock icons, localizes labels, shows the saved
 * coin count and requests a banner ad. Picking an unlocked patient saves "BOYZ" and swaps to the
 * surgery panel, and picking an unlocked surgery spends 30 coins and loads the game scene.
 * Rewarded videos and purchases go through AdsManager and PurchasingManager, with
 * UserCompletedReward and UserReward applying coin and character rewards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class selection : MonoBehaviour
{
    public GameObject Select_level;
    public GameObject Select_BOYZ;

    int A;
    int D;
    bool NO;
    bool abc;
    SoundManager sound;


    /// <summary>
    /// Panels for too few coins, rewarded-video offers and surgery purchases; lockedimg and
    /// lockedimg_surgery are lock icons indexed by character and by surgery.
    /// </summary>
    [SerializeField] GameObject coinspanel, rewardedpanel, purchasepanel;
    [SerializeField] GameObject[] lockedimg, lockedimg_surgery;

    int temp;

    int coins;
    public Text coinstxt;

    [SerializeField] Text SelectPatientText;
    [SerializeField] Text SelectSurgeryText;
    [SerializeField] Text NoThanksText;
    [SerializeField] Text NoThanksText1;
    [SerializeField] Text NoThanksText2;
    [SerializeField] Text WatchVideoText;
    [SerializeField] Text WatchVideoText1;
    [SerializeField] Text BuyCoinsText;
    [SerializeField] Text WatchToUnlockCharacterText;
    [SerializeField] Text BuyText;
    [SerializeField] Text UnlockCharacterText;
    [SerializeField] Text SorryOutOfCoinsCoinsText;
    [SerializeField] Text InsuffecientCoinsText;
    [SerializeField] Text BuyToUnlockSurgeryText;


    /// <summary>
    /// Character chosen in ShowRewardedVideoClick; UserReward later unlocks this index.
    /// </summary>
    [SerializeField] int CharacterIndex;
    /// <summary>
    /// The coin label and temp both read the saved "coins" value. Lock checks run first, then
    /// labels, then the banner ad request.
    /// </summary>
    void Start()
    {
        lockchecking();
        lockcheckingSurgery();

        LanguageManager();
        coinstxt.text = PlayerPrefs.GetInt("coins").ToString();
        temp = PlayerPrefs.GetInt("coins");
        sound = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        FindObjectOfType<AdsManager>().showBannerAd();
    }

    /// <summary>
    /// patient indexes lockedimg and is saved as "BOYZ", which LIneMAtchingrScript reads in its
    /// Start to choose body sprites. A visible lock icon only logs; otherwise TOPLAY(1) swaps
    /// panels after 0.3 seconds.
    /// </summary>
    public void Select_BOYZ_fun(int patient)
    {
        if (lockedimg[patient].activeInHierarchy)
        {
            Debug.Log("locked ");
        }
        if (!lockedimg[patient].activeInHierarchy)
        {
            FindObjectOfType<SoundManager>().heart_buttonplay_fun();
            PlayerPrefs.SetInt("BOYZ", patient);
            PlayerPrefs.Save();
            StartCoroutine(TOPLAY(1));
        }
    }
    /// <summary>
    /// The surgery level maps to key "surgery" plus level+1, so level 0 reads "surgery1". A value
    /// of 0, or a missing key, means unlocked, matching lockcheckingSurgery.
    /// </summary>
    public void LEVEL_SELECTion(int level)
    {
        if (PlayerPrefs.GetInt("surgery" + (level + 1).ToString()) == 0)
        {
            if (PlayerPrefs.GetInt("coins") >= 30)
            {
                // Costs 30 coins: with 45 saved, 15 is written back before the level is stored and
                // the scene fade starts.
                coins = PlayerPrefs.GetInt("coins") - 30;
                PlayerPrefs.SetInt("coins", coins);
                PlayerPrefs.Save();
                Debug.Log(PlayerPrefs.GetInt("coins"));
                coinstxt.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("selected_level", level);
                PlayerPrefs.Save();
                Initiate.Fade("HeartMainGame", Color.black, 1f);
                FindObjectOfType<SoundManager>().heart_buttonplay_fun();
                FindObjectOfType<AdsManager>().ShowAds();
            }
            else
            {
                // Fewer than 30 coins opens the coin panel and changes nothing.
                coinspanel.SetActive(true);
            }
        }
        else
        {
            // Locked surgery: levels 3 and 4 each show their own child of the purchase panel, and
            // other levels leave the children as they were.
            purchasepanel.SetActive(true);
            if (level == 3)
            {
                purchasepanel.transform.GetChild(0).gameObject.SetActive(true);
                purchasepanel.transform.GetChild(1).gameObject.SetActive(false);
            }
            else if (level == 4)
            {
                purchasepanel.transform.GetChild(1).gameObject.SetActive(true);
                purchasepanel.transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Adds 50 to the saved coins, refreshes the label and closes the rewarded panel through
    /// watchvideoNoBtn.
    /// </summary>
    public void UserCompletedReward()
    {
        FindObjectOfType<PopUpManager>().DisplayPopUp();
        FindObjectOfType<PopUpManager>().popUpHeadingText.text = "Congratulations";
        FindObjectOfType<PopUpManager>().popUpMessageText.text = "50 coins have been added in your account.";
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 50);
        PlayerPrefs.Save();
        coinstxt.text = PlayerPrefs.GetInt("coins").ToString();
        watchvideoNoBtn();
    }
    /// <summary>
    /// Sets PurchasingSceneName to "Heart" after requesting the purchase of item_no, the same
    /// pairing Market uses when opening the panel.
    /// </summary>
    public void BuySurgery(int item_no)
    {
        FindObjectOfType<PurchasingManager>().BuyConsumable(item_no);
        FindObjectOfType<PurchasingManager>().PurchasingSceneName = "Heart";
    }
    public void NoThanksButton()
    {
        purchasepanel.SetActive(false);
    }


    /// <summary>
    /// Hides the level panel, lowers the music to 0.3 volume and sets NO, then fades to the game
    /// scene after 2.5 seconds.
    /// </summary>
    IEnumerator LoadingNextScene()
    {
        Select_level.SetActive(false);
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 0.3f;
        NO = true;
        yield return new WaitForSeconds(2.5f);
        Initiate.Fade("HeartMainGame", Color.black, 1f);
    }

    /// <summary>
    /// Timed panel steps chosen by a: case 0 raises NO for 3 seconds and then shows the patient
    /// panel, case 2 raises NO for 0.3 seconds, and case 3 clears abc after 2 seconds.
    /// </summary>
    IEnumerator TOPLAY(int a)
    {
        switch (a)
        {
            case 0:
                yield return new WaitForSeconds(0.2f);
                NO = true;
                yield return new WaitForSeconds(3f);
                NO = false;
                A++;
                Select_BOYZ.SetActive(true);
                break;

            // Case 1, used by Select_BOYZ_fun, replaces the patient panel with the surgery panel
            // 0.3 seconds after the tap.
            case 1:
                yield return new WaitForSeconds(0.3f);
                Select_BOYZ.SetActive(false);
                Select_level.SetActive(true);
                A++;
                break;

            case 2:
                NO = true;
                yield return new WaitForSeconds(0.3f);
                NO = false;
                break;
            case 3:
                yield return new WaitForSeconds(2f);
                abc = false;
                break;
        }

    }

    /// <summary>
    /// Fades back to the Menu scene over 3 seconds.
    /// </summary>
    public void alertpanelCross()
    {
        Initiate.Fade("Menu", Color.black, 3f);
    }

    /// <summary>
    /// Requests the "HeartCoins" rewarded video when one is ready; otherwise it shows a popup and
    /// nothing is played.
    /// </summary>
    public void watchvideo()
    {
        if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
        {
            FindObjectOfType<AdsManager>().showRewardedVideo("HeartCoins");
        }
        else
        {
            FindObjectOfType<PopUpManager>().DisplayPopUp();
            FindObjectOfType<PopUpManager>().popUpHeadingText.text = "No video Available";
            FindObjectOfType<PopUpManager>().popUpMessageText.text = "Sorry, no rewarded video availableat this time. Be sure to connected with internet and try again later.";
        }
    }

    public void watchvideoNoBtn()
    {
        rewardedpanel.SetActive(false);
    }

    /// <summary>
    /// The key index is i+1, so lockedimg[0] reads "Heart_character1". A value of 0, or a missing
    /// key, hides the lock icon and 1 shows it; any other stored value leaves the icon as it was.
    /// </summary>
    public void lockchecking()
    {
        for (int i = 0; i < lockedimg.Length; i++)
        {
            if (PlayerPrefs.GetInt("Heart_character" + (i + 1).ToString()) == 0)
            {
                lockedimg[i].SetActive(false);
            }
            if (PlayerPrefs.GetInt("Heart_character" + (i + 1).ToString()) == 1)
            {
                lockedimg[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same scheme for surgeries, with keys "surgery1", "surgery2" and so on.
    /// </summary>
    public void lockcheckingSurgery()
    {
        for (int i = 0; i < lockedimg_surgery.Length; i++)
        {
            if (PlayerPrefs.GetInt("surgery" + (i + 1).ToString()) == 0)
            {
                lockedimg_surgery[i].SetActive(false);
            }
            if (PlayerPrefs.GetInt("surgery" + (i + 1).ToString()) == 1)
            {
                lockedimg_surgery[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the rewarded panel only if a video is ready, but stores character either way, so a
    /// later UserReward unlocks the most recently tapped character.
    /// </summary>
    public void ShowRewardedVideoClick(int character)
    {
        #region admob panel
        if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
        {
            rewardedpanel.SetActive(true);
        }
        else
        {
            FindObjectOfType<PopUpManager>().DisplayPopUp();
            FindObjectOfType<PopUpManager>().popUpHeadingText.text = "Try Again Later";
            FindObjectOfType<PopUpManager>().popUpMessageText.text = "Sorry, we're unable to fatch rewarded video at this moment. Please stay connected with internet.";
        }
        #endregion

        CharacterIndex = character;
    }

    /// <summary>
    /// Closes the panel and requests the "Heart" rewarded video, distinct from the coin video's
    /// "HeartCoins".
    /// </summary>
    public void WatchVideo()
    {
        rewardedpanel.SetActive(false);
        FindObjectOfType<AdsManager>().showRewardedVideo("Heart");
    }

    /// <summary>
    /// Writes 0 to the stored character's key (CharacterIndex 1 sets "Heart_character2"), then
    /// reruns lockchecking to hide its lock icon.
    /// </summary>
    public void UserReward()
    {
        PlayerPrefs.SetInt("Heart_character" + (CharacterIndex + 1).ToString(), 0);
        PlayerPrefs.Save();
        lockchecking();
    }

    public void RewardedVideoNoBtn()
    {
        rewardedpanel.SetActive(false);
    }

    public void backBtn()
    {
        Initiate.Fade("SelectGamePlay", Color.black, 3f);
    }

    /// <summary>
    /// Picks label text by comparing the saved "CurrentLanguage" value with the Language enum; the
    /// labels are overwritten each time it runs.
    /// </summary>
    public void LanguageManager()
    {
        switch (PlayerPrefs.GetInt("CurrentLanguage"))
        {
            case (int)Language.English:
                NoThanksText.text = "NO Thanks";
                NoThanksText1.text = "NO Thanks";
                NoThanksText2.text = "NO Thanks";
                WatchVideoText.text = "Watch Video";
                WatchVideoText1.text = "Watch Video";
                BuyCoinsText.text = "Buy Coins";
                WatchToUnlockCharacterText.text = "Watch Video To Unlock New Character";
                BuyText.text = "Buy";
                UnlockCharacterText.text = "Unlock New Character";
                SorryOutOfCoinsCoinsText.text = "Sorry, You Are OUT OF COINS";
                InsuffecientCoinsText.text = "Insufficient Coins";
                BuyToUnlockSurgeryText.text = "Buy To UNLOCK This SURGERY";
                SelectPatientText.text = "SELECT PATIENT";
                SelectSurgeryText.text = "SELECT SURGERY";
                break;

            case (int)Language.French:
                NoThanksText.text = "Non merciu";
                NoThanksText1.text = "Non merciu";
                NoThanksText2.text = "Non merciu";
                WatchVideoText.text = "Regarder la vidéo";
                WatchVideoText1.text = "Regarder la vidéo";
                BuyCoinsText.text = "Acheter des pièces";
                WatchToUnlockCharacterText.text = "Regarder la vidéo pour déverrouiller un nouveau personnage.";
                BuyText.text = "Acheter";
                UnlockCharacterText.text = "Débloquer un nouveau personnage";
                SorryOutOfCoinsCoinsText.text = "Désolé, vous êtes hors de la monnaie";
                InsuffecientCoinsText.text = "Dollars insuffisants";
                BuyToUnlockSurgeryText.text = "Acheter pour déverrouiller cette chirurgie";
                SelectPatientText.text = "SÉLECTIONNER UN PATIENT";
                SelectSurgeryText.text = "CHOISIR LA CHIRURGIE";
                break;

            case (int)Language.German:
                NoThanksText.text = "Nein Danke";
                NoThanksText1.text = "Nein Danke";
                NoThanksText2.text = "Nein Danke";
                WatchVideoText.text = "Video ansehen";
                WatchVideoText1.text = "Video ansehen";
                BuyCoinsText.text = "Kaufe Münzen";
                WatchToUnlockCharacterText.text = "Video ansehen, um einen neuen Charakter freizuschalten.";
                BuyText.text = "Kaufen";
                UnlockCharacterText.text = "Schalte den neuen Charakter frei";
                SorryOutOfCoinsCoinsText.text = "Entschuldigung, du bist NICHT MÜNZEN";
                InsuffecientCoinsText.text = "Unzureichende Münzen";
                BuyToUnlockSurgeryText.text = "Kaufen, um diese Chirurgie zu entsperren";
                SelectPatientText.text = "PATIENT WÄHLEN";
                SelectSurgeryText.text = "CHIRURGIE AUSWÄHLEN";
                break;

            case (int)Language.Portuguese:
                NoThanksText.text = "Não, obrigado";
                NoThanksText1.text = "Não, obrigado";
                NoThanksText2.text = "Não, obrigado";
                WatchVideoText.text = "Watch Video";
                WatchVideoText1.text = "Watch Video";
                BuyCoinsText.text = "Comprar moedas";
                WatchToUnlockCharacterText.text = "Assista ao vídeo para desbloquear novo personagem.";
                BuyText.text = "Comprar";
                UnlockCharacterText.text = "Desbloquear novo personagem";
                SorryOutOfCoinsCoinsText.text = "Desculpe, você está FORA DE MOEDAS";
                InsuffecientCoinsText.text = "Moedas Insuficientes";
                BuyToUnlockSurgeryText.text = "Comprar para desbloquear esta cirurgia";
                SelectPatientText.text = "SELECIONAR PACIENTE";
                SelectSurgeryText.text = "SELECIONE A CIRURGIA";
                break;

            case (int)Language.Russian:
                NoThanksText.text = "Нет, спасибо";
                NoThanksText1.text = "Нет, спасибо";
                NoThanksText2.text = "Нет, спасибо";
                WatchVideoText.text = "Смотреть видео";
                WatchVideoText1.text = "Смотреть видео";
                BuyCoinsText.text = "Купите монеты";
                WatchToUnlockCharacterText.text = "Смотреть видео, чтобы разблокировать нового персонажа.";
                BuyText.text = "купить";
                UnlockCharacterText.text = "Разблокировать новый персонаж";
                SorryOutOfCoinsCoinsText.text = "Извините, у вас нет монет";
                InsuffecientCoinsText.text = "Недостаточно монет";
                BuyToUnlockSurgeryText.text = "Купить, чтобы разблокировать эту хирургию";
                SelectPatientText.text = "ВЫБЕРИТЕ ПАЦИЕНТА";
                SelectSurgeryText.text = "ВЫБЕРИТЕ ХИРУРГИЮ";
                break;
            // An unmatched value leaves every label with its inspector text.
            default:
                break;
        }
    }
    /// <summary>
    /// Opens the purchase panel and tags the purchase with the "Heart" scene name.
    /// </summary>
    public void Market()
    {
        FindObjectOfType<PurchasingManager>().OpenPurchasingPanel();
        FindObjectOfType<PurchasingManager>().PurchasingSceneName = "Heart";
    }
}
