/*
 * Stand-in for the scene-fade asset's Initiate class (its DemoScript.cs is in src/): Fade prints
 * the fade and loads the named scene through the stand-in SceneManager. Nothing is drawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Initiate
{
    public static void Fade(string scene, Color col, float multiplier)
    {
        Engine.Print("Fade to " + scene);
        SceneManager.LoadScene(scene);
    }
}
