/*
 * Tests the eye operation's screens one by one on the manager that EyeScenes.Game builds: buying
 * and unlocking patients, the cleaning stage, the machine stage, lens fitting, the autorefractor,
 * the fruit memory game, the blurred-face numbers, the glasses and level completion, and hints and
 * settings. Progress between stages shows in the renrevik counter. Tests that begin mid-way set
 * renrevik and checkDRAG directly instead of replaying earlier stages. Animations, vibration and
 * ads are checked as text in Engine.Lines. Coins are 100 at the start of each test, as the first
 * purchase checks show.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class EyeTests : World
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own freshly built manager.
    /// </summary>
    readonly MainGameScript eye;

    /// <summary>
    /// The engine steps once after the managers are created and again after the game is built,
    /// before any test body runs.
    /// </summary>
    public EyeTests()
    {
        FirstScene.Managers();
        Engine.Step();
        PopUp();
        eye = EyeScenes.Game();
        Engine.Step();
    }

    [Fact]
    public void AnUnlockedPatientCostsThirtyCoinsAndIsShownTwoSecondsLater()
    {
        // Choosing patient 3 leaves the coins at 100, while patient 1 takes 30 of them (100 to
        // 70).
        eye.PanelSelection_FUN(3);
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));

        eye.PanelSelection_FUN(1);
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
        // Selection index 1 shows Char2 and hides Char1, and every eye image takes EYEsprite[1].
        Assert.True(eye.Char2.All(part => part.activeSelf) && !eye.Char1[0].activeSelf);
        Assert.True(eye.EYEimage.All(image => image.sprite == eye.EYEsprite[1]));
        Assert.Equal("eye_KID_NAME1", Sound.clip.name);
        // The body is still off at 1.9 s and on after 0.2 s more, so it appears about 2 s after
        // the choice.
        Engine.Run(1.9f);
        Assert.False(eye.BODY.activeSelf);
        Engine.Run(0.2f);
        Assert.True(Get<GameObject>(eye, "Doctor").activeSelf && eye.BODY.activeSelf && eye.Face.activeSelf && eye.TRAY[0].activeSelf);
        Assert.False(eye.PanelSelection.activeSelf);

        // 29 coins is one short of the 30 price, so choosing patient 0 opens the alert instead.
        PlayerPrefs.SetInt("coins", 29);
        eye.PanelSelection_FUN(0);
        Assert.True(eye.alert_container.activeSelf);
    }

    [Fact]
    public void RewardedVideosUnlockAPatientOrAddFiftyCoins()
    {
        // WatchVideo unlocks the index given to watchvideo: 3 maps to the pref E_character4 and to
        // lockImg[3].
        eye.watchvideo(3);
        Assert.True(eye.rewardedvideopanel.activeSelf);
        eye.WatchVideo();
        Assert.Equal(0, PlayerPrefs.GetInt("E_character4"));
        Assert.False(eye.lockImg[3].activeSelf);

        // A coin video adds 50, so the pref and coinstxt both read 150.
        eye.watchvideoForCoins();
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal("150", eye.coinstxt.text);
    }

    [Fact]
    public void CleaningTheFivePartsBringsTheBoardTestTheShineAndTheArrow()
    {
        // The lamp is moved step by step with press, ONEDOWN, pointer move and release. Dropping
        // it on the Light place must set checkDRAG.
        Placed<DRAG2Script>("Lamp", "Light", new Vector2(10, 30), typeof(BoxCollider2D));
        EyeScenes.Place("Light", new Vector2(-10, 30));
        Engine.Step();
        Engine.Press(new Vector2(10, 30));
        GameObject.Find("Lamp").GetComponent<DRAG2Script>().ONEDOWN();
        Engine.Step();
        Engine.MovePointer(new Vector2(-10, 30));
        Engine.Step();
        Engine.Release();
        Engine.Step();
        Assert.True(eye.checkDRAG);

        // The tissue and brush are held 1.8 s on each place. The bandage is held 0.1 s, with a 3.1
        // s wait after each of its two places.
        Drag(EyeScenes.Tool("tissue paper", new Vector2(10, 0)), EyeScenes.Place("tissue paper", new Vector2(-10, 0)).transform.position, 1.8f);
        DragingScript bandage = EyeScenes.Tool("TapeBandage", new Vector2(10, 3));
        Drag(bandage, EyeScenes.Place("TapeBandage", new Vector2(-10, 3)).transform.position, 0.1f);
        Engine.Run(3.1f);
        Drag(bandage, EyeScenes.Place("TapeBandage", new Vector2(-10, 5)).transform.position, 0.1f);
        Engine.Run(3.1f);
        DragingScript brush = EyeScenes.Tool("Eyebrow Soiling", new Vector2(10, 6));
        Drag(brush, EyeScenes.Place("Eyebrow Soiling", new Vector2(-10, 6)).transform.position, 1.8f);
        Drag(brush, EyeScenes.Place("Eyebrow Soiling", new Vector2(-10, 8)).transform.position, 1.8f);
        DragingScript soiling = EyeScenes.Tool("Soiling", new Vector2(10, 9));
        ColliderScript soiled = EyeScenes.Place("Soiling", new Vector2(-10, 9));
        // A 0.5 s hold leaves the soiling alpha at some value, and a further second changes
        // nothing. Cleaning advances only while the tool is held, so the 1.8 s drag finishes it.
        Drag(soiling, soiled.transform.position, 0.5f);
        float left = soiled.GetComponent<Image>().color.a;
        Engine.Run(1f);
        Assert.Equal(left, soiled.GetComponent<Image>().color.a);
        Drag(soiling, soiled.transform.position, 1.8f);
        // Dropping the rider on Germ01 opens GERMSMainPANEL[1]. Germs 2 and 3 are then cleared by
        // tapping.
        Drag(EyeScenes.Tool("rider", new Vector2(10, 12)), EyeScenes.Place("Germ01", new Vector2(-10, 12)).transform.position, 0.1f);
        Assert.True(eye.GERMSMainPANEL[1].activeSelf);
        eye.GermsFUn(2);
        eye.GermsFUn(3);
        DragingScript spray = EyeScenes.Tool("spray", new Vector2(10, 15));
        // One DERT place rubbed 6 times leaves ArrowBTN off. The arrow appears only after the
        // second place.
        Rub(spray, EyeScenes.Place("DERT", new Vector2(-10, 15)).transform.position, 6);
        Assert.False(eye.ArrowBTN.activeSelf);
        Rub(spray, EyeScenes.Place("DERT", new Vector2(-10, 17)).transform.position, 6);

        Assert.True(eye.ArrowBTN.activeSelf);
        Assert.True(eye.eyePARTICALS[2].isPlaying);
        // renrevik reaches 2 at the end of cleaning, and BoardTEST is shown about a second later.
        Assert.Equal(2, eye.renrevik);
        Engine.Run(1.1f);
        Assert.True(eye.BoardTEST.activeSelf);
    }

    [Fact]
    public void TheMachineStageEndsWithDropsInjectionsWhiteSpotsGermsAndDirt()
    {
        // Starts at the machine stage with the state the cleaning test ends in. Both tools get a
        // Button on child 1, the squeeze button read below.
        eye.renrevik = 2;
        eye.checkDRAG = true;
        eye.Drops = EyeScenes.Tool("Dropper", new Vector2(10, 0)).gameObject;
        eye.INjaction = Placed<ColliderScript>("INjaction", "INjaction", new Vector2(10, 3), typeof(BoxCollider2D)).gameObject;
        eye.INjaction.AddComponent<DragingScript>();
        foreach (GameObject tool in new[] { eye.Drops, eye.INjaction }) tool.transform.GetChild(1).gameObject.AddComponent<Button>();
        eye.ArrowBTN_fun();
        Assert.True(eye.Machine.activeSelf);
        // Scrollbar 1 at 1 and scrollbar 0 at 0, each applied through Scrollbar_FUn, switch to
        // FaceMACHINE with TRAY[1] after about a second.
        eye.myScrollbar[1].value = 1;
        eye.Scrollbar_FUn(1);
        eye.myScrollbar[0].value = 0;
        eye.Scrollbar_FUn(0);
        Engine.Run(1.1f);
        Assert.True(eye.FaceMACHINE.activeSelf && !eye.Face.activeSelf && eye.TRAY[1].activeSelf);

        Button squeeze = eye.Drops.transform.GetChild(1).GetComponent<Button>();
        // Each red place takes three squeezes 1.3 s apart, and the button must still be
        // interactable before each one. After all six, the field A reads true.
        foreach (string red in new[] { "red1", "red2" })
        {
            Drag(eye.Drops.GetComponent<DragingScript>(), EyeScenes.Place(red, new Vector2(-10, red == "red1" ? 0 : 2)).transform.position, 0.1f);
            for (int i = 0; i < 3; i++)
            {
                Assert.True(squeeze.interactable);
                eye.Redish_fun_BTN();
                Engine.Run(1.3f);
            }
        }
        Assert.True(Get<bool>(eye, "A"));
        // Each injection spot takes one press of INjaction_fun_BTN and 1.6 s to finish.
        foreach (string spot in new[] { "INjaction1", "INjaction2" })
        {
            Drag(eye.INjaction.GetComponent<DragingScript>(), Placed<ColliderScript>(spot, spot, new Vector2(-10, spot == "INjaction1" ? 4 : 6), typeof(CircleCollider2D)).transform.position, 0.1f);
            eye.INjaction_fun_BTN();
            Engine.Run(1.6f);
        }
        DragingScript suction = EyeScenes.Tool("WhiteSpot", new Vector2(10, 9));
        Rub(suction, Placed<SuctionScript>("Spot", "WhiteSpot", new Vector2(-10, 9), typeof(BoxCollider2D)).transform.position, 3);
        Rub(suction, Placed<SuctionScript>("Spot", "WhiteSpot2", new Vector2(-10, 12), typeof(BoxCollider2D)).transform.position, 3);
        // Germs 0 to 2 and both DERT places leave renrevik at 2. Only germ 3 raises it to 3 and
        // swaps FaceMACHINE back to Face with the arrow.
        for (int germ = 0; germ < 3; germ++) eye.GermsFUn(germ);
        DragingScript spray = EyeScenes.Tool("spray", new Vector2(10, 15));
        Rub(spray, EyeScenes.Place("DERT", new Vector2(-10, 15)).transform.position, 6);
        Assert.Equal(2, eye.renrevik);
        Rub(spray, EyeScenes.Place("DERT", new Vector2(-10, 17)).transform.position, 6);
        Assert.Equal(2, eye.renrevik);
        eye.GermsFUn(3);

        Assert.Equal(3, eye.renrevik);
        Assert.True(eye.Face.activeSelf && !eye.FaceMACHINE.activeSelf && eye.ArrowBTN.activeSelf);
    }

    [Fact]
    public void TheAskedLensTwiceFinishesTheFrameAndAWrongOneShakesItAndCanBeTriedAgain()
    {
        // renrevik 3 with checkDRAG true makes the arrow open Facelens.
        eye.renrevik = 3;
        eye.checkDRAG = true;
        eye.ArrowBTN_fun();
        Assert.True(eye.Facelens.activeSelf);
        eye.LENsScrollbar.value = 0;
        eye.LENsScrollbar_fun();
        Assert.Contains("Animation: LensNUMBERS plays its clip", Engine.Lines);
        ColliderScript frame = EyeScenes.Place("01", new Vector2(-10, 0));
        DragingScript wrong = EyeScenes.Tool("0.25", new Vector2(10, 0), typeof(CircleCollider2D));
        DragingScript right = EyeScenes.Tool("0.50", new Vector2(10, 3), typeof(CircleCollider2D));
        // GetINTLens holds the lens the frame asks for, and only the 0.50 tool is in it at first.
        eye.GetINTLens = new[] { right.gameObject };
        Engine.Step();

        // The 0.25 lens shakes the frame. The asked lens plays FrameRightAnimation but leaves
        // renrevik at 3.
        Drag(wrong, frame.transform.position, 0.1f);
        Assert.Contains("Animation: Facelens plays FrameWrongAnimation", Engine.Lines);
        Drag(right, frame.transform.position, 0.1f);
        Assert.Contains("Animation: Facelens plays FrameRightAnimation", Engine.Lines);
        Assert.Equal(3, eye.renrevik);
        // Once the 0.25 tool becomes the asked lens, it counts as the second right one after 2.1 s
        // and raises renrevik to 4. The wrong animation appears only once in the log.
        eye.GetINTLens = new[] { wrong.gameObject };
        Engine.Run(2.1f);
        Drag(wrong, frame.transform.position, 0.1f);
        Assert.Equal(4, eye.renrevik);
        Assert.True(eye.ArrowBTN.activeSelf);
        Assert.Single(Engine.Lines, "Animation: Facelens plays FrameWrongAnimation");
    }

    [Fact]
    public void TheAutorefractorGoesOnWhenTappedOnTargetAndCountsAMiss()
    {
        // The light sits at the origin and the target 5 units away. The first MAINBTN is a miss:
        // TEXT[0] shows "1", a vibration is logged and eye_incorrect plays.
        TAPTOSTOPScript light = Placed<TAPTOSTOPScript>("Autorefractor", "Untagged", new Vector2(0, 0), typeof(BoxCollider2D));
        GameObject target = Part("Target", 0, typeof(BoxCollider2D));
        target.transform.position = new Vector2(5, 0);
        Engine.Step();

        light.MAINBTN();
        Assert.Equal("1", light.TEXT[0].GetComponent<Text>().text);
        Assert.Contains("Vibration", Engine.Lines);
        Assert.Equal("eye_incorrect", Sound.clip.name);
        // With the target moved onto the light, the tap hits. After 2 s renrevik is 5, the arrow
        // is on and the light is destroyed, so Unity's bool conversion of it is false.
        target.transform.position = Vector2.zero;
        Engine.Step();
        light.MAINBTN();
        Engine.Run(2f);
        Assert.Equal(5, eye.renrevik);
        Assert.True(light.ArrowBTN.activeSelf);
        Assert.False(light);
    }

    [Fact]
    public void TheFruitsInOrderFinishTheMemoryGameAndAWrongOneIsMarked()
    {
        FruitsScript fruits = Script<FruitsScript>("Fruits");
        fruits.Container2 = Part("Container2", 3);
        fruits.BTNS = Enumerable.Range(0, 5).Select(i => Part("Fruit" + i, 2, typeof(Button))).ToArray();
        fruits.ArrowBTN.SetActive(false);
        fruits.gameObject.SetActive(true);
        Engine.Step();
        // Container2's three images give the order. Each sprite's index in Fruits is the button
        // index to press.
        int[] order = Enumerable.Range(0, 3).Select(i => System.Array.IndexOf(fruits.Fruits, fruits.Container2.transform.GetChild(i).GetComponent<Image>().sprite)).ToArray();

        // The next index mod 5 is never the first expected fruit; for example, order[0] = 4 gives
        // 0. The wrong press enables the mark image on that button's child 1.
        int wrong = (order[0] + 1) % 5;
        fruits.BTNS_FUN(wrong);
        Assert.True(fruits.BTNS[wrong].transform.GetChild(1).GetComponent<Image>().enabled);
        Engine.Run(1.1f);
        // The three right fruits, 1.1 s apart, show the arrow only after the last one, and
        // renrevik reaches 6.
        foreach (int fruit in order)
        {
            Assert.False(fruits.ArrowBTN.activeSelf);
            fruits.BTNS_FUN(fruit);
            Engine.Run(1.1f);
        }
        Assert.True(fruits.ArrowBTN.activeSelf);
        Assert.Equal(6, eye.renrevik);
    }

    [Fact]
    public void SixRightNumbersFinishTheBlurredFaceAndAWrongOneCountsAMistake()
    {
        BLURFACEScript blur = Script<BLURFACEScript>("BlurFace");
        blur.BTNS = Parts("Number", 4);
        blur.ARROWBTN.SetActive(false);
        blur.gameObject.SetActive(true);
        Engine.Step();
        // The index of the shown sprite in NUMBERs picks its match in BTNsNUMBERS, which is then
        // looked up among BTNS. As a lambda, it reads the number shown at each call.
        System.Func<int> right = () => System.Array.FindIndex(blur.BTNS, b => b.GetComponent<Image>().sprite == blur.BTNsNUMBERS[System.Array.IndexOf(blur.NUMBERs, blur.NUMBERobj.GetComponent<Image>().sprite)]);

        // The next index mod 4 is always another button; for example, right = 3 gives 0. A wrong
        // press only adds a mistake.
        blur.BTN_PRESS((right() + 1) % 4);
        Assert.Equal(1, Get<int>(blur, "mistakes"));
        for (int i = 0; i < 5; i++)
        {
            Assert.False(blur.ARROWBTN.activeSelf);
            blur.BTN_PRESS(right());
        }
        // After 5 right presses the arrow is still off, and a second wrong press makes 2 mistakes.
        // The sixth right press shows the arrow and sets renrevik to 7.
        blur.BTN_PRESS((right() + 1) % 4);
        Assert.False(blur.ARROWBTN.activeSelf);
        Assert.Equal(2, Get<int>(blur, "mistakes"));
        blur.BTN_PRESS(right());
        Assert.True(blur.ARROWBTN.activeSelf);
        Assert.Equal(7, eye.renrevik);
    }

    [Fact]
    public void TryingThreeGlassesBringsTheCompleteButtonAndCompletingAddsSixtyCoins()
    {
        eye.checkDRAG = true;
        // Choosing patient 0 costs 30 (100 to 70), and completion later adds 60 (130).
        eye.PanelSelection_FUN(0);
        GlassesScript face = Placed<GlassesScript>("Frame slot", "Glasses0", new Vector2(-10, 0), typeof(BoxCollider2D));
        GlassesScript eyeSlot = Placed<GlassesScript>("Lens slot", "LENS0", new Vector2(-10, 5), typeof(BoxCollider2D));
        DragingScript[] frames = { EyeScenes.Tool("Glasses2", new Vector2(10, 0)), EyeScenes.Tool("Glasses4", new Vector2(10, 3)) };
        DragingScript lens = EyeScenes.Tool("LENS1", new Vector2(10, 6));
        Engine.Step();

        // Two frames on the Glasses0 slot are not enough. The lens on LENS0 is the third try: it
        // copies its sprite into EYEs[1] and shows cmpletebtn.
        Drag(frames[0], face.transform.position, 0.1f);
        Drag(frames[1], face.transform.position, 0.1f);
        Assert.False(eye.cmpletebtn.activeSelf);
        Drag(lens, eyeSlot.transform.position, 0.1f);
        Assert.Equal(lens.GetComponent<Image>().sprite, eyeSlot.EYEs[1].GetComponent<Image>().sprite);
        Assert.True(eye.cmpletebtn.activeSelf);

        // The coins are 130 at once, while CompleteCoinsText reads "130" only after 4 s, by which
        // point an ad has been logged.
        eye.completebtnpressed();
        Assert.Equal(130, PlayerPrefs.GetInt("coins"));
        Engine.Run(4f);
        Assert.Equal("130", Get<Text>(eye, "CompleteCoinsText").text);
        Assert.Contains("Ad shown: Unity Ads video", Engine.Lines);
        // Each button is invoked and the engine stepped before the active scene is read: replay
        // loads LoadingGame, next and back load SelectGamePlay, and home loads Menu.
        foreach (var (button, scene) in new (System.Action, string)[] { (eye.ReplayBTN, "LoadingGame"), (eye.nxtBtn, "SelectGamePlay"), (eye.Home_BTN, "Menu"), (eye.backBtn, "SelectGamePlay") })
        {
            button();
            Engine.Step();
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }
    }

    [Fact]
    public void HintsShowOnlyWhileHintIsZeroAndTheSettingsAndMusicButtonsToggle()
    {
        // With Hint at 0, exam_fun(2) shows EXAM with child 3's image for about a second. With
        // Hint at 1, nothing opens.
        eye.exam_fun(2);
        Assert.True(eye.EXAM.activeSelf && eye.EXAM.transform.GetChild(3).GetComponent<Image>().enabled);
        Engine.Run(1.1f);
        Assert.False(eye.EXAM.activeSelf);
        PlayerPrefs.SetInt("Hint", 1);
        eye.exam_fun(2);
        Assert.False(eye.EXAM.activeSelf);

        // The settings button alternates: BTNs2Animation first, then BTNsAnimation. The music
        // button toggles the MusicManager's AudioSource.
        eye.Settingsbtn_FUN();
        eye.Settingsbtn_FUN();
        Assert.Equal(new[] { "Animation: Settingsbtn plays BTNs2Animation", "Animation: Settingsbtn plays BTNsAnimation" }, Engine.Lines.Where(l => l.StartsWith("Animation: Settingsbtn")));
        AudioSource music = GameObject.Find("MusicManager").GetComponent<AudioSource>();
        eye.Music_OffBTN();
        Assert.False(music.enabled);
        eye.Music_OffBTN();
        Assert.True(music.enabled);
    }
}
