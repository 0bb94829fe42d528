/*
 * Tests the heart operation: a full level 0 run, the menu's patient and surgery choices, pause and
 * time-out, each level's tool queue, and the stitch, joint, tube and shock rules. Each class
 * starts from FirstScene.Managers, and the two classes that work on the menu or an unlocked
 * patient also call PopUp. HeartScenes.Game writes the level and patient to prefs before the
 * manager is built. HeartOperationTests does not step in its constructor, so a test can disable
 * AdsManager before the first step. The rule tests read OBJECTS[0] becoming active as the next
 * tool's arrival.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class HeartTests : World
{
    public HeartTests()
    {
        FirstScene.Managers();
        Engine.Step();
    }

    /// <summary>
    /// Finds a place from HeartScenes.LevelZero, named by its tag plus " place".
    /// </summary>
    static GameObject Place(string tag) { return GameObject.Find(tag + " place"); }

    [Fact]
    public void LevelZeroGoesFromTheWarningThroughEachToolToGreatJob()
    {
        // Patient 1 shows BODY[1] and turns on its outline's renderer.
        GAMEMANAGERScript game = HeartScenes.Game(0, 1);
        GameObject[] tools = HeartScenes.LevelZero(game);
        Engine.Step();
        Assert.True(game.BODY[1].activeSelf && !game.BODY[0].activeSelf);
        Assert.True(game.BODY2[1].GetComponent<SpriteRenderer>().enabled);

        // The warning has typed out by 5 s and Doctor is on. 4.5 s later Doctor is gone and the
        // tissue stands at x = 8.
        Engine.Run(5f);
        Assert.Equal("Patient Is In Critical Condition, Handle With Care!", GameObject.Find("Warning").GetComponent<Text>().text);
        Assert.True(game.Doctor.activeSelf);
        Engine.Run(4.5f);
        Assert.False(game.Doctor.activeSelf);
        Assert.True(tools[0].activeSelf);
        Assert.Equal(8f, tools[0].transform.position.x, 3);

        // Using each tool brings the next one to x = 8. The tissue is held 3 s and the others
        // mostly 0.2 s, with waits of 5, 11.5 and 18.5 s. The ECG shows BP_REPORT along the way.
        HeartScenes.Use(tools[0], Place("tissue"), 3f);
        Engine.Run(5f);
        Assert.Equal(8f, tools[1].transform.position.x, 3);
        Assert.False(tools[0].activeSelf);
        HeartScenes.Use(tools[1], Place("Thermomete"), 0.2f);
        Engine.Run(11.5f);
        Assert.Equal(8f, tools[2].transform.position.x, 3);
        HeartScenes.Use(tools[2], Place("Glucometer"), 0.2f);
        Engine.Run(18.5f);
        Assert.Equal(8f, tools[3].transform.position.x, 3);
        HeartScenes.Use(tools[3], Place("ECG"), 2f);
        Engine.Run(9f);
        Assert.True(game.BP_REPORT.activeSelf);
        Engine.Run(6f);
        Assert.Equal(8f, tools[4].transform.position.x, 3);
        HeartScenes.Use(tools[4], Place("Pressure"), 0.2f);
        // Seven taps 0.6 s apart on the pressure tool's child 3, then 2 s, bring the oxygen tool
        // forward while Great_Job is still off.
        for (int i = 0; i < 7; i++)
        {
            HeartScenes.Tap(tools[4].transform.GetChild(3).position);
            Engine.Run(0.6f);
        }
        Engine.Run(2f);
        Assert.Equal(8f, tools[5].transform.position.x, 3);
        Assert.False(game.Great_Job.activeSelf);
        HeartScenes.Use(tools[5], Place("Oxygen"), 2f);
        Engine.Run(9f);

        // Great Job adds 60 coins to the starting 100 (160); the completion text shows "160" 4 s
        // later.
        Assert.True(game.Great_Job.activeSelf);
        Assert.Equal(160, PlayerPrefs.GetInt("coins"));
        Engine.Run(4f);
        Assert.Equal("160", Get<Text>(game, "CompleteCoinsText").text);
        game.NextButtonPressed();
        Engine.Step();
        Assert.Equal("HeartMAInMENU", SceneManager.GetActiveScene().name);
    }
}

public class HeartMenuTests : World
{
    public HeartMenuTests()
    {
        FirstScene.Managers();
        Engine.Step();
        PopUp();
    }

    [Fact]
    public void AnUnlockedPatientOpensTheSurgeryListAndALockedOneDoesNothing()
    {
        selection heart = HeartScenes.Menu();
        Engine.Step();
        // Patient 2 is locked: its panel stays and BOYZ is never written. Patient 1 writes BOYZ =
        // 1 and swaps to the surgery list.
        heart.Select_BOYZ_fun(2);
        Engine.Run(0.5f);
        Assert.True(heart.Select_BOYZ.activeSelf);
        Assert.False(PlayerPrefs.HasKey("BOYZ"));

        heart.Select_BOYZ_fun(1);
        Engine.Run(0.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("BOYZ"));
        Assert.False(heart.Select_BOYZ.activeSelf);
        Assert.True(heart.Select_level.activeSelf);
    }

    [Fact]
    public void AnUnlockedSurgeryCostsThirtyCoinsAndOpensTheOperationWithAnAd()
    {
        selection heart = HeartScenes.Menu();
        Engine.Step();
        // Surgery 2 costs 30 (100 to 70), writes selected_level 2, logs an ad and loads
        // HeartMainGame.
        heart.LEVEL_SELECTion(2);
        Engine.Step();
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
        Assert.Equal("70", heart.coinstxt.text);
        Assert.Equal(2, PlayerPrefs.GetInt("selected_level"));
        Assert.Contains("Ad shown: Unity Ads video", Engine.Lines);
        Assert.Equal("HeartMainGame", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void WithoutThirtyCoinsTheCoinPanelOpensAndSurgeryFourHasItsOwnOffer()
    {
        // With 29 coins, surgery 0 opens the coin panel and takes nothing. Surgery 3 opens the
        // purchase panel with its first child shown and its second hidden.
        PlayerPrefs.SetInt("coins", 29);
        selection heart = HeartScenes.Menu();
        Engine.Step();
        heart.LEVEL_SELECTion(0);
        Assert.True(Get<GameObject>(heart, "coinspanel").activeSelf);
        Assert.Equal(29, PlayerPrefs.GetInt("coins"));

        GameObject purchase = Get<GameObject>(heart, "purchasepanel");
        heart.LEVEL_SELECTion(3);
        Assert.True(purchase.activeSelf && purchase.transform.GetChild(0).gameObject.activeSelf && !purchase.transform.GetChild(1).gameObject.activeSelf);
        heart.NoThanksButton();
        Assert.False(purchase.activeSelf);
    }

    [Fact]
    public void TheTextsFollowTheLanguageAndBackAndTheCrossLeave()
    {
        // With German as the language, the patient heading reads "PATIENT WÄHLEN". The back button
        // loads SelectGamePlay, and a new menu is built before the cross loads Menu.
        PlayerPrefs.SetInt("CurrentLanguage", (int)Language.German);
        selection heart = HeartScenes.Menu();
        Engine.Step();
        Assert.Equal("PATIENT WÄHLEN", Get<Text>(heart, "SelectPatientText").text);

        heart.backBtn();
        Engine.Step();
        Assert.Equal("SelectGamePlay", SceneManager.GetActiveScene().name);
        heart = HeartScenes.Menu();
        heart.alertpanelCross();
        Engine.Step();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void RewardedVideosUnlockThePatientOrAddFiftyCoins()
    {
        selection heart = HeartScenes.Menu();
        Engine.Step();
        GameObject thirdLock = Get<GameObject[]>(heart, "lockedimg")[2];
        Assert.True(thirdLock.activeSelf);

        // Index 2 maps to the pref Heart_character3 and to lockedimg[2].
        heart.ShowRewardedVideoClick(2);
        Assert.True(Get<GameObject>(heart, "rewardedpanel").activeSelf);
        heart.WatchVideo();
        Assert.Equal(0, PlayerPrefs.GetInt("Heart_character3"));
        Assert.False(thirdLock.activeSelf);

        // A coin video adds 50 (150) and shows the "Congratulations" popup.
        heart.watchvideo();
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal("Congratulations", Object.FindObjectOfType<PopUpManager>().popUpHeadingText.text);
    }
}

public class HeartOperationTests : World
{
    /// <summary>
    /// No step here, so a test can change a manager before anything starts.
    /// </summary>
    public HeartOperationTests()
    {
        FirstScene.Managers();
    }

    [Fact]
    public void PauseStopsTimeAfterItsAdAndResumeStartsItAgain()
    {
        Engine.Step();
        GAMEMANAGERScript game = HeartScenes.Game(0, 0);
        Engine.Step();
        // Pausing shows the panel and logs an ad. Time keeps running at 1.4 s and is frozen by 1.6
        // s.
        game.PAUSE_BTN();
        Assert.True(game.PAUSE.activeSelf);
        Assert.Contains("Ad shown: Unity Ads video", Engine.Lines);
        Engine.Run(1.4f);
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(0.2f);
        Assert.Equal(0f, Time.timeScale);
        game.Resume_BTN();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(game.PAUSE.activeSelf);
        // Resuming after 0.5 s, before the freeze would fall, keeps timeScale at 1 when checked at
        // 1.7 s.
        game.PAUSE_BTN();
        Engine.Run(0.5f);
        game.Resume_BTN();
        Engine.Run(1.2f);
        Assert.Equal(1f, Time.timeScale);

        // The settings button alternates BTNS_00Animation and BTNS_01Animation; home loads Menu
        // after 0.6 s.
        game.Settings_BTN();
        game.Settings_BTN();
        Assert.Equal(new[] { "Animation: Settings plays BTNS_00Animation", "Animation: Settings plays BTNS_01Animation" }, Engine.Lines.Where(l => l.StartsWith("Animation: Settings")));
        game.Home_BTN();
        Engine.Run(0.6f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void WhenTimeRunsOutTheRescueVideoRefillsTheBarAndFreesTheTool()
    {
        Engine.Step();
        GAMEMANAGERScript game = HeartScenes.Game(0, 0);
        GameObject[] tools = HeartScenes.LevelZero(game);
        // After 10 s the bar is below 1. Setting it to 0.00005 lets the next 0.05 s empty it,
        // which opens the rescue panel.
        Engine.Run(10f);
        Image bar = game.dill.GetComponent<LIFETIMEScript>().BAR.GetComponent<Image>();
        Assert.True(bar.fillAmount < 1f);

        bar.fillAmount = 0.00005f;
        Engine.Run(0.05f);
        Assert.True(game.WATECH_vIdeo.activeSelf);
        // The rescue video hides the panel, refills the bar to 1 and frees the first tool.
        game.VIDEO_WATCH_BTN();
        Assert.False(game.WATECH_vIdeo.activeSelf);
        Assert.Equal(1f, bar.fillAmount);
        Assert.False(tools[0].GetComponent<DragingScript>().NOTmoVE);
    }

    [Fact]
    public void WithoutARescueVideoTimeOutStopsTheTool()
    {
        // AdsManager is disabled before the first step. An empty bar then opens no rescue panel,
        // shows "TIME OUT..!" and locks the tool.
        Object.FindObjectOfType<AdsManager>().enabled = false;
        Engine.Step();
        GAMEMANAGERScript game = HeartScenes.Game(0, 0);
        GameObject[] tools = HeartScenes.LevelZero(game);
        Engine.Run(10f);
        game.dill.GetComponent<LIFETIMEScript>().BAR.GetComponent<Image>().fillAmount = 0;
        Engine.Step();

        Assert.False(game.WATECH_vIdeo.activeSelf);
        Assert.Equal("TIME OUT..!", game.Panel_Warning.transform.GetChild(0).GetComponent<Text>().text);
        Assert.True(tools[0].GetComponent<DragingScript>().NOTmoVE);
    }
}

public class HeartRuleTests : World
{
    /// <summary>
    /// A level 1 game for patient 0, built fresh for each test.
    /// </summary>
    readonly GAMEMANAGERScript game;

    public HeartRuleTests()
    {
        FirstScene.Managers();
        Engine.Step();
        game = HeartScenes.Game(1, 0);
        Engine.Step();
    }

    /// <summary>
    /// Every queue starts 0, 1, 2, 3. Level 0 follows with 4 and 13; levels 1 to 4 end with 11, 29,
    /// 11, 24, 17, 30. Indices such as 11 repeat, so the queue holds OBJECTS slots, not unique
    /// tools.
    /// </summary>
    [Theory]
    [InlineData(0, new[] { 0, 1, 2, 3, 4, 13 })]
    [InlineData(1, new[] { 0, 1, 2, 3, 5, 6, 7, 8, 9, 14, 11, 10, 11, 23, 22, 21, 11, 29, 11, 24, 17, 30 })]
    [InlineData(2, new[] { 0, 1, 2, 3, 5, 6, 7, 8, 9, 14, 11, 10, 11, 18, 16, 19, 20, 24, 17, 11, 29, 11, 24, 17, 30 })]
    [InlineData(3, new[] { 0, 1, 2, 3, 5, 6, 7, 8, 9, 14, 11, 10, 11, 16, 15, 25, 22, 26, 27, 17, 28, 24, 11, 29, 11, 24, 17, 30 })]
    [InlineData(4, new[] { 0, 1, 2, 3, 5, 6, 7, 8, 9, 14, 11, 10, 11, 16, 15, 25, 24, 11, 29, 11, 24, 17, 30 })]
    public void EachLevelQueuesItsTools(int level, int[] tools)
    {
        GAMEMANAGERScript levelGame = HeartScenes.Game(level, 0);
        Engine.Step();
        Assert.Equal(tools, Get<System.Collections.Generic.Queue<int>>(levelGame, "toolQueue"));
    }

    [Fact]
    public void StitchesCloseOnlyInOrderAndTheLastBringsTheNextTool()
    {
        // Thirteen stitches under Wound at y = 2 to 26. Only the first keeps its collider enabled.
        GameObject wound = Part("Wound");
        ColliedScript[] stitches = Enumerable.Range(1, 13)
            .Select(i => HeartScenes.Place("Stitch", "Stitch" + i, new Vector2(-10, 2 * i), wound.transform)).ToArray();
        foreach (ColliedScript stitch in stitches.Skip(1)) stitch.GetComponent<BoxCollider2D>().enabled = false;
        DragingScript pin = HeartScenes.Tool("Stitch pin", new Vector2(10, 0));
        Engine.Step();

        // Touching stitch 2 before stitch 1 leaves it enabled. In order, each stitch's script is
        // switched off as the pin reaches it.
        pin.transform.position = stitches[1].transform.position;
        Engine.Step();
        Assert.True(stitches[1].enabled);
        foreach (ColliedScript stitch in stitches)
        {
            pin.transform.position = stitch.transform.position;
            Engine.Step();
            Assert.False(stitch.enabled);
        }
        // The next tool arrives about 1.2 s after the thirteenth stitch.
        Assert.False(game.OBJECTS[0].activeSelf);
        Engine.Run(1.2f);
        Assert.True(game.OBJECTS[0].activeSelf);
    }

    [Fact]
    public void TheFifteenthJointOpensTheSkinLayersAndBringsTheNextTool()
    {
        // Each skin layer's first child gets a disabled collider and a disabled script, which the
        // fifteenth joint must turn on.
        foreach (GameObject layer in game.Skin_layer)
        {
            Transform cut = layer.transform.GetChild(0);
            cut.gameObject.AddComponent<BoxCollider2D>().enabled = false;
            cut.gameObject.AddComponent<ColliedScript>().enabled = false;
        }
        ColliedScript[] joints = Enumerable.Range(0, 15)
            .Select(i => HeartScenes.Place("Joints", "Joint" + i, new Vector2(-10, 2 * i), null, typeof(CircleCollider2D))).ToArray();
        DragingScript pin = HeartScenes.Tool("pin", new Vector2(10, 0));
        Engine.Step();

        // Fourteen joints raise the Joints pref to 14 and leave the cuts disabled. The fifteenth
        // resets it to 0, enables every cut collider and brings the next tool within 0.2 s.
        foreach (ColliedScript joint in joints.Take(14))
        {
            pin.transform.position = joint.transform.position;
            Engine.Step();
        }
        Assert.Equal(14, PlayerPrefs.GetInt("Joints"));
        Assert.False(game.Skin_layer[0].transform.GetChild(0).GetComponent<BoxCollider2D>().enabled);
        pin.transform.position = joints[14].transform.position;
        Engine.Step();

        Assert.Equal(0, PlayerPrefs.GetInt("Joints"));
        Assert.True(game.Skin_layer.All(layer => layer.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled));
        Engine.Run(0.2f);
        Assert.True(game.OBJECTS[0].activeSelf);
    }

    [Fact]
    public void TheThirdTubeDrawnCountsSuckingToTheNextTool()
    {
        ColliedScript[] tubes = Enumerable.Range(0, 3)
            .Select(i => HeartScenes.Place("TUBE", "Tube" + i, new Vector2(-10, 2 * i), null, typeof(CircleCollider2D))).ToArray();
        DragingScript tube = HeartScenes.Tool("TUBE", new Vector2(10, 0));
        Engine.Step();

        // Each tube place is touched and then left. Revisiting tube 0 keeps " SUCKING" (with its
        // leading space) at 2, and the third distinct tube resets it to 0.
        foreach (ColliedScript place in tubes.Take(2))
        {
            tube.transform.position = place.transform.position;
            Engine.Step();
            tube.transform.position = new Vector2(10, 0);
            Engine.Step();
        }
        tube.transform.position = tubes[0].transform.position;
        Engine.Step();
        tube.transform.position = new Vector2(10, 0);
        Engine.Step();
        Assert.Equal(2, PlayerPrefs.GetInt(" SUCKING"));
        tube.transform.position = tubes[2].transform.position;
        Engine.Step();
        tube.transform.position = new Vector2(10, 0);
        Engine.Step();

        Assert.Equal(0, PlayerPrefs.GetInt(" SUCKING"));
        Engine.Run(0.2f);
        Assert.True(game.OBJECTS[0].activeSelf);
    }

    [Fact]
    public void TwoShocksStartTheHeartAgain()
    {
        // The two pad spots, tagged Spary00 and Spary01, sit under Chest. The dropper hangs under
        // spot 1's BAR.
        GameObject chest = Part("Chest", 3);
        GameObject pads = Part("Pads");
        pads.transform.SetParent(chest.transform);
        ColliedScript[] spots = { HeartScenes.Place("Spary00", "Spot0", new Vector2(-10, 0), pads.transform), HeartScenes.Place("Spary01", "Spot1", new Vector2(-10, 4), pads.transform) };
        Part("Spot lines").transform.SetParent(pads.transform);
        DragingScript droper = HeartScenes.Tool("Droper", new Vector2(20, 20), typeof(CircleCollider2D));
        spots[1].BAR = Part("Dropers");
        droper.transform.SetParent(spots[1].BAR.transform);
        DragingScript[] paddles = { HeartScenes.Tool("Paddle", new Vector2(10, 0)), HeartScenes.Tool("Paddle", new Vector2(10, 4)) };
        // Each paddle carries a Shock child at its own position, and startingpos records where the
        // paddle should return.
        foreach (DragingScript paddle in paddles)
        {
            GameObject shock = Part("Shock", 0, typeof(BoxCollider2D));
            shock.tag = "Shock";
            shock.transform.SetParent(paddle.transform);
            shock.transform.position = paddle.transform.position;
            paddle.startingpos = paddle.transform.position;
        }
        spots[1].ECG_Tv.SetActive(false);
        Engine.Step();

        // The first shock sets the Shock pref to 1 and locks paddle 0 while the ECG stays off.
        paddles[0].transform.position = spots[0].transform.position;
        Engine.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("Shock"));
        Assert.True(paddles[0].NOTmoVE);
        Assert.False(spots[1].ECG_Tv.activeSelf);
        paddles[1].transform.position = spots[1].transform.position;
        Engine.Step();
        Engine.Run(3f);

        // 3 s after the second shock the ECG is on and the dropper is flagged. Paddle 0 is freed
        // and back at its starting position (10, 0).
        Assert.True(spots[1].ECG_Tv.activeSelf);
        Assert.True(droper.Droper);
        Assert.False(paddles[0].NOTmoVE);
        Assert.Equal(new Vector2(10, 0), (Vector2)paddles[0].transform.position);
    }
}
