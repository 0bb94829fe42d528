/*
 * The dentist operation, laid out as the scene DentistMainGame joins its scripts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test drives MainGAMEScript through its public button methods and checks PlayerPrefs, active
/// flags, the sound clip and the lines Engine has printed. The coin sums below start from the 100
/// coins the first test finds.
/// </summary>
public class DentistTests : World
{
    readonly MainGAMEScript game;

    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets the first scene's managers and
    /// pop-up and then a fresh dentist scene. The last Engine.Step lets that scene's scripts run
    /// before the test acts.
    /// </summary>
    public DentistTests()
    {
        FirstScene.Managers();
        Engine.Step();
        PopUp();
        game = DentistScenes.Game();
        Engine.Step();
    }

    [Fact]
    public void AnUnlockedPatientCostsThirtyCoinsSaysTheNameAndOpensTheMouth()
    {
        // Choosing patient 2 leaves the coins at 100, while patient 1 takes thirty (100 - 30 = 70)
        // and plays its name clip.
        game.Selction_panel_BTN(2);
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        game.Selction_panel_BTN(1);
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
        Assert.Equal("dentist_CHAR_NAME1", Sound.clip.name);
        // The two runs bracket when the treatment view appears: it is not shown at 2.2 s, but by
        // 2.4 s it is, with the mouth moved onto patient 1's mouth.
        Engine.Run(2.2f);
        Assert.False(game.Tray.activeSelf);
        Engine.Run(0.2f);
        Assert.True(Get<GameObject>(game, "Doctor").activeSelf && game.BTNs.activeSelf && game.Characters[1].activeSelf && game.Tray.activeSelf && game.Mouth_Open.activeSelf);
        Assert.Equal(game.MouthOpenCHAR[1].transform.position, game.Mouth_Open.transform.position);

        // 29 is one coin short of the thirty a patient costs, so the coins panel opens instead.
        PlayerPrefs.SetInt("coins", 29);
        game.Selction_panel_BTN(0);
        Assert.True(game.coinspanel.activeSelf);
    }

    [Fact]
    public void RewardedVideosUnlockAPatientOrAddFiftyCoins()
    {
        // Panel index 2 is unlocked through key D_character3 and lock image 2. The coin video adds
        // fifty (100 + 50 = 150), shown in the coin text too.
        game.watchvideobtn(2);
        Assert.True(game.rewardedvdopanel.activeSelf);
        game.WatchVideo();
        Assert.Equal(0, PlayerPrefs.GetInt("D_character3"));
        Assert.False(game.lockedimg[2].activeSelf);
        game.watchvideoForCoins();
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal("150", game.cointxt.text);
    }

    [Fact]
    public void TwelveTreatmentStepsBringTheShineAndTheCompleteButtonWorthSixtyCoins()
    {
        game.Selction_panel_BTN(0);
        Engine.Run(2.4f);
        // Tool i lies at (10, 3i) and the place it is dragged to at (-10, 3i). Only eleven places
        // are built, so the twelfth target, for the Water tool, is the scene's Water place
        // appended to at.
        string[] tools = { "Spot", "Smell", "Tweezer", "circle", "germs", "toothBrush", "Pimple", "Dirt", "TeethCurve1", "oxygen", "plaier", "Water" };
        string[] places = { "Spot", "Smell", "Tweezer", "circle", "germs", "Yellowish", "Pimple", "Dirt", "TeethCurve2", "oxygen", "Black Teeth" };
        DragingScript[] tray = tools.Select((tag, i) => DentistScenes.Tool(tag, new Vector2(10, 3 * i))).ToArray();
        Vector2[] at = places.Select((tag, i) => (Vector2)DentistScenes.Place(tag, new Vector2(-10, 3 * i)).transform.position).Append(game.Water.transform.position).ToArray();
        // The drill, the germ and the eight pieces with their slots serve the Spot and circle
        // sub-steps. Each slot carries its piece's tag.
        DragingScript drill = DentistScenes.Tool("toolDrill", new Vector2(20, 0));
        drill.gameObject.AddComponent<ColliderScript>();
        GameObject germ = Part("Germ", 0, typeof(BoxCollider2D));
        germ.tag = "GermP";
        germ.transform.position = new Vector2(30, 0);
        DragingScript[] pieces = Enumerable.Range(1, 8).Select(k => DentistScenes.Tool("Puzzle Piece" + k, new Vector2(20, 3 * k))).ToArray();
        Vector2[] slots = Enumerable.Range(1, 8).Select(k => (Vector2)Placed<ColliderScript>("Slot", "Puzzle Piece" + k, new Vector2(30, 3 * k), typeof(BoxCollider2D)).transform.position).ToArray();
        Engine.Run(0.5f);

        // Checking the complete button before every drag shows it appears only after the twelfth
        // step. The check after each step shows that no process or sub-panel stays open.
        for (int step = 0; step < 12; step++)
        {
            Assert.False(game.cmpletebtn.activeSelf);
            Drag(tray[step], at[step], 0.1f);
            // Spot opens the tooth-fill view, where the drill goes to the germ. The 6.4 s run lets
            // that view close before the next step.
            if (tools[step] == "Spot")
            {
                Engine.Run(0.9f);
                Assert.True(game.toothFillUP.activeSelf);
                Drag(drill, germ.transform.position, 0.1f);
                Engine.Run(6.4f);
            }
            if (tools[step] == "circle")
            {
                Assert.True(game.XRayPanel.activeSelf);
                for (int k = 0; k < 8; k++) Drag(pieces[k], slots[k], 0.1f);
                Engine.Run(2.1f);
            }
            // Killing germs 0 to 3 and then waiting 1.1 s lets the germs panel close.
            if (tools[step] == "germs")
            {
                Assert.True(game.germsPanel.activeSelf);
                for (int k = 0; k < 4; k++) game.germesKiller(k);
                Engine.Run(1.1f);
            }
            if (tools[step] == "oxygen") Engine.Run(3.1f);
            Assert.False(game.onPROCESS || game.toothFillUP.activeSelf || game.XRayPanel.activeSelf || game.germsPanel.activeSelf);
        }

        Assert.True(game.Particle_Systemshine.activeSelf && game.cmpletebtn.activeSelf);
        // Patient 0 cost thirty, so completing, worth sixty, gives 70 + 60 = 130. The complete
        // panel's text shows this after 2.5 s.
        game.cmpltbtn();
        Assert.Equal(130, PlayerPrefs.GetInt("coins"));
        Engine.Run(2.5f);
        Assert.Equal("130", Get<Text>(game, "CompleteCoinsText").text);
    }

    [Fact]
    public void TheTrayButtonsSwapAndTwentyFourSecondsWithoutWaterStartTheMouthCleaner()
    {
        game.fORWD_BTN_tray();
        Assert.True(!game.tRAYbtn[0].activeSelf && game.tRAYbtn[1].activeSelf);
        game.REVERS_BTN_tray();
        Assert.True(game.tRAYbtn[0].activeSelf && !game.tRAYbtn[1].activeSelf);

        game.Selction_panel_BTN(0);
        // The runs put the mouth cleaner's start between 26 and 26.5 s after choosing the patient
        // with no water given. The Water place's flag and animation follow within another second.
        Engine.Run(26f);
        Assert.DoesNotContain("Animation: MouthCleaner plays its clip", Engine.Lines);
        Engine.Run(0.5f);
        Assert.Contains("Animation: MouthCleaner plays its clip", Engine.Lines);
        Assert.True(game.Water.GetComponent<ColliderScript>().WaterCHK);
        Engine.Run(1f);
        Assert.Contains("Animation: Water place plays its clip", Engine.Lines);
    }

    [Fact]
    public void PauseMusicArrowHintsAndTheLeavingButtons()
    {
        game.pauseBTN();
        Assert.True(game.PausePanel.activeSelf && !game.Smell.activeSelf);
        Assert.Contains("Ad shown: Unity Ads video", Engine.Lines);
        game.ResumeBTN();
        Assert.True(!game.PausePanel.activeSelf && game.Smell.activeSelf);
        // Each call flips the MusicManager's AudioSource, so two calls restore it.
        game.Music_OffBTN();
        Assert.False(GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled);
        game.Music_OffBTN();
        Assert.True(GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled);
        game.ArrowIN();
        game.ArrowIN();
        Assert.Equal(new[] { "Animation: BTNs plays BTNSOUTAnimation", "Animation: BTNs plays BTNSINAnimation" }, Engine.Lines.Where(l => l.StartsWith("Animation: BTNs")));

        // Board 3 shows with child 3's image enabled and is gone after 2.1 s. Once Hint is 1, it
        // does not open.
        game.examboard(3);
        Assert.True(game.EXAMBOARD.activeSelf && game.EXAMBOARD.transform.GetChild(3).GetComponent<Image>().enabled);
        Engine.Run(2.1f);
        Assert.False(game.EXAMBOARD.activeSelf);
        PlayerPrefs.SetInt("Hint", 1);
        game.examboard(3);
        Assert.False(game.EXAMBOARD.activeSelf);

        // Each button requests a scene that loads only at the end of a frame, hence the
        // Engine.Step before the active scene's name is checked.
        foreach (var (button, scene) in new (System.Action, string)[] { (game.Home_BTN, "Menu"), (game.ReplayBtn, "LoadingGame"), (game.nxtBtn, "SelectGamePlay"), (game.backBtn, "SelectGamePlay") })
        {
            button();
            Engine.Step();
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }
    }
}
