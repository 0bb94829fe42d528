/*
 * Shows a loading screen for the chosen operation and then moves on to that operation's scene.
 * Start reads the stored OperationType to turn on one doctor object and pick the background
 * sprite. It then calls Languages, which fills the three texts from the stored CurrentLanguage and
 * the same OperationType. After a four-second wait, the stored selections value chooses which
 * scene to fade into, and the banner ad is hidden through the scene's AdsManager. Update spins the
 * Rotator every frame while the screen is up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LoadingGameManager:MonoBehaviour
{
    /// <summary>
    /// Doctor objects are indexed by operation type minus one, so the array order must follow the
    /// OperationType numbering. BackgroundSource follows the same order.
    /// </summary>
    [SerializeField]
    private GameObject[] Doctor;
    [SerializeField]
    private Transform Rotator;
    [SerializeField]
    private Text OperationName;
    [SerializeField]
    private Text DoctorDescription;
    [SerializeField]
    private Text LoadingText;
    [SerializeField]
    private Sprite[] BackgroundSource;
    [SerializeField]
    private Image ThemeBackground;

    // Start is called before the first frame update
    IEnumerator Start()
    {

        // OperationType is expected to run from 1 up to the array length, so a stored value of 3
        // turns on Doctor[2] and uses BackgroundSource[2].
        Doctor[PlayerPrefs.GetInt("OperationType") - 1].SetActive(true);
        // Everything before the first yield runs before the first rendered frame, so the doctor,
        // texts and background appear together.
        Languages();

        ThemeBackground.sprite = BackgroundSource[PlayerPrefs.GetInt("OperationType") - 1];
        // Because Start returns IEnumerator, Unity runs it as a coroutine. This pause keeps the
        // loading screen visible for four seconds of scaled time before the scene change begins.
        yield return new WaitForSeconds(4.0f);
        // The selections value is read separately from OperationType. Values 1 to 4 each name a
        // scene, and any other value starts no fade, so this screen stays up.
        switch (PlayerPrefs.GetInt("selections"))
        {
            case 1:
                // Each case passes the target scene name, a black fade colour and a duration of
                // 4.0 to Initiate.Fade.
                Initiate.Fade("HeartMAInMENU", Color.black, 4.0f);
                break;

            case 2:
                Initiate.Fade("EyeMainGame", Color.black, 4.0f);
                break;

            case 3:
                Initiate.Fade("HandMainGame", Color.black, 4.0f);
                break;

            case 4:
                Initiate.Fade("DentistMainGame", Color.black, 4.0f);
                break;
        }

        // Runs in the same frame as the fade call. FindObjectOfType needs an active AdsManager
        // somewhere in the loaded scenes.
        FindObjectOfType<AdsManager>().hideBannerAd();
    }

    /// <summary>
    /// Sets the heading and loading label from CurrentLanguage, then the doctor's line from
    /// OperationType. The stored language int is compared against the Language enum's integer
    /// values, so the two must share one numbering. A language outside the five cases, or an
    /// operation type outside 1 to 4, leaves the affected Text components with whatever the scene
    /// gave them.
    /// </summary>
    void Languages()
    {
        switch(PlayerPrefs.GetInt("CurrentLanguage"))
        {
            case (int)Language.English:
                OperationName.text = "Getting Components Ready.";
                LoadingText.text = "Loading...";
                // This nested switch repeats in every language block. Its cases 1 to 4 line up
                // with the doctor objects turned on in Start, so a new operation type needs a case
                // in each language.
                switch (PlayerPrefs.GetInt("OperationType"))
                {
                    case 1:
                        DoctorDescription.text = "Hi, I'm Dr. Angelina and I seriously need your assistance in this operation."
                                                + " Best of luck mate!!";
                        break;

                    case 2:
                        DoctorDescription.text = "Hi, this is Dr. Joseph Richard and we are working together in this operation.";
                        break;

                    case 3:
                        DoctorDescription.text = "Thanks for joining me, I'm Dr. Sarah and your experience is required here";
                        break;

                    case 4:
                        DoctorDescription.text = "Hope you're fine young doctor, I'm Dr. Alexander and I seriously need your"
                                                + " assistance in this operation.";
                        break;
                }

                break;

            case (int)Language.French:
                OperationName.text = "Préparer les composants.";
                LoadingText.text = "Chargement...";
                switch (PlayerPrefs.GetInt("OperationType"))
                {
                    case 1:
                        DoctorDescription.text = "Bonjour, je suis la Dre Angelina et j'ai sérieusement besoin de votre aide"
                                                + " pour cette opération. Bonne chance mon pote !!";
                        break;

                    case 2:
                        DoctorDescription.text = "Bonjour, voici le Dr Joseph Richard et nous travaillons ensemble "
                                                + "dans cette opération.";
                        break;

                    case 3:
                        DoctorDescription.text = "Merci de me rejoindre, je suis le Dr Sarah et votre expérience est requise ici";
                        break;

                    case 4:
                        DoctorDescription.text = "J'espère que vous allez bien, jeune docteur, je suis le Dr Alexander et j'ai"
                                                + " sérieusement besoin de votre aide pour cette opération.";
                        break;
                }

                break;

            case (int)Language.German:
                OperationName.text = "Komponenten vorbereiten.";
                LoadingText.text = "Wird geladen...";
                switch (PlayerPrefs.GetInt("OperationType"))
                {
                    case 1:
                        DoctorDescription.text = "Hallo, ich bin Dr. Angelina und ich brauche dringend Ihre Unterstützung bei dieser Operation."
                                                + " Viel Glück Kumpel !!";
                        break;

                    case 2:
                        DoctorDescription.text = "Hallo, das ist Dr. Joseph Richard und wir arbeiten in dieser "
                                                + "Operation zusammen.";
                        break;

                    case 3:
                        DoctorDescription.text = "Danke, dass Sie sich mir angeschlossen haben, ich bin Doktor Sarah und Ihre "
                                                + "Erfahrung ist hier erforderlich";
                        break;

                    case 4:
                        DoctorDescription.text = "Ich hoffe, es geht Ihnen gut, junger Arzt. Ich bin Dr. Alexander und ich brauche"
                                                + " dringend Ihre Unterstützung bei dieser Operation.";
                        break;
                }

                break;

            case (int)Language.Portuguese:
                OperationName.text = "Preparando os Componentes";
                LoadingText.text = "Carregando...";
                switch (PlayerPrefs.GetInt("OperationType"))
                {
                    case 1:
                        DoctorDescription.text = "Oi, eu sou a Dra. Angelina e preciso seriamente de sua ajuda nesta operação. Melhor da"
                                                + " sorte mate !!";
                        break;

                    case 2:
                        DoctorDescription.text = "Olá, este é o Dr. Joseph Richard e estamos trabalhando juntos nessa operação.";
                        break;

                    case 3:
                        DoctorDescription.text = "Obrigado por se juntar a mim, eu sou o Dr. Sarah e sua experiência é necessária aqui";
                        break;

                    case 4:
                        DoctorDescription.text = "Espero que você esteja bem, jovem médico, eu sou o Dr. Alexander e preciso seriamente"
                                                + " de sua ajuda nesta operação.";
                        break;
                }

                break;

            case (int)Language.Russian:
                OperationName.text = "Получение готовых комплектующих.";
                LoadingText.text = "загрузка...";
                switch (PlayerPrefs.GetInt("OperationType"))
                {
                    case 1:
                        DoctorDescription.text = "Привет, я доктор Анджелина и мне очень нужна ваша помощь в этой операции. Желаем удачи, приятель!";
                        break;

                    case 2:
                        DoctorDescription.text = "Привет, это доктор Джозеф Ричард, и мы вместе работаем над этой операцией.";
                        break;

                    case 3:
                        DoctorDescription.text = "Спасибо, что присоединились ко мне, я доктор Сара, и здесь нужен ваш опыт";
                        break;

                    case 4:
                        DoctorDescription.text = "Надеюсь, у вас всё хорошо, доктор, я доктор Александр, и мне очень нужна ваша помощь в этой операции.";
                        break;
                }

                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Rotates by -5 degrees about the z axis each frame, so the speed depends on frame rate:
        // at 60 frames per second that is 300 degrees per second.
        Rotator.Rotate(0.0f, 0.0f, -5.0f);
    }
}
