/*
 * Seeds the first-launch PlayerPrefs values: 100 coins, Hint set to 0, and 0 or 1 for each
 * character and surgery key. It also keeps a single instance alive across scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class userData : MonoBehaviour {
    private static userData instance;
    void Awake()
    {
        // A copy that arrives with a later scene is destroyed at once, and the return stops it
        // from replacing the surviving instance.
        if (instance)
        {
            DestroyImmediate(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        instance = this;
    }
    // Use this for initialization
    void Start () {
        // The marker key is written together with the defaults, so later launches skip this block
        // and keep the player's own values. Changed defaults therefore only reach installs that
        // lack the marker.
        if(!PlayerPrefs.HasKey("settingsDone00161"))
        {
            PlayerPrefs.SetInt("settingsDone00161", 2000);
            PlayerPrefs.SetInt("coins", 100);
            PlayerPrefs.SetInt("Hint", 0);
            PlayerPrefs.SetInt("D_character1", 0);
            PlayerPrefs.SetInt("D_character2", 0);
            PlayerPrefs.SetInt("D_character3", 1);
            PlayerPrefs.SetInt("D_character4", 1);
            PlayerPrefs.SetInt("H_character1", 0);
            PlayerPrefs.SetInt("H_character2", 1);
            PlayerPrefs.SetInt("E_character1", 0);
            PlayerPrefs.SetInt("E_character2", 0);
            PlayerPrefs.SetInt("E_character3", 0);
            PlayerPrefs.SetInt("E_character4", 1);
            PlayerPrefs.SetInt("E_character5", 1);
            PlayerPrefs.SetInt("Heart_character1", 0);
            PlayerPrefs.SetInt("Heart_character2", 0);
            PlayerPrefs.SetInt("Heart_character3", 1);
            PlayerPrefs.SetInt("surgery1", 0);
            PlayerPrefs.SetInt("surgery2", 0);
            PlayerPrefs.SetInt("surgery3", 0);
            PlayerPrefs.SetInt("surgery4", 1);
            PlayerPrefs.SetInt("surgery5", 1);
            PlayerPrefs.Save();
        }

        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // Only the surviving instance clears the reference, so destroying a duplicate leaves it in
        // place.
        if (instance == this)
        {
            instance = null;
        }
    }
}
