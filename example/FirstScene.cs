/*
 * Lays out the first scene in code, as its scene file would: the persistent managers and the
 * doctor intro. Sounds and pictures are blank placeholders.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the first scene's objects in code. Each object is made inactive and switched on only
/// after its fields are filled in, so its components' startup callbacks find them already set.
/// </summary>
public static class FirstScene
{
    /// <summary>The scene names in build order: src/ loads the eye operation as 1.</summary>
    public static readonly string[] BuildList =
    {
        "DoctorIntro", "EyeMainGame", "Menu", "LoadingGame", "SelectGamePlay",
        "HeartMAInMENU", "HeartMainGame", "HandMainGame", "DentistMainGame"
    };

    /// <summary>Sets a serialized field, public or private, as the scene file would.</summary>
    public static void Set(object target, string field, object value)
    {
        // If no field has this name, GetField returns null and SetValue throws. Private fields
        // declared on a base class are not found by this lookup.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>A new inactive object, as a scene holds it before it starts.</summary>
    public static GameObject Make(string name, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        // Held inactive so that the components added afterwards do not start until the caller
        // activates the object.
        go.SetActive(false);
        return go;
    }

    public static void Managers()
    {
        GameObject sound = Make("SoundManager", typeof(AudioSource));
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        // Gives each non-public instance AudioClip field a one-second clip named after the field,
        // and each AudioClip[] field five clips named after the field with 0 to 4 appended, so no
        // clip field is left null. A field named x gets clips x0 to x4.
        foreach (FieldInfo field in typeof(SoundManager).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(soundManager, new AudioClip(field.Name, 1f));
            else if (field.FieldType == typeof(AudioClip[]))
                field.SetValue(soundManager, Enumerable.Range(0, 5).Select(i => new AudioClip(field.Name + i, 1f)).ToArray());
        }
        GameObject music = Make("MusicManager", typeof(AudioSource));
        // A 60-second clip set to loop stands in for the background music.
        music.GetComponent<AudioSource>().clip = new AudioClip("song", 60f);
        music.GetComponent<AudioSource>().loop = true;
        music.AddComponent<MusicManager>();
        GameObject ads = Make("AdsManager");
        // Set before activation so that the flag is already in place when the ads component
        // starts.
        ads.AddComponent<AdsManager>().UsingRewardedVideo = true;
        GameObject user = Make("userData");
        user.AddComponent<userData>();
        // Activated in the order sound, music, ads, user, and only after all four have been set
        // up.
        foreach (GameObject go in new[] { sound, music, ads, user }) go.SetActive(true);
    }

    /// <summary>
    /// Wires the intro manager's private fields by name and returns it, so that Program can read
    /// its name and description texts while it runs.
    /// </summary>
    public static MenuLoadingManager DoctorIntro()
    {
        GameObject intro = Make("MenuLoadingManager");
        MenuLoadingManager manager = intro.AddComponent<MenuLoadingManager>();
        Text name = new GameObject("DoctorName", typeof(RectTransform), typeof(Text), typeof(Animation)).GetComponent<Text>();
        name.text = "Dr. Angelina Swift";
        Set(manager, "DoctorName", name);
        Set(manager, "DoctorDescription", new GameObject("DoctorDescription", typeof(RectTransform), typeof(Text)).GetComponent<Text>());
        // Doctor1 to Doctor4 come out of Make inactive, so index 0 holds Doctor1. The background
        // sprites are numbered the same way.
        Set(manager, "Doctors", Enumerable.Range(1, 4).Select(i => Make("Doctor" + i, typeof(Animation))).ToArray());
        Set(manager, "BackgroundSource", Enumerable.Range(1, 4).Select(i => new Sprite("Background" + i)).ToArray());
        Set(manager, "ThemeBackground", new GameObject("ThemeBackground", typeof(RectTransform), typeof(Image), typeof(Animation)).GetComponent<Image>());
        Set(manager, "Rotator", new GameObject("Rotator").transform);
        // Activated last, once every field it reads has been set.
        intro.SetActive(true);
        return manager;
    }
}
