/*
 * Store and reward tests for the dentist, heart, eye and hand scenes. They cover the no-video
 * popup, surgery purchases, coin packs, the coins video and French texts. Billing.answersPaid
 * decides whether a purchase succeeds, and PopUp() supplies the popup whose heading shows each
 * failure.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : World
{
    [Fact]
    public void WithNoRewardedVideoReadyTheDentistShowsTheTryAgainPopup()
    {
        // No step follows the managers here, and the test expects no rewarded video to be ready,
        // so the request must end in the try-again popup.
        FirstScene.Managers();
        PopUpManager popUp = PopUp();
        MainGAMEScript dentist = Script<MainGAMEScript>("MainGAMEScript");
        dentist.gameObject.SetActive(true);

        dentist.watchvideobtn(1);

        Assert.True(Get<GameObject>(popUp, "popUpPanel").activeSelf);
        Assert.Equal("Try Again Later", popUp.popUpHeadingText.text);
    }

    [Fact]
    public void ALockedHeartSurgeryIsBoughtOnlyWhenTheStorePays()
    {
        FirstScene.Managers();
        Engine.Step();
        PopUpManager popUp = PopUp();
        PurchasingManager store = Script<PurchasingManager>("PurchasingManager");
        // Pack index 1 is worth 250, and the later coin tests use it.
        Set(store, "CoinPacks", new[] { 100, 250, 500, 0, 0 });
        store.gameObject.SetActive(true);
        selection heart = HeartScenes.Menu();
        Engine.Step();
        GameObject purchasePanel = Get<GameObject>(heart, "purchasepanel");
        GameObject fifthLock = Get<GameObject[]>(heart, "lockedimg_surgery")[4];

        // Surgery index 4 maps to the key surgery5, which is one higher, and locked surgeries open
        // the purchase panel.
        heart.LEVEL_SELECTion(4);
        Assert.True(purchasePanel.activeSelf && purchasePanel.transform.GetChild(1).gameObject.activeSelf);
        heart.BuySurgery(4);
        Engine.Step();
        // A failed payment changes nothing: the key stays 1, coins stay 100 and the lock stays
        // shown.
        Assert.Equal("Purchase Failed", popUp.popUpHeadingText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("surgery5"));
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.True(fifthLock.activeSelf);

        Billing.answersPaid = true;
        heart.BuySurgery(4);
        Engine.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("surgery5"));
        Assert.False(fifthLock.activeSelf);
        // A paid purchase unlocks the surgery without touching coins.
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void APaidCoinPackAddsItsCoinsToTheSceneThatAsked()
    {
        FirstScene.Managers();
        Engine.Step();
        PurchasingManager store = Script<PurchasingManager>("PurchasingManager");
        Set(store, "CoinPacks", new[] { 100, 250, 500, 0, 0 });
        store.gameObject.SetActive(true);
        selection heart = HeartScenes.Menu();
        Engine.Step();
        Billing.answersPaid = true;

        // With the market open, BuySurgery(1) buys coin pack 1: 100 + 250 = 350, shown in the
        // heart text as well.
        heart.Market();
        heart.BuySurgery(1);
        Engine.Step();

        Assert.True(Get<GameObject>(store, "PurchasingPanel").activeSelf);
        Assert.Equal(350, PlayerPrefs.GetInt("coins"));
        Assert.Equal("350", heart.coinstxt.text);
    }

    [Fact]
    public void TheCoinsVideoPaysTheFeeOfTheNextPatientAndIsKeptWhenTheTreatmentCompletesInTheEyeHandAndDentist()
    {
        FirstScene.Managers();
        Engine.Step();
        PopUp();
        PlayerPrefs.SetInt("coins", 10);
        MainGAMEScript dentist = DentistScenes.Game();
        MainGameScript eye = EyeScenes.Game();
        MainGameManagerScript hand = Script<MainGameManagerScript>("MainGameManager");
        hand.lockedimg = Parts("PatientLock", 2);
        hand.gameObject.SetActive(true);
        Engine.Step();

        // All three scenes run the same sequence and must reach the same totals: 30 after the
        // second patient choice and 140 after completion. The hand scene only completes after
        // compleat_game has run for works 0 to 4.
        foreach (var (patient, video, complete) in new (System.Action, System.Action, System.Action)[] {
            (() => dentist.Selction_panel_BTN(0), dentist.watchvideoForCoins, dentist.cmpltbtn),
            (() => eye.PanelSelection_FUN(0), eye.watchvideoForCoins, eye.completebtnpressed),
            (() => hand.Character_SElection(0), hand.watchvideoForCoins, () => { for (int work = 0; work < 5; work++) hand.compleat_game(work); }) })
        {
            PlayerPrefs.SetInt("coins", 10);
            patient();
            video();
            patient();
            Assert.Equal(30, PlayerPrefs.GetInt("coins"));
            video();
            complete();
            Assert.Equal(140, PlayerPrefs.GetInt("coins"));
        }
    }

    [Fact]
    public void TheDentistsTextsFollowFrench()
    {
        // Setting French and then calling LanguageManager directly must relabel the resume text.
        PlayerPrefs.SetInt("CurrentLanguage", (int)Language.French);
        MainGAMEScript dentist = Script<MainGAMEScript>("MainGAMEScript");

        dentist.LanguageManager();

        Assert.Equal("Continuer", Get<Text>(dentist, "ResumeText").text);
    }
}
