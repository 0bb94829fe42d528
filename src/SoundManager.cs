/*
 * Plays every effect in the game through the single AudioSource on this persistent object, which
 * survives scene loads and destroys its duplicates in Awake. Each public method sets that source's
 * clip and starts it, so a new effect cuts off whatever was sounding before. Some methods first
 * check isPlaying and skip the call entirely while any clip is still playing. Array-backed effects
 * either pick a random entry or take an index from the caller. The selection screen's door and
 * arrow clicks call eye_buttonplay_fun, so this object must already exist when that screen is
 * used.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundManager : MonoBehaviour {
    /// <summary>
    /// Holds the first instance only; later copies never overwrite it because Awake returns right
    /// after destroying them.
    /// </summary>
    private static SoundManager instance;
 

    [SerializeField]
    private AudioClip eye_buttonplay;
    [SerializeField]
    private AudioClip eye_smallBTNS;
    /// <summary>
    /// Clip arrays read by the random pickers need at least one entry. Random.Range(0, Length)
    /// returns 0 even for an empty array, and indexing an empty array with 0 throws.
    /// </summary>
    [SerializeField]
    private AudioClip[] eye_winningSOUND;
    /// <summary>
    /// Indexed by the number passed to eye_KID_NAME_fun, which must be between 0 and Length - 1.
    /// </summary>
    [SerializeField]
    private AudioClip[] eye_KID_NAME;
    [SerializeField]
    private AudioClip eye_ouch;
    [SerializeField]
    private AudioClip[] eye_germs_KILL;
    [SerializeField]
    private AudioClip eye_Wrong;
    [SerializeField]
    private AudioClip eye_COllied;
    [SerializeField]
    private AudioClip eye_paper;
    [SerializeField]
    private AudioClip eye_magic_sprinkles2;
    [SerializeField]
    private AudioClip eye_Vacuum_Suction;
    [SerializeField]
    private AudioClip eye_incorrect;

    [SerializeField]
    private AudioClip hand_buttonplay;
    [SerializeField]
    private AudioClip hand_smallBTNS;
    [SerializeField]
    private AudioClip hand_Female_sound;
    [SerializeField]
    private AudioClip hand_ice_sound;
    [SerializeField]
    private AudioClip hand_Water_Drops;
    [SerializeField]
    private AudioClip hand_Tape_Bandage;
    [SerializeField]
    private AudioClip hand_Scrapper;
    [SerializeField]
    private AudioClip hand_plas;
    [SerializeField]
    private AudioClip hand_Xray_came;
    [SerializeField]
    private AudioClip hand_lazer;
    [SerializeField]
    private AudioClip hand_tube;
    [SerializeField]
    private AudioClip hand_NailCutter;
    [SerializeField]
    private AudioClip hand_male_sound;
    [SerializeField]
    private AudioClip hand_bonecame;

    [SerializeField]
    private AudioClip dentist_buttonplay;
    [SerializeField]
    private AudioClip dentist_smallBTNS;
    /// <summary>
    /// dentist_Female_sound and dentist_MAN_sound are picked at random. dentist_CHAR_NAME,
    /// dentist_Giggles and dentist_awwh are indexed by callers, so their order in the Inspector
    /// decides which clip each number plays.
    /// </summary>
    [SerializeField]
    private AudioClip[] dentist_Female_sound;
    [SerializeField]
    private AudioClip[] dentist_MAN_sound;
    [SerializeField]
    private AudioClip[] dentist_CHAR_NAME;
    [SerializeField]
    private AudioClip dentist_chosse_your_patient;
    [SerializeField]  
    private AudioClip dentist_crazy_kids_dentist;
    [SerializeField]
    private AudioClip dentist_PEN;
    [SerializeField]
    private AudioClip[] dentist_Giggles;
    [SerializeField]
    private AudioClip[] dentist_awwh;
    [SerializeField]
    private AudioClip dentist_Water_Splash;
    [SerializeField]
    private AudioClip dentist_Water_Filling;

    [SerializeField]
    private AudioClip heart_buttonplay;
    [SerializeField]
    private AudioClip heart_smallBTNS;
    /// <summary>
    /// heart_winningSOUND and heart_bone_crack are the heart arrays picked at random, so each needs
    /// at least one clip.
    /// </summary>
    [SerializeField]
    private AudioClip[] heart_winningSOUND;
    [SerializeField]
    private AudioClip heart_blood_pressure;
    [SerializeField]
    private AudioClip[] heart_bone_crack;
    [SerializeField]
    private AudioClip heart_COllied;
    [SerializeField]
    private AudioClip heart_doctor;
    [SerializeField]
    private AudioClip heart_Injection;
    [SerializeField]
    private AudioClip heart_Laser;
    [SerializeField]
    private AudioClip heart_Oxygen;
    [SerializeField]
    private AudioClip heart_scissor;
    [SerializeField]
    private AudioClip heart_shockeletric;
    [SerializeField]
    private AudioClip heart_spray_my;
    [SerializeField]
    private AudioClip heart_SUCKING;
    [SerializeField]
    private AudioClip heart_Surgical_blade;
    [SerializeField]
    private AudioClip heart_tissue_box;
    [SerializeField]
    private AudioClip heart_water_drop;
    [SerializeField]
    private AudioClip heart_heart_PICker;

    [SerializeField]
    private AudioClip taDa;
    [SerializeField]
    private AudioClip Coin;  

    void Awake()
    {
        // A copy that arrives with a new scene is destroyed at once, leaving the first instance
        // and its AudioSource in charge.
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
        // Only the live instance resets the reference, so a destroyed duplicate cannot clear it.
        if (instance == this)
        {
            instance = null;
        }
    }      

    //eye

    public void eye_buttonplay_fun() {
        // Every method looks up the AudioSource again through GetComponent and assigns the clip
        // before calling Play. Play therefore starts the clip from the beginning and ends any
        // other effect on the shared source.
        GetComponent<AudioSource>().clip = eye_buttonplay;
        GetComponent<AudioSource>().Play();
    }
    public void eye_smallBTNS_fun()
    {
        GetComponent<AudioSource>().clip = eye_smallBTNS;
        GetComponent<AudioSource>().Play();
    }
    public void eye_Vacuum_Suction_fun()
    {       
        // This skips while any clip is playing, not just this one. Repeated calls let the current
        // sound finish instead of restarting it, but the effect is dropped entirely if another
        // sound is still running.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = eye_Vacuum_Suction;
            GetComponent<AudioSource>().Play();
        }
    }
    public void eye_germs_KILL_FUN()
    {
        // Random.Range with integers excludes the upper bound, so a three-clip array gives index
        // 0, 1 or 2.
        GetComponent<AudioSource>().clip = eye_germs_KILL[Random.Range(0, eye_germs_KILL.Length)];
        GetComponent<AudioSource>().Play();
    }
    public void eye_ouch_fun()
    {
        GetComponent<AudioSource>().clip = eye_ouch;
        GetComponent<AudioSource>().Play();
    }
    public void eye_winningSOUND_fun()
    {
        GetComponent<AudioSource>().clip = eye_winningSOUND[Random.Range(0, eye_winningSOUND.Length)];
        GetComponent<AudioSource>().Play();
    }
    public void eye_Wrong_fun()
    {
        GetComponent<AudioSource>().clip = eye_Wrong;
        GetComponent<AudioSource>().Play();
    }
    public void eye_COllied_fun()
    {
        GetComponent<AudioSource>().clip = eye_COllied;
        GetComponent<AudioSource>().Play();
    }
    public void eye_KID_NAME_fun(int kid)
    {
        // kid is used directly as the index, so a value outside the array throws
        // IndexOutOfRangeException.
        GetComponent<AudioSource>().clip = eye_KID_NAME[kid];
        GetComponent<AudioSource>().Play();
    }
    public void eye_paper_fun()
    {
        GetComponent<AudioSource>().clip = eye_paper;
        GetComponent<AudioSource>().Play();
    }
    public void eye_incorrect_fun()
    {
        GetComponent<AudioSource>().clip = eye_incorrect;
        GetComponent<AudioSource>().Play();
    }
    public void eye_magic_sprinkles2_fun()
    {
        GetComponent<AudioSource>().clip = eye_magic_sprinkles2;
        GetComponent<AudioSource>().Play();
    }

    //hand

    public void hand_buttonplay_fun()
    {
        GetComponent<AudioSource>().clip = hand_buttonplay;
        GetComponent<AudioSource>().Play();
    }
    public void hand_smallBTNS_fun()
    {
        GetComponent<AudioSource>().clip = hand_smallBTNS;
        GetComponent<AudioSource>().Play();
    }
    public void hand_Female_sound_fun()
    {       
        // Uses the same isPlaying guard as the vacuum sound, so this voice never interrupts
        // another clip.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = hand_Female_sound;
            GetComponent<AudioSource>().Play();
        }
    }
    public void hand_ice_sound_FUN()
    {
        GetComponent<AudioSource>().clip = hand_ice_sound;
        GetComponent<AudioSource>().Play();
    }
    public void hand_Water_Drops_fun()
    {
        GetComponent<AudioSource>().clip = hand_Water_Drops;
        GetComponent<AudioSource>().Play();
    }
    public void hand_Tape_Bandage_fun()
    {
        GetComponent<AudioSource>().clip = hand_Tape_Bandage;
        GetComponent<AudioSource>().Play();
    }
    public void hand_Scrapper_fun()
    {       
        // Guarded, so it starts only when the shared source is silent.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = hand_Scrapper;
            GetComponent<AudioSource>().Play();
        }
    }
    public void hand_plas_fun()
    {
        GetComponent<AudioSource>().clip = hand_plas;
        GetComponent<AudioSource>().Play();
    }
    public void hand_Xray_came_fun()
    {
        GetComponent<AudioSource>().clip = hand_Xray_came;
        GetComponent<AudioSource>().Play();
    }
    public void hand_tube_fun()
    {
        GetComponent<AudioSource>().clip = hand_tube;
        GetComponent<AudioSource>().Play();
    }
    public void hand_lazer_fun()
    {
        GetComponent<AudioSource>().clip = hand_lazer;
        GetComponent<AudioSource>().Play();
    }
    public void hand_NailCutter_fun()
    {
        GetComponent<AudioSource>().clip = hand_NailCutter;
        GetComponent<AudioSource>().Play();
    }
    public void hand_male_sound_fun()
    {       
        // Guarded, so it starts only when the shared source is silent.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = hand_male_sound;
            GetComponent<AudioSource>().Play();
        }
    }
    public void hand_bonecame_fun()
    {
        GetComponent<AudioSource>().clip = hand_bonecame;
        GetComponent<AudioSource>().Play();
    }



    //dentist

    public void dentist_buttonplay_fun()
    {
        GetComponent<AudioSource>().clip = dentist_buttonplay;
        GetComponent<AudioSource>().Play();
    }
    public void dentist_smallBTNS_fun()
    {
        GetComponent<AudioSource>().clip = dentist_smallBTNS;
        GetComponent<AudioSource>().Play();
    }
    public void dentist_Female_sound_fun()
    {
        // Picks one of the female voice clips at random; with four clips, Random.Range(0, 4)
        // returns 0 to 3.
        GetComponent<AudioSource>().clip = dentist_Female_sound[Random.Range(0, dentist_Female_sound.Length)];
        GetComponent<AudioSource>().Play();
    }
    public void dentist_MAN_sound_FUN()
    {
        GetComponent<AudioSource>().clip = dentist_MAN_sound[Random.Range(0, dentist_MAN_sound.Length)];
        // Picks a random male clip, under the same bounds rule as the female voices.
        GetComponent<AudioSource>().Play();
    }
    public void dentist_CHAR_NAME_fun(int character)
    {
        // As in eye_KID_NAME_fun, the caller's index character selects the clip directly and must
        // be valid for the array.
        GetComponent<AudioSource>().clip = dentist_CHAR_NAME[character];
        GetComponent<AudioSource>().Play();
    }
    public void dentist_chosse_your_patien_fun()
    {
        GetComponent<AudioSource>().clip = dentist_chosse_your_patient;
        GetComponent<AudioSource>().Play();
    }
    public void dentist_crazy_kids_dentist_fun()
    {
        GetComponent<AudioSource>().clip = dentist_crazy_kids_dentist;
        GetComponent<AudioSource>().Play();
    }
    public void dentist_PEN_fun()
    {
        GetComponent<AudioSource>().clip = dentist_PEN;
        GetComponent<AudioSource>().Play();
    }
    public void dentist_Giggles_fun(int giggle)
    {
        // giggle selects a clip directly, so it must be below dentist_Giggles.Length.
        GetComponent<AudioSource>().clip = dentist_Giggles[giggle];
        GetComponent<AudioSource>().Play();
    }
    public void dentist_awwh_fun(int awwh)
    {       
        // Combines the isPlaying guard with a caller index. When the source is busy, the call
        // returns before the index is read, so an out-of-range awwh only throws once the source is
        // silent.
        if(!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = dentist_awwh[awwh];
            GetComponent<AudioSource>().Play();
        }
    }
    public void dentist_Water_Splash_fun()
    {       
        // Guarded, so a splash starts only when nothing else is sounding.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = dentist_Water_Splash;
            GetComponent<AudioSource>().Play();
        }
    }
    public void dentist_Water_Filling_fun()
    {
        GetComponent<AudioSource>().clip = dentist_Water_Filling;
        GetComponent<AudioSource>().Play();
    }


    //heart


    public void heart_buttonplay_fun()
    {
        GetComponent<AudioSource>().clip = heart_buttonplay;
        GetComponent<AudioSource>().Play();
    }
    public void heart_heart_PICker_fun()
    {
        GetComponent<AudioSource>().clip = heart_heart_PICker;
        GetComponent<AudioSource>().Play();
    }
    public void heart_smallBTNS_fun()
    {
        GetComponent<AudioSource>().clip = heart_smallBTNS;
        GetComponent<AudioSource>().Play();
    }
    public void heart_winningSOUND_fun()
    {       
        if (!GetComponent<AudioSource>().isPlaying)
        {
            // Both guarded and random: a new winning clip is chosen only when nothing is playing,
            // so repeated calls during one clip change nothing.
            GetComponent<AudioSource>().clip = heart_winningSOUND[Random.Range(0, heart_winningSOUND.Length)];
            GetComponent<AudioSource>().Play();
        }
    }
    public void heart_blood_pressure_FUN()
    {
        GetComponent<AudioSource>().clip = heart_blood_pressure;
        GetComponent<AudioSource>().Play();
    }
    public void heart_COllied_fun()
    {
        GetComponent<AudioSource>().clip = heart_COllied;
        GetComponent<AudioSource>().Play();
    }
    public void heart_bone_crack_fun()
    {       
        if (!GetComponent<AudioSource>().isPlaying)
        {
            // Picks a random crack only when the source is idle.
            GetComponent<AudioSource>().clip = heart_bone_crack[Random.Range(0, heart_bone_crack.Length)];
            GetComponent<AudioSource>().Play();
        }
    }   
    public void heart_heart_doctor_fun()
    {
        GetComponent<AudioSource>().clip = heart_doctor;
        GetComponent<AudioSource>().Play();
    }
    public void heart_heart_water_drop_fun()
    {
        GetComponent<AudioSource>().clip = heart_water_drop;
        GetComponent<AudioSource>().Play();
    }
    public void heart_Injection_fun()
    {
        GetComponent<AudioSource>().clip = heart_Injection;
        GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// True starts the laser looping, and false stops the source and clears loop. Because loop
    /// belongs to the shared AudioSource, it stays set until a call with false, so any clip another
    /// method plays in between also repeats. False also swaps in the laser clip before Stop,
    /// silencing whatever was playing.
    /// </summary>
    public void heart_Laser_fun(bool on)
    {
        GetComponent<AudioSource>().clip = heart_Laser;
        if (on)
        {
            GetComponent<AudioSource>().loop = true;
            GetComponent<AudioSource>().Play();
        }
        else
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Stop();
        }
    }
    public void heart_Oxygen_fun()
    {
        GetComponent<AudioSource>().clip = heart_Oxygen;
        GetComponent<AudioSource>().Play();
    }
    public void heart_scissor_fun()
    {        
        // Guarded, so repeated calls do not restart the clip while any sound plays.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = heart_scissor;
            GetComponent<AudioSource>().Play();
        }
    }
    public void heart_shockeletric_fun()
    {
        GetComponent<AudioSource>().clip = heart_shockeletric;
        GetComponent<AudioSource>().Play();
    }
    public void heart_Surgical_blade_fun()
    {
        GetComponent<AudioSource>().clip = heart_Surgical_blade;
        GetComponent<AudioSource>().Play();
    }
    public void heart_tissue_box_fun()
    {
        GetComponent<AudioSource>().clip = heart_tissue_box;
        GetComponent<AudioSource>().Play();
    }
    public void heart_spray_my_fun()
    {
        // Guarded, so repeated calls do not restart the clip while any sound plays.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = heart_spray_my;
            GetComponent<AudioSource>().Play();
        }
    }
    public void heart_SUCKING_fun()
    {
        GetComponent<AudioSource>().clip = heart_SUCKING;
        GetComponent<AudioSource>().Play();
    }





    public void SurgeryCompletedSound()
    {
        // This cue is not tied to any one operation's clip set, and like the others it cuts off
        // the current effect.
        GetComponent<AudioSource>().clip = taDa;
        GetComponent<AudioSource>().Play();
    }
    public void CoinEarnedSound()
    {
        // Coin plays on the same source, so a coin cue right after taDa replaces it.
        GetComponent<AudioSource>().clip = Coin;
        GetComponent<AudioSource>().Play();
    }

}
