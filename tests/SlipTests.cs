/*
 * Checks that the chosen patient decides a dentist tool's voice, and that the eye completion text
 * shows the balance from before the fee.
 */
using UnityEngine;
using Xunit;

public class SlipTests : World
{
    [Theory]
    [InlineData(1, "dentist_Female_sound")]
    [InlineData(0, "dentist_MAN_sound")]
    public void ADentistToolSpeaksWithTheChosenPatientsVoice(int patient, string voice)
    {
        FirstScene.Managers();
        Engine.Step();
        MainGAMEScript game = DentistScenes.Game();
        DragingScript spot = DentistScenes.Tool("Spot", new Vector2(100, 100));
        Engine.Step();
        // Patient 1 should give the female voice and patient 0 the male one; the 2.5 s wait comes
        // before the tool is pressed.
        game.Selction_panel_BTN(patient);
        Engine.Run(2.5f);

        DentistScenes.Press(spot);

        Assert.StartsWith(voice, Sound.clip.name);
    }

    [Fact]
    public void TheEyeCompletionTextShowsTheBalanceBeforeTheFee()
    {
        FirstScene.Managers();
        Engine.Step();
        PlayerPrefs.SetString("SELECTION", "eye");
        MainGameScript eye = Script<MainGameScript>("MainGameMANAGER");
        Set(eye, "lockImg", Parts("PatientLock", 5, false));
        eye.gameObject.SetActive(true);
        Engine.Step();

        // Starting from the default 100 coins, the text still shows 100 while 30 is taken, which
        // leaves 70.
        eye.PanelSelection_FUN(0);

        Assert.Equal("100", Get<UnityEngine.UI.Text>(eye, "CompleteCoinsText").text);
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
    }
}
