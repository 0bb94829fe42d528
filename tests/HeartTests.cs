using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class HeartTests : World
{
    public HeartTests()
    {
        FirstScene.Managers();
        Engine.Step();
    }

    static GameObject Place(string tag) { return GameObject.Find(tag + " place"); }

    [Fact]
    public void LevelZeroGoesFromTheWarningThroughEachToolToGreatJob()
    {
        GAMEMANAGERScript game = HeartScenes.Game(0, 1);
        GameObject[] tools = HeartScenes.LevelZero(game);
        Engine.Step();
        Assert.True(game.BODY[1].activeSelf && !game.BODY[0].activeSelf);
        Assert.True(game.BODY2[1].GetComponent<SpriteRenderer>().enabled);

        Engine.Run(5f);
        Assert.Equal("Patient Is In Critical Condition, Handle With Care!", GameObject.Find("Warning").GetComponent<Text>().text);
        Assert.True(game.Doctor.activeSelf);
        Engine.Run(4.5f);
        Assert.False(game.Doctor.activeSelf);
        Assert.True(tools[0].activeSelf);
        Assert.Equal(8f, tools[0].transform.position.x, 3);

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

        Assert.True(game.Great_Job.activeSelf);
        Assert.Equal(160, PlayerPrefs.GetInt("coins"));
        Engine.Run(4f);
        Assert.Equal("160", Get<Text>(game, "CompleteCoinsText").text);
        game.NextButtonPressed();
        Engine.Step();
        Assert.Equal("HeartMAInMENU", SceneManager.GetActiveScene().name);
    }
}
