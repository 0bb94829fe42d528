/*
 * Drives the main menu: a voice clip repeated on a timer, a music mute toggle, a slide-out button
 * panel, and four play buttons that store the chosen game in PlayerPrefs and then change scene.
 * SoundManager and MusicManager are looked up by name on every use, so objects with those names
 * must be present in the scene. Each play button saves SELECTION, selections and OperationType
 * before leaving, so the next scene can read the choice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{
    private bool musicMuted;
    public GameObject sound;
    public GameObject EYEs;
    public GameObject BTNs;
    private bool dentist_BTNSCHK;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();
        }
    }

    public void soundIN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_smallBTNS_fun();
        // The AudioSource takes the flag's old value before the flag flips. So the first press
        // disables the music and shows the first child image of sound as a mute mark, and the next
        // press re-enables the music and hides that image.
        if (musicMuted == false)
        {
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = musicMuted;
            musicMuted = true;
            sound.transform.GetChild(0).GetComponent<Image>().enabled = musicMuted;

        }
        else
        {
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = musicMuted;
            musicMuted = false;
            sound.transform.GetChild(0).GetComponent<Image>().enabled = musicMuted;
        }
    }

    private void Start()
    {

        PlayerPrefs.SetInt("Hint", 1);
        PlayerPrefs.Save();
        GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = true;
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume =  1 ;
        GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = true;
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 1 ;
        GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = true;
        StartCoroutine(W8());
    }

    public void PLAy_BTN()
    {
        // Music drops to 0.3 while leaving; Start of this menu sets it back to 1.
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 0.3f;
        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_buttonplay_fun();
        // Eye is stored as 2 in both number keys; dentist uses 4, hand 3 and heart 1.
        PlayerPrefs.SetString("SELECTION", "eye");
        PlayerPrefs.SetInt("selections", 2);
        PlayerPrefs.SetInt("OperationType", 2);
        PlayerPrefs.Save();
        SceneManager.LoadScene(1);
    }

    public void ArrowIN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_smallBTNS_fun();

        // Calls alternate: the first plays ArrowoutAnimation, the second ArrowInAnimation, and so
        // on.
        if (dentist_BTNSCHK == false)
        {
            dentist_BTNSCHK = true;
            BTNs.GetComponent<Animation>().Play("ArrowoutAnimation");

        }
        else
        {
            dentist_BTNSCHK = false;
            BTNs.GetComponent<Animation>().Play("ArrowInAnimation");
        }
    }

    IEnumerator W8()
    {
        // Each pass waits 1 second, plays the clip, waits 5 more and starts a fresh copy of
        // itself, so the clip recurs every 6 seconds while this object lives.
        yield return new WaitForSeconds(1);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_crazy_kids_dentist_fun();
        yield return new WaitForSeconds(5);
        StartCoroutine(W8());

    }

    public void dentist_PLAy_BTN()
    {
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 0.3f;
        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_buttonplay_fun();
        PlayerPrefs.SetString("SELECTION", "dentist");
        PlayerPrefs.SetInt("selections", 4);
        PlayerPrefs.SetInt("OperationType", 4);
        PlayerPrefs.Save();
        Initiate.Fade("DentistMainGame", Color.black, 1f);

    }
    /// <summary>
    /// Unlike the eye and dentist buttons, the hand and heart buttons play no sound and leave the
    /// music volume as it is.
    /// </summary>
    public void handplyBtn()
    {
        PlayerPrefs.SetString("SELECTION", "hand");
        PlayerPrefs.SetInt("selections", 3);
        PlayerPrefs.SetInt("OperationType", 3);
        PlayerPrefs.Save();
        Initiate.Fade("HandMainGame", Color.black, 1f);
    }
    public void heartplyBtn()
    {
        PlayerPrefs.SetString("SELECTION", "heart");
        PlayerPrefs.SetInt("selections", 1);
        PlayerPrefs.SetInt("OperationType", 1);
        PlayerPrefs.Save();
        Initiate.Fade("HeartMAInMENU", Color.black, 1f);
    }

}
