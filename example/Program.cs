/*
 * Starts Program as the Unity player would: lays out the first scene, then runs the stand-in
 * player loop for the seconds given on the command line (by default until the doctor intro has
 * loaded Menu) and prints what a player would see or hear. PlayerPrefs are kept beside the
 * program between launches.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Engine.Reset(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json"));
        SceneManager.buildList.AddRange(FirstScene.BuildList);
        FirstScene.Managers();
        MenuLoadingManager intro = FirstScene.DoctorIntro();
        Text name = Field(intro, "DoctorName"), description = Field(intro, "DoctorDescription");
        Engine.Print("Doctor: " + name.text);

        float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 120f;
        string shownName = name.text, typed = "";
        for (int frame = 0; frame < seconds / Engine.FrameTime; frame++)
        {
            Engine.Step();
            if (intro && description.text.Length < typed.Length) Engine.Print("Description: " + typed);
            if (intro && name.text != shownName) Engine.Print("Doctor: " + name.text);
            if (intro) { typed = description.text; shownName = name.text; }
            if (args.Length == 0 && SceneManager.GetActiveScene().name == "Menu") break;
        }
        PlayerPrefs.Save();
    }

    static Text Field(MenuLoadingManager intro, string field)
    {
        return (Text)typeof(MenuLoadingManager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(intro);
    }
}
