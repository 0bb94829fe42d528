/*
 * The heart operation's scenes laid out for the tests: HeartMAInMENU (selection) and
 * HeartMainGame.
 */
using UnityEngine;

public class HeartScenes : World
{
    public static selection Menu()
    {
        selection heart = Script<selection>("selection");
        foreach (string panel in new[] { "coinspanel", "rewardedpanel", "purchasepanel", "Select_level" }) Get<GameObject>(heart, panel).SetActive(false);
        Set(heart, "lockedimg", Parts("PatientLock", 3));
        heart.gameObject.SetActive(true);
        return heart;
    }
}
