/*
 * Keeps one music object alive across scenes, using the same duplicate-destroying Awake as the
 * other managers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour
{
    private static MusicManager instance;
    public AudioClip[] songs;
    public int currentSong;

    void Awake()
    {
        if (instance)
        {
            DestroyImmediate(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    // Use this for initialization
    void Start()
    {

        DontDestroyOnLoad(gameObject);
      
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void pauseMusic()
    {
        // Pausing and resuming toggle the whole AudioSource component on this object, so the
        // object must have one.
        gameObject.GetComponent<AudioSource>().enabled = false;
    }

    public void resumeMusic()
    {
        gameObject.GetComponent<AudioSource>().enabled = true;
    }
}
