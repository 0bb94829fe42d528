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
        GameObject purchase = Get<GameObject>(heart, "purchasepanel");
        Parts("SurgeryOffer", 2, false)[0].transform.SetParent(purchase.transform);
        Parts("SurgeryOffer", 2, false)[1].transform.SetParent(purchase.transform);
        foreach (string panel in new[] { "coinspanel", "rewardedpanel", "purchasepanel", "Select_level" }) Get<GameObject>(heart, panel).SetActive(false);
        Set(heart, "lockedimg", Parts("PatientLock", 3));
        Set(heart, "lockedimg_surgery", Parts("SurgeryLock", 5));
        heart.gameObject.SetActive(true);
        return heart;
    }
}
