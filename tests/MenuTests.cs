/*
 * Tests for the intro, main menu, operation doors, loading screen, fade button, ads, music and two
 * animations. xUnit builds a new class instance for every test, so the constructor gives each case
 * its own fresh set of first-scene managers. Scripts come from Script<T>, private fields are read
 * or replaced through Get and Set, and button handlers are called directly. Time then moves on
 * with Engine.Step or Engine.Run before the asserts check scene names, prefs, UI state or the
 * lines logged in Engine.Lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : World
{
    public MenuTests()
    {
        FirstScene.Managers();
        Engine.Step();
    }

    /// <summary>
    /// The lookup runs on every access, so it finds whichever MusicManager object exists at that
    /// moment.
    /// </summary>
    static AudioSource Music { get { return GameObject.Find("MusicManager").GetComponent<AudioSource>(); } }

    [Fact]
    public void TheDoctorIntroTypesEachDoctorInTurnThenLoadsMenu()
    {
        MenuLoadingManager intro = FirstScene.DoctorIntro();
        GameObject[] doctors = Get<GameObject[]>(intro, "Doctors");
        Text description = Get<Text>(intro, "DoctorDescription");
        // At 0.5 s the first doctor is shown, and its description is typed only in part, so it is
        // shorter than 20 characters.
        Engine.Run(0.5f);
        Assert.True(doctors[0].activeSelf);
        Assert.StartsWith("Young & tal", description.text);
        Assert.True(description.text.Length < 20);

        // At 5 s in total the second doctor has replaced the first, together with its name and
        // background.
        Engine.Run(4.5f);
        Assert.False(doctors[0].activeSelf);
        Assert.True(doctors[1].activeSelf);
        Assert.Equal("Dr. Joseph Richard", Get<Text>(intro, "DoctorName").text);
        Assert.Equal("Background2", Get<Image>(intro, "ThemeBackground").sprite.name);
        Engine.Run(12f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        // By 17 s the intro object has been destroyed by the load, and its bool conversion is
        // false.
        Assert.False(intro);
    }

    /// <summary>
    /// Activating the menu and stepping once lets it run its first frame before any button is used.
    /// </summary>
    MainMenuScript MainMenu()
    {
        MainMenuScript menu = Script<MainMenuScript>("MainMenuScript");
        menu.gameObject.SetActive(true);
        Engine.Step();
        return menu;
    }

    [Theory]
    [InlineData("PLAy_BTN", "eye", "EyeMainGame")]
    [InlineData("dentist_PLAy_BTN", "dentist", "DentistMainGame")]
    [InlineData("handplyBtn", "hand", "HandMainGame")]
    [InlineData("heartplyBtn", "heart", "HeartMAInMENU")]
    public void EachPlayButtonOpensItsOperation(string button, string selection, string scene)
    {
        MainMenuScript menu = MainMenu();

        // The handler is found by name through reflection, so each InlineData string must match a
        // public method exactly; otherwise GetMethod returns null and Invoke throws.
        typeof(MainMenuScript).GetMethod(button).Invoke(menu, null);
        Engine.Step();

        Assert.Equal(selection, PlayerPrefs.GetString("SELECTION"));
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void OnAFirstLaunchTheHandsReplayAfterItsPlayButtonOpensTheHandAgain()
    {
        MainMenu().handplyBtn();
        Engine.Step();
        MainGameManagerScript hand = Script<MainGameManagerScript>("MainGameManager");
        hand.gameObject.SetActive(true);
        Engine.Step();

        hand.ReplayBTN();
        Engine.Step();
        // The loading manager is switched on by hand, and its timer then needs the 4.1 s to reach
        // the hand scene.
        Script<LoadingGameManager>("LoadingGameManager").gameObject.SetActive(true);
        Engine.Run(4.1f);

        Assert.Equal("HandMainGame", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheMainMenuButtonsToggleAndTheDentistVoiceRepeats()
    {
        MainMenuScript menu = MainMenu();
        Engine.Run(1.1f);
        Assert.Equal("dentist_crazy_kids_dentist", Sound.clip.name);
        // Clearing the log means the Contains below can only pass if the voice plays again within
        // the next 6 s.
        Engine.Lines.Clear();
        Engine.Run(6f);
        Assert.Contains("Sound: SoundManager plays dentist_crazy_kids_dentist", Engine.Lines);

        // Two calls alternate: the first plays the out animation and the second the in animation.
        menu.ArrowIN();
        menu.ArrowIN();
        Assert.Equal(new[] { "Animation: BTNs plays ArrowoutAnimation", "Animation: BTNs plays ArrowInAnimation" }, Engine.Lines.Where(l => l.StartsWith("Animation: BTNs")));

        // The first call mutes the music and shows the first child's image, and the second call
        // turns the music back on.
        menu.soundIN();
        Assert.False(Music.enabled || Music.isPlaying);
        Assert.True(menu.sound.transform.GetChild(0).GetComponent<Image>().enabled);
        menu.soundIN();
        Assert.True(Music.enabled && Music.isPlaying);
    }

    SelectOperationManager Doors()
    {
        SelectOperationManager doors = Script<SelectOperationManager>("SelectOperationManager");
        // Four positions 1500 apart make door n sit at x = -1500·n, from 0 down to -4500.
        Set(doors, "DoorPosition", new[] { new Vector2(0, 0), new Vector2(-1500, 0), new Vector2(-3000, 0), new Vector2(-4500, 0) });
        doors.gameObject.SetActive(true);
        Engine.Step();
        return doors;
    }

    [Fact]
    public void TheDoorArrowsAndDragsMoveOneDoorAtATime()
    {
        SelectOperationManager doors = Doors();
        RectTransform container = Get<RectTransform>(doors, "Container");
        Button next = Get<Button>(doors, "NextButton"), previous = Get<Button>(doors, "PreviousButton");

        doors.ChangingTargetWithButton(1);
        Engine.Run(1f);
        // One step right lands on -1500, a middle door, so both arrows stay interactable.
        Assert.Equal(-1500f, container.anchoredPosition.x, 1);
        Assert.True(previous.interactable && next.interactable);

        doors.OnScrolling();
        container.anchoredPosition = new Vector2(-2300, 0);
        // While the drag is held, the container is not pulled back.
        Engine.Run(0.5f);
        Assert.Equal(-2300f, container.anchoredPosition.x, 1);
        doors.OnPointerExit();
        Engine.Run(1f);
        // Released 800 past -1500, it returns to -1500 even though -3000 is nearer, so release
        // does not just pick the closest door.
        Assert.Equal(-1500f, container.anchoredPosition.x, 1);

        doors.OnScrolling();
        // A drag of 1200 instead moves the target on to -3000, and the button step then reaches
        // -4500, the last door, which turns Next off.
        container.anchoredPosition = new Vector2(-2700, 0);
        doors.OnPointerExit();
        doors.ChangingTargetWithButton(1);
        Engine.Run(1f);
        Assert.Equal(-4500f, container.anchoredPosition.x, 1);
        Assert.False(next.interactable);
    }

    [Fact]
    public void OpeningADoorStoresTheOperationAndGoesToLoading()
    {
        SelectOperationManager doors = Doors();

        // Door 2 stores 2 in both selections and OperationType and also writes the eye selection.
        doors.DoorOpen(2);
        Assert.Equal(2, PlayerPrefs.GetInt("selections"));
        Assert.Equal(2, PlayerPrefs.GetInt("OperationType"));
        Assert.Equal("eye", PlayerPrefs.GetString("SELECTION"));
        Assert.Contains("Animation: SelectButtons1 plays its clip", Engine.Lines);
        Assert.Contains("Analytics: Operation Gate Open {Door Number: 2}", Engine.Lines);
        // The scene is still unchanged at 0.5 s and has become LoadingGame by 1.1 s, so the load
        // waits somewhere in between.
        Engine.Run(0.5f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Engine.Run(0.6f);
        Assert.Equal("LoadingGame", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EscapeOnTheDoorsGoesToMenuWithAnAd()
    {
        Doors();
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.Contains("Ad shown: Unity Ads video", Engine.Lines);
    }

    [Theory]
    [InlineData(1, "Getting Components Ready.")]
    [InlineData(2, "Préparer les composants.")]
    [InlineData(3, "Komponenten vorbereiten.")]
    [InlineData(4, "Preparando os Componentes")]
    [InlineData(5, "Получение готовых комплектующих.")]
    public void TheLoadingScreenShowsTheOperationInTheCurrentLanguageThenFadesToIt(int language, string operationName)
    {
        PlayerPrefs.SetInt("CurrentLanguage", language);
        // Selection 3 should show doctors[2], one below the selection, and OperationType 3 leads
        // to the hand scene.
        PlayerPrefs.SetInt("selections", 3);
        PlayerPrefs.SetInt("OperationType", 3);
        LoadingGameManager loading = Script<LoadingGameManager>("LoadingGameManager");
        GameObject[] doctors = Parts("Doctor", 4, false);
        Set(loading, "Doctor", doctors);
        loading.gameObject.SetActive(true);
        Engine.Step();

        Assert.True(doctors[2].activeSelf && !doctors[0].activeSelf);
        Assert.Equal(operationName, Get<Text>(loading, "OperationName").text);
        Assert.Equal("BackgroundSource2", Get<Image>(loading, "ThemeBackground").sprite.name);
        Engine.Run(4f);
        Assert.Equal("HandMainGame", SceneManager.GetActiveScene().name);
        // Only the latest banner line counts, and it must be a hide before the operation starts.
        Assert.Equal("Banner hidden", Engine.Lines.Last(l => l.StartsWith("Banner")));
    }

    [Fact]
    public void TheFadeButtonLoadsItsScene()
    {
        DemoScript fade = Script<DemoScript>("DemoScript");
        fade.scene = "Menu";
        fade.gameObject.SetActive(true);
        fade.GoFade();
        Engine.Step();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void InterstitialsStopWhenAdsAreRemovedAndTheBannerHidesAndShowsAgain()
    {
        AdsManager ads = Object.FindObjectOfType<AdsManager>();
        Assert.Contains("Banner shown at the bottom", Engine.Lines);
        ads.ShowAds();
        Assert.Contains("Ad shown: Unity Ads video", Engine.Lines);
        ads.hideBannerAd();
        ads.bannerPosition = BannerPosition.Top;
        ads.showBannerAd();
        // The last two lines show that the hide comes first and that the new position is used when
        // the banner is shown again.
        Assert.Equal(new[] { "Banner hidden", "Banner shown at the top" }, Engine.Lines.Skip(Engine.Lines.Count - 2));

        Engine.Lines.Clear();
        // With RemoveAds at 1, neither the interstitial nor banner creation logs anything.
        PlayerPrefs.SetInt("RemoveAds", 1);
        ads.ShowAds();
        ads.createBanner();
        Assert.Empty(Engine.Lines);
    }

    [Fact]
    public void AFinishedRewardedVideoReachesTheSceneThatAskedForIt()
    {
        PopUp();
        selection heart = HeartScenes.Menu();
        Engine.Step();
        AdsManager ads = Object.FindObjectOfType<AdsManager>();
        Assert.True(ads.isRewardedVideoAvailable());

        // The HeartCoins tag routes the reward to the heart scene: the default 100 plus 50 gives
        // 150, and its text updates too.
        ads.showRewardedVideo("HeartCoins");

        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal("150", heart.coinstxt.text);
    }

    [Fact]
    public void StoreLinksOpenOnlyWhereTheyAreSet()
    {
        AdsManager ads = Object.FindObjectOfType<AdsManager>();
        ads.RateUs();
        ads.MoreApps();
        ads.PrivacyPolicy();
        // With Draterix false, only RateUs opens a link.
        Assert.Equal(new[] { "URL opened: market://details?id=com.example.program" }, Engine.Lines.Where(l => l.StartsWith("URL")));

        Set(ads, "Draterix", true);
        ads.MoreApps();
        ads.PrivacyPolicy();
        // With Draterix true, MoreApps and PrivacyPolicy add one link each, for three in total.
        Assert.Equal(3, Engine.Lines.Count(l => l.StartsWith("URL")));
    }

    [Fact]
    public void PausingMusicTurnsItsSourceOffAndResumingOn()
    {
        MusicManager music = Object.FindObjectOfType<MusicManager>();
        music.pauseMusic();
        Assert.False(Music.enabled || Music.isPlaying);
        music.resumeMusic();
        Assert.True(Music.enabled && Music.isPlaying);
    }

    [Fact]
    public void TheCircleTurnsAndTheTextureScrolls()
    {
        CircleRotationScript circle = Script<CircleRotationScript>("Circle");
        // The SpriteRenderer type is passed so the script has a renderer whose material it can
        // scroll.
        TRASLATETEXTUREScript texture = Script<TRASLATETEXTUREScript>("Texture", typeof(SpriteRenderer));
        circle.gameObject.SetActive(true);
        texture.gameObject.SetActive(true);
        Engine.Run(1f);
        // After 1 s the circle is at -60 and the texture offset equals -0.5 times the elapsed
        // time.
        Assert.Equal(-60f, circle.transform.localEulerAngles.z, 3);
        Assert.Equal(-Time.time * 0.5f, texture.rend.material.mainTextureOffset.y, 4);
    }
}
