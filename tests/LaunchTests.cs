/*
 * Launch tests: they bring up the first scene's managers, change scene, run the program's start
 * and play effects, then check stored prefs, surviving objects and the shared sound source. Every
 * test waits with Engine.Step or Engine.Run before asserting, so that frame-driven and timed
 * behaviour has run. The first test expects launch to write its defaults only where a pref is
 * missing, and it changes two prefs before relaunching to prove that.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using Xunit;

public class LaunchTests : World
{
    [Fact]
    public void FirstLaunchSeedsThePrefsAndALaterLaunchKeepsThePlayersOwn()
    {
        FirstScene.Managers();
        Engine.Step();
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Hint"));
        // Range gives the key suffixes 1–4 and 1–5. Characters 3–4 and surgeries 4–5 start at 1
        // and the rest at 0. In StoreTests a 1 for surgery5 goes with its lock being shown.
        Assert.Equal(new[] { 0, 0, 1, 1 }, Enumerable.Range(1, 4).Select(i => PlayerPrefs.GetInt("D_character" + i)));
        Assert.Equal(new[] { 0, 0, 0, 1, 1 }, Enumerable.Range(1, 5).Select(i => PlayerPrefs.GetInt("surgery" + i)));
        // Coins 7 and surgery4 0 both differ from the defaults just checked, so finding them after
        // the relaunch shows that the defaults did not overwrite them.
        PlayerPrefs.SetInt("coins", 7);
        PlayerPrefs.SetInt("surgery4", 0);
        PlayerPrefs.Save();

        // The relaunch is given prefsFile, and the asserts below rely on the saved values being
        // read back from it.
        Engine.Reset(prefsFile);
        FirstScene.Managers();
        Engine.Step();
        Assert.Equal(7, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("surgery4"));
    }

    [Fact]
    public void PersistentManagersSurviveASceneLoadAndTheirCopiesAreDestroyed()
    {
        FirstScene.Managers();
        Engine.Step();
        // These first-scene instances are kept so the test can later check that these same objects
        // are the ones still alive.
        var first = new Object[] { Object.FindObjectOfType<userData>(), Object.FindObjectOfType<SoundManager>(), Object.FindObjectOfType<MusicManager>(), Object.FindObjectOfType<AdsManager>() };
        // Every later scene load adds a second set of managers, so each manager meets a copy of
        // itself.
        SceneManager.sceneLoaded += (scene, mode) => FirstScene.Managers();
        SceneManager.LoadScene("Menu");
        Engine.Step();
        Engine.Step();

        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        // Assert.True on a UnityEngine.Object uses its bool conversion, which is false once the
        // object is destroyed.
        Assert.All(first, manager => Assert.True(manager));
        foreach (string name in new[] { "SoundManager", "MusicManager", "AdsManager", "userData" })
            Assert.Single(Engine.objects, g => g.name == name);
        Assert.Same(first[1], Object.FindObjectOfType<SoundManager>());
    }
}

public class StartTests : World
{
    [Fact]
    public void TheStartTypesTheFourDoctorsThenLoadsMenuAndKeepsThePrefs()
    {
        // Deleting the prefs file makes this run a first launch.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json"));
        Program.Main(new string[0]);

        // Five names are expected for four doctors: the fifth repeats the first, so the intro
        // wraps back to the start before Menu loads.
        Assert.Equal(new[] { "Dr. Angelina Swift", "Dr. Joseph Richard", "Dr. Sarah Carol", "Dr. Alexander Tyler", "Dr. Angelina Swift" },
            Engine.Lines.Where(l => l.StartsWith("Doctor: ")).Select(l => l.Substring(8)));
        Assert.Equal(4, Engine.Lines.Count(l => l.StartsWith("Description: ")));
        Assert.Contains("Description: He deal all emergency cases in our hospital.", Engine.Lines);
        Assert.Equal("Scene loaded: Menu", Engine.Lines.Last());

        // The second Main must keep 12 rather than reseed the default of 100.
        PlayerPrefs.SetInt("coins", 12);
        PlayerPrefs.Save();
        Program.Main(new string[0]);
        Assert.Equal(12, PlayerPrefs.GetInt("coins"));
    }
}

public class SoundTests : World
{
    [Fact]
    public void EffectsPlayOnTheSharedSourceAndAGuardedOneWaitsForSilence()
    {
        FirstScene.Managers();
        Engine.Step();
        SoundManager sounds = Object.FindObjectOfType<SoundManager>();

        sounds.eye_buttonplay_fun();
        Assert.Equal("eye_buttonplay", Sound.clip.name);
        Assert.True(Sound.isPlaying);
        // The guarded effect is refused while the button clip still plays, so the clip name stays
        // unchanged.
        sounds.eye_Vacuum_Suction_fun();
        Assert.Equal("eye_buttonplay", Sound.clip.name);
        // After 1.1 s the first clip is expected to be over, so the same call now takes the
        // source.
        Engine.Run(1.1f);
        sounds.eye_Vacuum_Suction_fun();
        Assert.Equal("eye_Vacuum_Suction", Sound.clip.name);

        sounds.heart_Laser_fun(true);
        Engine.Run(3f);
        Assert.True(Sound.isPlaying && Sound.loop);
        // Passing false must both stop playback and clear loop, which true had set.
        sounds.heart_Laser_fun(false);
        Assert.False(Sound.isPlaying || Sound.loop);
    }
}
