using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class EyeTests : World
{
    readonly MainGameScript eye;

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
        eye.PanelSelection_FUN(3);
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));

        eye.PanelSelection_FUN(1);
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
        Assert.True(eye.Char2.All(part => part.activeSelf) && !eye.Char1[0].activeSelf);
        Assert.True(eye.EYEimage.All(image => image.sprite == eye.EYEsprite[1]));
        Assert.Equal("eye_KID_NAME1", Sound.clip.name);
        Engine.Run(1.9f);
        Assert.False(eye.BODY.activeSelf);
        Engine.Run(0.2f);
        Assert.True(Get<GameObject>(eye, "Doctor").activeSelf && eye.BODY.activeSelf && eye.Face.activeSelf && eye.TRAY[0].activeSelf);
        Assert.False(eye.PanelSelection.activeSelf);

        PlayerPrefs.SetInt("coins", 29);
        eye.PanelSelection_FUN(0);
        Assert.True(eye.alert_container.activeSelf);
    }

    [Fact]
    public void RewardedVideosUnlockAPatientOrAddFiftyCoins()
    {
        eye.watchvideo(3);
        Assert.True(eye.rewardedvideopanel.activeSelf);
        eye.WatchVideo();
        Assert.Equal(0, PlayerPrefs.GetInt("E_character4"));
        Assert.False(eye.lockImg[3].activeSelf);

        eye.watchvideoForCoins();
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal("150", eye.coinstxt.text);
    }

    [Fact]
    public void CleaningTheFivePartsBringsTheBoardTestTheShineAndTheArrow()
    {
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

        Drag(EyeScenes.Tool("tissue paper", new Vector2(10, 0)), EyeScenes.Place("tissue paper", new Vector2(-10, 0)).transform.position, 1.8f);
        DragingScript bandage = EyeScenes.Tool("TapeBandage", new Vector2(10, 3));
        Drag(bandage, EyeScenes.Place("TapeBandage", new Vector2(-10, 3)).transform.position, 0.1f);
        Engine.Run(3.1f);
        Drag(bandage, EyeScenes.Place("TapeBandage", new Vector2(-10, 5)).transform.position, 0.1f);
        Engine.Run(3.1f);
        DragingScript brush = EyeScenes.Tool("Eyebrow Soiling", new Vector2(10, 6));
        Drag(brush, EyeScenes.Place("Eyebrow Soiling", new Vector2(-10, 6)).transform.position, 1.8f);
        Drag(brush, EyeScenes.Place("Eyebrow Soiling", new Vector2(-10, 8)).transform.position, 1.8f);
        Drag(EyeScenes.Tool("Soiling", new Vector2(10, 9)), EyeScenes.Place("Soiling", new Vector2(-10, 9)).transform.position, 1.8f);
        Drag(EyeScenes.Tool("rider", new Vector2(10, 12)), EyeScenes.Place("Germ01", new Vector2(-10, 12)).transform.position, 0.1f);
        Assert.True(eye.GERMSMainPANEL[1].activeSelf);
        eye.GermsFUn(2);
        eye.GermsFUn(3);
        DragingScript spray = EyeScenes.Tool("spray", new Vector2(10, 15));
        ColliderScript[] dirts = { EyeScenes.Place("DERT", new Vector2(-10, 15)), EyeScenes.Place("DERT", new Vector2(-10, 17)) };
        Engine.Step();
        foreach (ColliderScript dirt in dirts)
        {
            Assert.False(eye.ArrowBTN.activeSelf);
            Engine.Press(spray.transform.position);
            spray.OneDown();
            for (int i = 0; i < 6; i++)
            {
                Engine.MovePointer(dirt.transform.position);
                Engine.Step();
                Engine.MovePointer(new Vector2(0, 40));
                Engine.Step();
            }
            Engine.Release();
            Engine.Step();
        }

        Assert.True(eye.ArrowBTN.activeSelf);
        Assert.True(eye.eyePARTICALS[2].isPlaying);
        Assert.Equal(2, eye.renrevik);
        Engine.Run(1.1f);
        Assert.True(eye.BoardTEST.activeSelf);
    }
}
