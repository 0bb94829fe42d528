/*
 * Cycles through four doctor introductions, typing each description one character at a time, and
 * then loads the Menu scene. Start launches the Typing coroutine, shows and animates the doctor at
 * DoctorIndex, stores English as the current language and hides the banner ad. Once a whole string
 * is on screen, Typing hides the current doctor and advances DoctorIndex. It then swaps in the
 * next name, description and background and starts a fresh Typing run. After the fourth doctor it
 * returns to index 0 and loads Menu asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuLoadingManager:MonoBehaviour
{
    [SerializeField]
    private Text DoctorName;
    [SerializeField]
    private Text DoctorDescription;
    [SerializeField]
    private GameObject[] Doctors;
    [SerializeField]
    private Sprite[] BackgroundSource;
    [SerializeField]
    private Image ThemeBackground;
    [SerializeField]
    private Transform Rotator;
    /// <summary>
    /// This is the first doctor's text, typed by the first Typing run; each later hand-off
    /// reassigns it before starting the next coroutine.
    /// </summary>
    private string TutorialString = "Young & talented heart surgen, great cardiologist and good human." +
                                    " She take care of her patients very well.";
    /// <summary>
    /// Starts at 0 by default, so Doctors[0] is shown first. Typing moves it through 1, 2, 3 and
    /// back to 0, and it also indexes BackgroundSource.
    /// </summary>
    private int DoctorIndex;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Typing());
        Doctors[DoctorIndex].SetActive(true);
        Doctors[DoctorIndex].GetComponent<Animation>().Play();
        // Overwrites any stored language with English each time this screen starts. Save then
        // writes PlayerPrefs to disk at once.
        PlayerPrefs.SetInt("CurrentLanguage", (int)Language.English);
        PlayerPrefs.Save();
        FindObjectOfType<AdsManager>().hideBannerAd();
    }

    // Update is called once per frame
    void Update()
    {
        Rotator.Rotate(0.0f, 0.0f, -5.0f);
    }

    void TextManagement()
    {
        DoctorDescription.text = null;
        StartCoroutine(Typing());
    }

    IEnumerator Typing()
    {
        yield return new WaitForSeconds(0.01f);

        // foreach walks the string object held when the loop began, so reassigning TutorialString
        // below does not change the characters this run is still typing.
        foreach (char letter in TutorialString)
        {
            DoctorDescription.text += letter;
            // At 0.03 seconds per character, a 100-character description takes about three
            // seconds, plus frame rounding.
            yield return new WaitForSeconds(0.03f);

            // This becomes true once the typed text equals the whole string, normally after its
            // last character, and the branch then hands off to the next doctor.
            if (TutorialString == DoctorDescription.text)
            {
                yield return new WaitForSeconds(1.0f);
                if (DoctorIndex == 0)
                {
                    Doctors[DoctorIndex].SetActive(false);
                    DoctorIndex = 1;
                    DoctorDescription.text = null;
                    DoctorName.text = "Dr. Joseph Richard";
                    DoctorName.GetComponent<Animation>().Play();

                    TutorialString = "He is highly experienced and qualified Eye surgeon. His attitude towards his patient is very positive.";
                    // The new coroutine runs alongside this one. This one is on its final
                    // character, so it ends after the branch.
                    StartCoroutine(Typing());
                    Doctors[DoctorIndex].SetActive(true);
                    Doctors[DoctorIndex].GetComponent<Animation>().Play();
                    ThemeBackground.GetComponent<Animation>().Play();
                    yield return new WaitForSeconds(0.1f);
                    // The sprite changes 0.1 seconds after the background animation starts,
                    // partway into it rather than before it.
                    ThemeBackground.sprite = BackgroundSource[DoctorIndex];
                }
                else if (DoctorIndex == 1)
                {
                    Doctors[DoctorIndex].SetActive(false);
                    DoctorIndex = 2;
                    DoctorDescription.text = null;
                    DoctorName.text = "Dr. Sarah Carol";
                    DoctorName.GetComponent<Animation>().Play();

                    TutorialString = "She is very professional and experienced dentist. Her understanding with patients is so good.";
                    StartCoroutine(Typing());
                    Doctors[DoctorIndex].SetActive(true);
                    Doctors[DoctorIndex].GetComponent<Animation>().Play();
                    ThemeBackground.GetComponent<Animation>().Play();
                    yield return new WaitForSeconds(0.1f);
                    ThemeBackground.sprite = BackgroundSource[DoctorIndex];
                }
                else if (DoctorIndex == 2)
                {
                    Doctors[DoctorIndex].SetActive(false);
                    DoctorIndex = 3;
                    DoctorDescription.text = null;
                    DoctorName.text = "Dr. Alexander Tyler";
                    DoctorName.GetComponent<Animation>().Play();

                    TutorialString = "He deal all emergency cases in our hospital.";
                    StartCoroutine(Typing());
                    Doctors[DoctorIndex].SetActive(true);
                    Doctors[DoctorIndex].GetComponent<Animation>().Play();
                    ThemeBackground.GetComponent<Animation>().Play();
                    yield return new WaitForSeconds(0.1f);
                    ThemeBackground.sprite = BackgroundSource[DoctorIndex];
                }

                else if(DoctorIndex == 3)
                {
                    // After the fourth doctor the first is shown again, but no new Typing run
                    // starts; the coroutine waits on the Menu load instead.
                    Doctors[DoctorIndex].SetActive(false);
                    DoctorIndex = 0;
                    DoctorDescription.text = null;
                    DoctorName.text = "Dr. Angelina Swift";
                    DoctorName.GetComponent<Animation>().Play();

                    TutorialString = "Young & talented heart surgen, great cardiologist and good human. " +
                                    "She take care of her patients very well.";

                    Doctors[DoctorIndex].SetActive(true);
                    Doctors[DoctorIndex].GetComponent<Animation>().Play();
                    ThemeBackground.GetComponent<Animation>().Play();
                    yield return new WaitForSeconds(0.1f);
                    ThemeBackground.sprite = BackgroundSource[DoctorIndex];
                    AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("Menu");
                    // Yielding null once per frame keeps the coroutine alive until the load
                    // operation reports isDone.
                    while (!asyncLoad.isDone)
                    {
                        yield return null;
                    }
                }
            }
        }
    }
}
