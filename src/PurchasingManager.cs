/*
 * Opens the scene's purchasing panel and buys its items from the store. The store answers on a
 * later frame: an unpaid purchase shows a popup and grants nothing; a paid one unlocks surgery
 * item 3 or 4 (PlayerPrefs surgery4 or surgery5), or adds the coins of a coin pack, and the scene
 * named by PurchasingSceneName shows it, as AdsManager hands a reward to its scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchasingManager : MonoBehaviour
{
    [SerializeField]
    private GameObject PurchasingPanel;
    /// <summary>
    /// The coins of each coin pack, indexed by item number; the surgery items 3 and 4 leave their
    /// entries unused.
    /// </summary>
    [SerializeField]
    private int[] CoinPacks;
    public string PurchasingSceneName;

    public void OpenPurchasingPanel()
    {
        PurchasingPanel.SetActive(true);
    }

    public void BuyConsumable(int item_no)
    {
        Billing.Buy(item_no, paid => PurchaseAnswered(item_no, paid));
    }

    void PurchaseAnswered(int item_no, bool paid)
    {
        if (!paid)
        {
            FindObjectOfType<PopUpManager>().DisplayPopUp();
            FindObjectOfType<PopUpManager>().popUpHeadingText.text = "Purchase Failed";
            FindObjectOfType<PopUpManager>().popUpMessageText.text = "Sorry, your purchase could not be completed. Please try again later.";
            return;
        }

        if (item_no == 3 || item_no == 4)
        {
            PlayerPrefs.SetInt("surgery" + (item_no + 1).ToString(), 0);
        }
        else
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + CoinPacks[item_no]);
        }
        PlayerPrefs.Save();

        string coins = PlayerPrefs.GetInt("coins").ToString();
        if (PurchasingSceneName == "Heart")
        {
            FindObjectOfType<selection>().lockcheckingSurgery();
            FindObjectOfType<selection>().coinstxt.text = coins;
        }
        else if (PurchasingSceneName == "Dentist")
        {
            FindObjectOfType<MainGAMEScript>().cointxt.text = coins;
        }
        else if (PurchasingSceneName == "Eye")
        {
            FindObjectOfType<MainGameScript>().coinstxt.text = coins;
        }
        else if (PurchasingSceneName == "Hand")
        {
            FindObjectOfType<MainGameManagerScript>().coinstxt.text = coins;
        }
    }
}
