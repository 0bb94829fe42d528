/*
 * After a two-second pause and a sound, types a fixed message into a UI Text one character every
 * 0.05 seconds, then starts the game manager's DOCTOR(0) coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TypewriterText : MonoBehaviour {

	private Text TypewriterDisplayText;
	
	private string TutorialString;

	void Start()
	{
        // WaitForSeconds uses scaled time, so a time scale left at 0 would stall Typing.
        Time.timeScale = 1;
		TutorialString = "Patient Is In Critical Condition, Handle With Care!";

		TypewriterDisplayText = GetComponent<Text>();

		StartCoroutine(Typing());
	}

	IEnumerator Typing()
	{
        yield return new WaitForSeconds(2f);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().heart_heart_doctor_fun();
        foreach (char cha in TutorialString)
		{

			TypewriterDisplayText.text += cha;

			yield return new WaitForSeconds(0.05f);

		}
        StartCoroutine(GameObject.Find("GAMEMANAGER").GetComponent<GAMEMANAGERScript>().DOCTOR(0));
    }
}
