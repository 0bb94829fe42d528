/*
 * The eye operation's scene EyeMainGame laid out for the tests.
 */
using UnityEngine;
using UnityEngine.UI;

public class EyeScenes : World
{
    /// <summary>
    /// Builds the eye manager for a test. It writes "eye" to the SELECTION pref before fetching the
    /// manager and tags every lens in GetINTLens "0.50". It then walks the type's fields and
    /// switches off each GameObject field whose name is not in shown, along with every part in each
    /// array field whose name starts with "Char".
    /// </summary>
    public static MainGameScript Game()
    {
        PlayerPrefs.SetString("SELECTION", "eye");
        MainGameScript eye = Script<MainGameScript>("MainGameMANAGER");
        eye.lockImg = Parts("PatientLock", 5);
        foreach (GameObject lens in eye.GetINTLens) lens.tag = "0.50";
        string[] shown = { "Settingsbtn", "Music_Off", "PanelSelection", "Board", "HAND", "Light", "Eyebrow", "LensNUMBERS" };
        foreach (System.Reflection.FieldInfo field in typeof(MainGameScript).GetFields())
        {
            // The field type is checked first so that the cast cannot fail. Checking the name with
            // IndexOf keeps the eight listed fields as they were.
            if (field.FieldType == typeof(GameObject) && System.Array.IndexOf(shown, field.Name) < 0) ((GameObject)field.GetValue(eye)).SetActive(false);
            if (field.Name.StartsWith("Char")) foreach (GameObject part in (GameObject[])field.GetValue(eye)) part.SetActive(false);
        }
        // GetFields() with no binding flags returns only public fields, so Doctor is switched off
        // here by name instead.
        Get<GameObject>(eye, "Doctor").SetActive(false);
        Part("Eye Ball");
        eye.gameObject.SetActive(true);
        return eye;
    }

    public static ColliderScript Place(string tag, Vector2 at, string name = "Place")
    {
        // A target place whose name defaults to "Place", with a box collider and an AudioSource.
        return Placed<ColliderScript>(name, tag, at, typeof(BoxCollider2D), typeof(AudioSource));
    }

    public static DragingScript Tool(string tag, Vector2 at, System.Type collider = null)
    {
        // A tool is named after its own tag. It gets the collider type passed in, or a
        // BoxCollider2D when none is given.
        return Placed<DragingScript>(tag, tag, at, collider ?? typeof(BoxCollider2D), typeof(AudioSource));
    }
}
