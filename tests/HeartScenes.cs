/*
 * The heart operation's scenes laid out for the tests: HeartMAInMENU (selection) and
 * HeartMainGame, with level 0's tools (tissue, thermometer, glucometer, ECG, pressure cuff and
 * oxygen) and the places where each is used.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeartScenes : World
{
    /// <summary>
    /// Switches off the menu's four panels and gives it three lock parts by field name before it is
    /// activated.
    /// </summary>
    public static selection Menu()
    {
        selection heart = Script<selection>("selection");
        foreach (string panel in new[] { "coinspanel", "rewardedpanel", "purchasepanel", "Select_level" }) Get<GameObject>(heart, panel).SetActive(false);
        Set(heart, "lockedimg", Parts("PatientLock", 3));
        heart.gameObject.SetActive(true);
        return heart;
    }

    /// <summary>
    /// Writes the selection, level and patient prefs before fetching the manager. It then builds
    /// three inactive bodies, three outlines with their renderers off and 31 inactive tool slots.
    /// </summary>
    public static GAMEMANAGERScript Game(int level, int patient)
    {
        PlayerPrefs.SetString("SELECTION", "heart");
        PlayerPrefs.SetInt("selected_level", level);
        PlayerPrefs.SetInt("BOYZ", patient);
        GAMEMANAGERScript game = Script<GAMEMANAGERScript>("GAMEMANAGER");
        game.BODY = Parts("Body", 3, false);
        game.BODY2 = Parts("BodyOutline", 3);
        foreach (GameObject outline in game.BODY2) outline.GetComponent<SpriteRenderer>().enabled = false;
        game.OBJECTS = Parts("Tool", 31, false);
        // The three tool stops are at x = 20, 8 and -20. The level tests expect the current tool
        // at x = 8, the second stop.
        game.POSTOTOOLS = Parts("ToolStop", 3);
        game.POSTOTOOLS[0].transform.position = new Vector2(20, 0);
        game.POSTOTOOLS[1].transform.position = new Vector2(8, 0);
        game.POSTOTOOLS[2].transform.position = new Vector2(-20, 0);
        // The time bar that the time-out tests drain lives on dill.
        LIFETIMEScript timer = game.dill.AddComponent<LIFETIMEScript>();
        timer.BAR = Part("TimeBar");
        game.WATECH_vIdeo.SetActive(false);
        game.Great_Job.SetActive(false);
        game.PAUSE.SetActive(false);
        game.Panel_Warning.SetActive(false);
        game.gameObject.SetActive(true);
        // The Warning text gets its TypewriterText while inactive, then is activated, so the
        // component is in place when it is enabled.
        GameObject warning = Part("Warning");
        warning.SetActive(false);
        warning.AddComponent<TypewriterText>();
        warning.SetActive(true);
        return game;
    }

    /// <summary>Lays out level 0's tools in their queue order (OBJECTS 0 to 4, then 13) and their places.</summary>
    public static GameObject[] LevelZero(GAMEMANAGERScript game)
    {
        // tags and slots pair up by index, so the sixth tool, Oxygen, goes into OBJECTS[13].
        string[] tags = { "tissue", "Thermomete", "Glucometer", "ECG", "Pressure", "Oxygen" };
        int[] slots = { 0, 1, 2, 3, 4, 13 };
        GameObject[] tools = new GameObject[tags.Length];
        for (int i = 0; i < tags.Length; i++)
        {
            GameObject holder = Part("Holder" + i);
            GameObject tool = Part(tags[i], 3, typeof(BoxCollider2D));
            tool.tag = tags[i];
            tool.transform.SetParent(holder.transform);
            // Tools start at x = 20, y = 0 to 15. Each place sits at x = -6, 1.5 units higher than
            // its tool's row, with its bar fill at 0 and its ECG_Tv off.
            tool.transform.position = new Vector2(20, 3 * i);
            tool.SetActive(false);
            DragingScript drag = tool.AddComponent<DragingScript>();
            drag.OxygenPOS = Part("OxygenPOS" + i);
            game.OBJECTS[slots[i]] = tool;
            tools[i] = tool;

            ColliedScript place = Script<ColliedScript>(tags[i] + " place", typeof(BoxCollider2D));
            place.tag = tags[i];
            place.transform.position = new Vector2(-6, 3 * i + 1.5f);
            place.BAR.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            place.ECG_Tv.SetActive(false);
            place.ECG_Tv.transform.GetChild(0).gameObject.AddComponent<TXTScript>();
            place.gameObject.SetActive(true);
        }
        // The Bulb, tagged "03", is placed under the pressure tool, tools[4], where the level test
        // taps.
        SpriteBTNScript bulb = Script<SpriteBTNScript>("Bulb", typeof(CircleCollider2D));
        bulb.tag = "03";
        bulb.transform.SetParent(tools[4].transform);
        bulb.transform.position = new Vector2(20, 10);
        bulb.gameObject.SetActive(true);
        return tools;
    }

    /// <summary>A heart tool the player moves, under a holder as in the scene.</summary>
    public static DragingScript Tool(string tag, Vector2 at, params System.Type[] more)
    {
        // The tool stays inactive while its DragingScript and its OxygenPOS and two _POS parts are
        // set, and only then is it activated.
        GameObject holder = Part(tag + " holder");
        GameObject tool = Part(tag, 3, more.Length > 0 ? more : new[] { typeof(BoxCollider2D) });
        tool.tag = tag;
        tool.transform.SetParent(holder.transform);
        tool.transform.position = at;
        tool.SetActive(false);
        DragingScript drag = tool.AddComponent<DragingScript>();
        drag.OxygenPOS = Part(tag + " OxygenPOS");
        drag._POS = Parts(tag + " POS", 2);
        tool.SetActive(true);
        return drag;
    }

    /// <summary>A place that a tool is used on.</summary>
    public static ColliedScript Place(string tag, string name, Vector2 at, Transform parent = null, params System.Type[] more)
    {
        // Without a parent the place stays at the root. Parenting comes before positioning, so at
        // is always a world position.
        ColliedScript place = Script<ColliedScript>(name, more.Length > 0 ? more : new[] { typeof(BoxCollider2D) });
        place.tag = tag;
        place.transform.SetParent(parent);
        place.transform.position = at;
        place.gameObject.SetActive(true);
        return place;
    }

    /// <summary>The player drags a tool onto a place with the pointer, holds it there, and lets go.</summary>
    public static void Use(GameObject tool, GameObject place, float hold)
    {
        // The hold time is spent with the pointer over the place, before release.
        Engine.Press(tool.transform.position);
        Engine.Step();
        Engine.MovePointer(place.transform.position);
        Engine.Step();
        Engine.Run(hold);
        Engine.Release();
        Engine.Step();
    }

    /// <summary>
    /// Press and release one step apart at the same point.
    /// </summary>
    public static void Tap(Vector2 at)
    {
        Engine.Press(at);
        Engine.Step();
        Engine.Release();
        Engine.Step();
    }
}
