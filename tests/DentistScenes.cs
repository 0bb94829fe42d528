/*
 * The dentist operation's scene DentistMainGame laid out for the tests.
 */
using UnityEngine;
using UnityEngine.UI;

public class DentistScenes : World
{
    public static MainGAMEScript Game()
    {
        PlayerPrefs.SetString("SELECTION", "dentist");
        MainGAMEScript game = Script<MainGAMEScript>("MainGAMEManager");
        game.lockedimg = Parts("PatientLock", 4);
        game.Water = Placed<ColliderScript>("Water place", "Water", new Vector2(-10, 40), typeof(BoxCollider2D)).gameObject;
        foreach (GameObject part in new[] { game.Tray, game.Mouth_Open, game.Lips, game.PausePanel, game.toothFillUP, game.germsPanel, game.XRayPanel, game.coinspanel,
            game.competepanel, game.cmpletebtn, game.rewardedvdopanel, game.Particle_Systemshine, game.EXAMBOARD, game.BTNs, Get<GameObject>(game, "Doctor") })
            part.SetActive(false);
        foreach (GameObject character in game.Characters) character.SetActive(false);
        foreach (string name in new[] { "Eye Ball", "water", "Canvas", "toothFillUP(1)" }) Part(name);
        game.gameObject.SetActive(true);
        return game;
    }

    /// <summary>A tool of the tray: an image the player presses and drags, with its collider.</summary>
    public static DragingScript Tool(string tag, Vector2 at)
    {
        return Placed<DragingScript>(tag, tag, at, typeof(BoxCollider2D), typeof(AudioSource), typeof(Rigidbody2D));
    }

    public static ColliderScript Place(string tag, Vector2 at)
    {
        return Placed<ColliderScript>(tag + " place", tag, at, typeof(CircleCollider2D), typeof(AudioSource), typeof(Rigidbody2D));
    }

    /// <summary>The player presses a tool: the pointer goes down on it and its pointer-down trigger calls OneDown.</summary>
    public static void Press(DragingScript tool)
    {
        Engine.Press(tool.transform.position);
        tool.OneDown();
        Engine.Step();
    }
}
