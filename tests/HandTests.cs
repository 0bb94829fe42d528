/*
 * The hand operation, laid out as the scene HandMainGame joins its scripts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class HandTests : World
{
    /// <summary>
    /// Rebuilt for each test by the constructor below.
    /// </summary>
    readonly MainGameManagerScript hand;

    /// <summary>
    /// Gives the hand manager the "hand" selection, two lock images, four inactive Soiling, Hair
    /// and Pimple parts each, and 17 hint sprites. Its panels and Doctor are switched off, so each
    /// one is seen only once a test's action opens it.
    /// </summary>
    public HandTests()
    {
        FirstScene.Managers();
        Engine.Step();
        PopUp();
        PlayerPrefs.SetString("SELECTION", "hand");
        hand = Script<MainGameManagerScript>("MainGameManager");
        hand.lockedimg = Parts("PatientLock", 2);
        hand.Soiling = Parts("Soiling", 4, false);
        hand.Phaans = Parts("Hair", 4, false);
        hand.Pimple = Parts("Pimple", 4, false);
        hand.examBoardUI = Enumerable.Range(0, 17).Select(i => new Sprite("Hint" + i)).ToArray();
        foreach (GameObject panel in new[] { hand.maingamePanel, hand.alertcontainer, hand.rewardedvdopanel, hand.compeletlevel, hand.NXTbtn, hand.PausePanel, hand.examBoard, hand.BG, hand.NailWork, Get<GameObject>(hand, "Doctor") })
            panel.SetActive(false);
        hand.gameObject.SetActive(true);
        Part("doted Xray");
        Part("DotedCircle");
        Engine.Step();
    }

    /// <summary>
    /// The tag doubles as the name. Any types passed in replace the default BoxCollider2D rather
    /// than adding to it.
    /// </summary>
    static DragingScript Tool(string tag, Vector2 at, params System.Type[] more)
    {
        return Placed<DragingScript>(tag, tag, at, more.Length > 0 ? more : new[] { typeof(BoxCollider2D) });
    }

    /// <summary>
    /// The Rigidbody2D is what the tweezer test reads gravityScale from.
    /// </summary>
    static T Place<T>(string tag, Vector2 at, string name = "Place") where T : MonoBehaviour
    {
        return Placed<T>(name, tag, at, typeof(BoxCollider2D), typeof(Rigidbody2D));
    }

    [Fact]
    public void TheArrowsSwitchThePatientAndAnUnlockedOneOpensTheHand()
    {
        // The arrows move the menu sprite through Character from 0 to 1 and back to 0.
        hand.Forwd_FUN();
        Assert.Same(hand.Character[1], hand.CharacterMENU.GetComponent<Image>().sprite);
        hand.back_FUN();
        Assert.Same(hand.Character[0], hand.CharacterMENU.GetComponent<Image>().sprite);
        // Patient 1 costs nothing here (coins stay 100). Patient 0 costs 30 (70) and opens the
        // main panel.
        hand.Character_SElection(1);
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));

        hand.Character_SElection(0);
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
        Assert.True(hand.maingamePanel.activeSelf && !hand.Select_Character.activeSelf);
        // Of the four parts in each set, exactly 1 soiling, 1 hair and 2 pimples are turned on.
        Assert.Equal(new[] { 1, 1, 2 }, new[] { hand.Soiling, hand.Phaans, hand.Pimple }.Select(parts => parts.Count(p => p.activeSelf)));

        // 29 coins is under the 30 price, so the alert opens.
        PlayerPrefs.SetInt("coins", 29);
        hand.Character_SElection(0);
        Assert.True(hand.alertcontainer.activeSelf);
    }

    [Fact]
    public void RewardedVideosUnlockAPatientOrAddFiftyCoins()
    {
        // Index 1 maps to the pref H_character2 and to lockedimg[1]. A coin video adds 50 (100 to
        // 150).
        hand.watchvideo(1);
        hand.WatchVideo();
        Assert.Equal(0, PlayerPrefs.GetInt("H_character2"));
        Assert.False(hand.lockedimg[1].activeSelf);
        hand.watchvideoForCoins();
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal("150", hand.coinstxt.text);
    }

    [Fact]
    public void OnTheFrontTheIcePackDropsAndTweezerClearTheirParts()
    {
        // Pimple[0] is swapped in the manager's array so that the dropper acts on this placed
        // pimple.
        ColliderScript soiling = Place<ColliderScript>("Soiling", new Vector2(-10, 0), "Soiling F1");
        hand.Pimple[0] = Place<ColliderScript>("PF1", new Vector2(-10, 4)).gameObject;
        ColliderScript hair = Place<ColliderScript>("Phaans", new Vector2(-10, 8));
        DragingScript ice = Tool("Ice Pack", new Vector2(10, 0));
        DragingScript cover = Tool("Steel Cover", new Vector2(10, 2));
        hand.Dropper = Tool("Drops", new Vector2(10, 4)).gameObject;
        hand.Dropper.transform.GetChild(0).gameObject.AddComponent<Button>();
        DragingScript tweezer = Tool("Tweezer", new Vector2(10, 8), typeof(CircleCollider2D));
        Engine.Run(0.5f);

        // Eleven rubs with the ice pack retag the soiling place "Steel Cover", the tag the cover
        // then needs.
        Rub(ice, soiling.transform.position, 11);
        Assert.Equal("Steel Cover", soiling.tag);
        Drag(cover, soiling.transform.position, 0.1f);
        Assert.Contains("Animation: Steel Cover plays SteelCover01Animation", Engine.Lines);

        Drag(hand.Dropper.GetComponent<DragingScript>(), hand.Pimple[0].transform.position, 0.1f);
        // Three drops 1.1 s apart, plus 1.5 s, remove Pimple[0].
        for (int i = 0; i < 3; i++)
        {
            hand.Dropper_FUN();
            Engine.Run(1.1f);
        }
        Engine.Run(1.5f);
        Assert.False(hand.Pimple[0].activeSelf);

        // After about 2 s the hair falls with gravity 0.5, and 2 s later it is destroyed. NXTbtn
        // is still off after these front works.
        Drag(tweezer, hair.transform.position, 0.1f);
        Engine.Run(2.1f);
        Assert.Equal(0.5f, hair.GetComponent<Rigidbody2D>().gravityScale);
        Engine.Run(2.1f);
        Assert.False(hair);
        Assert.False(hand.NXTbtn.activeSelf);
    }

    [Fact]
    public void TheXRayPlasterAndFourBonesBringTheHandBackAndWithTheSteelCoverTheNextButton()
    {
        // The steel cover is put on "Soiling F2" first; the final assertion needs it for NXTbtn.
        ColliderScript covered = Place<ColliderScript>("Steel Cover", new Vector2(-20, -10), "Soiling F2");
        DragingScript cover = Tool("Steel Cover", new Vector2(20, -10));
        Engine.Run(0.5f);
        Drag(cover, covered.transform.position, 0.1f);
        XRayScript xray = Script<XRayScript>("X-ray");
        xray.tag = "X-ray";
        // Four bones at x = -10 and y = 0, 3, 6, 9 each carry a Finger child with a Rigidbody2D
        // and a Sparkle child. Their BonePOS targets sit at x = 10, y = 20 to 29, and the inactive
        // Bones_Colector copies wait to be shown.
        xray.FingerFourBone = Enumerable.Range(0, 4).Select(i => Part("Bone" + i, 0, typeof(CircleCollider2D))).ToArray();
        xray.BonePOS = Parts("BonePOS", 4);
        xray.Bones_Colector = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            xray.FingerFourBone[i].tag = "Bone" + i;
            xray.FingerFourBone[i].transform.position = new Vector2(-10, 3 * i);
            GameObject finger = Part("Finger" + i, 0, typeof(CircleCollider2D), typeof(Rigidbody2D));
            finger.tag = "Finger";
            finger.transform.SetParent(xray.FingerFourBone[i].transform);
            finger.transform.position = new Vector2(-10, 3 * i);
            Part("Sparkle").transform.SetParent(xray.FingerFourBone[i].transform);
            xray.BonePOS[i].transform.position = new Vector2(10, 3 * i + 20);
            xray.Bones_Colector[i] = Placed<XRayScript>("New bone" + i, "Bone" + i, Vector2.zero, typeof(CircleCollider2D), typeof(dRAGINGxRAYScript)).gameObject;
            xray.Bones_Colector[i].SetActive(false);
        }
        xray.gameObject.SetActive(true);
        DragingScript plaster = Tool("Plas", new Vector2(10, 0), typeof(BoxCollider2D), typeof(XRayScript));
        foreach (Transform half in new[] { plaster.transform.GetChild(0), plaster.transform.GetChild(1) }) Part("Cast").transform.SetParent(half);
        Engine.Run(0.5f);

        // Bar value 0 with nailChange plays XRAYAnimation, and 2 s later the bar is no longer
        // interactable.
        hand.mybar.value = 0;
        hand.nailChange();
        Assert.Contains("Animation: MainPanel plays XRAYAnimation", Engine.Lines);
        Engine.Run(2.1f);
        Assert.False(hand.mybar.interactable);
        // The plaster is rubbed once over each bone's position, and plas becomes 1 only after the
        // fourth.
        Rub(plaster, new Vector2(-10, 0), 1);
        foreach (int i in new[] { 1, 2, 3 })
        {
            Assert.NotEqual(1, PlayerPrefs.GetInt("plas"));
            Rub(plaster, new Vector2(-10, 3 * i), 1);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("plas"));
        Engine.Run(2.5f);
        // After 2.5 s every collector bone is shown. Each is dragged by hand onto its finger bone,
        // and the X-ray must stay active until the last one.
        Assert.True(xray.Bones_Colector.All(bone => bone.activeSelf));
        for (int i = 0; i < 4; i++)
        {
            Assert.True(xray.gameObject.activeSelf);
            Engine.Press(xray.Bones_Colector[i].transform.position);
            xray.Bones_Colector[i].GetComponent<dRAGINGxRAYScript>().OneDown();
            Engine.Step();
            Engine.MovePointer(xray.FingerFourBone[i].transform.position);
            Engine.Step();
            Engine.Release();
            Engine.Step();
        }
        Engine.Run(1.6f);

        // The hand returns, the X-ray hides and, with the steel cover done, NXTbtn shows.
        Assert.True(xray.hand.activeSelf && !xray.Xray.activeSelf);
        Assert.True(hand.NXTbtn.activeSelf);
    }

    [Fact]
    public void OnTheBackTheFiveWorksCompleteTheHandWithSixtyCoins()
    {
        // Choosing the patient costs 30 (100 to 70); completing adds 60 (130).
        hand.Character_SElection(0);
        backHandScript back = Script<backHandScript>("Back of the hand", typeof(BoxCollider2D));
        back.tag = "backHand";
        back.Spot = Parts("Spot", 3, false);
        back.gameObject.SetActive(true);
        string[] works = { "Laser", "Cotton", "Skin Remover", "Glass", "Bandage" };
        // The five works have places and tools at y = 0, 3, 6, 9, 12. The bandage place starts
        // with its fill at 0.
        backHandScript[] places = works.Select((work, i) => Place<backHandScript>(work, new Vector2(-10, 3 * i))).ToArray();
        DragingScript[] tools = works.Select((work, i) => Tool(work, new Vector2(10, 3 * i), typeof(BoxCollider2D), typeof(Rigidbody2D))).ToArray();
        places[4].GetComponent<Image>().fillAmount = 0;
        Engine.Run(0.5f);
        // Exactly one of the three spots is active.
        Assert.Single(back.Spot, spot => spot.activeSelf);

        // The first four works open NailWork. BackBTN_fun does not complete the level; the bandage
        // does so 2 s later, and bandageGoneAnimation is logged once.
        foreach (int i in new[] { 0, 1, 2, 3 }) Drag(tools[i], places[i].transform.position, 1.8f);
        Assert.True(hand.NailWork.activeSelf);
        hand.BackBTN_fun();
        Assert.False(hand.compeletlevel.activeSelf);
        Drag(tools[4], places[4].transform.position, 1.8f);
        Engine.Run(2.1f);

        Assert.Single(Engine.Lines, "Animation: Back of the hand plays bandageGoneAnimation");
        Assert.True(hand.compeletlevel.activeSelf);
        Assert.Equal(130, PlayerPrefs.GetInt("coins"));
        Engine.Run(3.6f);
        Assert.Equal("130", Get<Text>(hand, "CompleteCoinsText").text);
    }

    [Fact]
    public void PauseMusicArrowsHintsAndTheLeavingButtons()
    {
        // Pausing shows the panel and logs an ad.
        hand.pauseBTN();
        Assert.True(hand.PausePanel.activeSelf);
        Assert.Contains("Ad shown: Unity Ads video", Engine.Lines);
        hand.ResumeBTN();
        Assert.False(hand.PausePanel.activeSelf);
        hand.Music_OffBTN();
        Assert.False(GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled);
        hand.Music_OffBTN();
        Assert.True(GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled);
        // The arrow button alternates buttons001Animation and buttons002Animation.
        hand.Arrow_btn();
        hand.Arrow_btn();
        Assert.Equal(new[] { "Animation: BTNS plays buttons001Animation", "Animation: BTNS plays buttons002Animation" }, Engine.Lines.Where(l => l.StartsWith("Animation: BTNS")));

        // examBoard_fun(3) puts examBoardUI[3] into child 0. With Hint at 1, the board stays
        // closed.
        hand.examBoard_fun(3);
        Assert.True(hand.examBoard.activeSelf);
        Assert.Same(hand.examBoardUI[3], hand.examBoard.transform.GetChild(0).GetComponent<Image>().sprite);
        Engine.Run(0.9f);
        PlayerPrefs.SetInt("Hint", 1);
        hand.examBoard_fun(3);
        Assert.False(hand.examBoard.activeSelf);

        hand.Home_BTN();
        Engine.Step();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        hand.ReplayBTN();
        Engine.Step();
        Assert.Equal("LoadingGame", SceneManager.GetActiveScene().name);
    }
}
