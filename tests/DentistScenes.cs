/*
 * The dentist operation's scene DentistMainGame laid out for the tests.
 */
using UnityEngine;

public class DentistScenes : World
{
    public static MainGAMEScript Game()
    {
        PlayerPrefs.SetString("SELECTION", "dentist");
        MainGAMEScript game = Script<MainGAMEScript>("MainGAMEManager");
        Set(game, "lockedimg", Parts("PatientLock", 4));
        Part("Eye Ball");
        game.gameObject.SetActive(true);
        return game;
    }

    /// <summary>A tool of the tray: an image the player presses and drags, with its collider.</summary>
    public static DragingScript Tool(string tag, Vector2 at)
    {
        GameObject tool = Part(tag, 2, typeof(AudioSource), typeof(BoxCollider2D));
        tool.SetActive(false);
        tool.tag = tag;
        tool.transform.position = at;
        DragingScript drag = tool.AddComponent<DragingScript>();
        tool.SetActive(true);
        return drag;
    }

    /// <summary>The player presses a tool: the pointer goes down on it and its pointer-down trigger calls OneDown.</summary>
    public static void Press(DragingScript tool)
    {
        Engine.Press(tool.transform.position);
        tool.OneDown();
        Engine.Step();
    }
}
