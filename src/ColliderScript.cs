/*
 * Handles drag-and-drop contact between UI objects in three mini-game modes, chosen by the
 * PlayerPrefs string "SELECTION": "dentist", "eye" or "hand". OnTriggerEnter2D compares this
 * object's tag with the other collider's tag. A match starts animations, sounds and particles,
 * calls managers looked up by object name, or sets a flag. Update reads those flags every frame to
 * shrink or fade the object, and OnTriggerExit2D clears them; once the alpha has gone below zero,
 * the exit handler destroys the object and advances the scene. The W8 overloads, DelayedToothStep
 * and PlayParticlesLater run the delayed parts of each step. Most state is per instance, but
 * Injury_fun is called on the instance found under the name "Tape Bandage", so its counters are
 * shared by every stitch pin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component type serves every draggable and target in all three modes. Which branch runs
/// depends only on the tag pair and the mode string, so changing a tag in the scene changes which
/// behaviour fires.
/// </summary>
public class ColliderScript : MonoBehaviour
{

    /// <summary>
    /// Set while a pimple contact is held; it makes Update shrink this object by shrinkStep each
    /// frame.
    /// </summary>
    private bool PimpleCHK;
    /// <summary>
    /// The per-frame scale decrement, not scaled by deltaTime. A scale of 1 drops below zero after
    /// about 101 frames, so the shrink speed depends on the frame rate.
    /// </summary>
    float shrinkStep = 0.01f;
    /// <summary>
    /// Set while the toothbrush touches a "Yellowish" object; Update lowers its alpha by 0.02 each
    /// frame.
    /// </summary>
    private bool YellowishChk;
    /// <summary>
    /// Holds the last faded colour, so the exit handler can check whether the yellow layer has
    /// reached zero alpha.
    /// </summary>
    private Color temp1;
    /// <summary>
    /// Raised when the water step starts and cleared by the parameterless W8 after 5.2 seconds.
    /// </summary>
    public bool WaterCHK;
    /// <summary>
    /// Its animation plays in W8(0), after the first correct lens.
    /// </summary>
    public GameObject GlassMachine;
    /// <summary>
    /// Shown while the eye tape bandage is applied and hidden again in W8(2) after 3 seconds.
    /// </summary>
    public GameObject TImeClock;


    /// <summary>
    /// First stage of the two-step lens check; it starts true. After the first correct lens it
    /// becomes false and NXTlens2 becomes true, and after the second correct lens both are false.
    /// </summary>
    private bool NXTlens = true;



    /// <summary>
    /// True once PreGameOBJ holds a lens that must be handed back when another lens is dropped on
    /// this slot.
    /// </summary>
    private bool checklenc;
    private bool tissueCHK;
    private bool EyebrowSoilingCHK;
    private bool SoilingCHK;
    private bool DERTCHK;
    /// <summary>
    /// The lens object most recently dropped on this slot. It is restored to a draggable state when
    /// the next lens arrives, and in W8(0) and W8(1).
    /// </summary>
    private GameObject PreGameOBJ;

    /// <summary>
    /// The sprite this slot is reset to after a correct lens has been shown.
    /// </summary>
    public Sprite lens01;
    /// <summary>
    /// Tag of the lens that counts as correct, fetched from the eye manager. W8(0) sets it to null
    /// while it waits, so no lens can match during that time.
    /// </summary>
    string wantedLens;
    private bool NXTlens2;
    /// <summary>
    /// Caches the eye manager only in eye mode. Every eye branch dereferences ScriptMAINgame, so
    /// those branches depend on Start having run with "SELECTION" set to "eye".
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.GetString("SELECTION") == "eye")
        {
            ScriptMAINgame = GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>();
            if (tag == "01")
            {
                // Only the lens slot tagged "01" needs a wanted lens at start-up.
                wantedLens = ScriptMAINgame.getLENsfun();
            }

        }

    }

    /// <summary>
    /// Shared scratch colour. Update writes the faded colour into it, the spray branch lowers it,
    /// and OnTriggerExit2D reads temp.a &lt; 0 to decide whether the object is finished.
    /// </summary>
    private Color temp;

    /// <summary>
    /// Holds the first four children of a tissue object. They are filled before tissueCHK is set,
    /// so Update never reads empty slots.
    /// </summary>
    GameObject[] newGameobj = new GameObject[4];
    MainGameScript ScriptMAINgame;

    /// <summary>
    /// Set by W8(GameObject, GameObject) after the tweezer pull; Update then makes the object fall
    /// and spin.
    /// </summary>
    private bool PhaansCHK;
    /// <summary>
    /// Hand mode: becomes true once the ice pack has faded the soiling below zero alpha. On exit it
    /// makes the object retag itself as "Steel Cover".
    /// </summary>
    private bool SoilingChk;
    private bool NXTchk = true;
    /// <summary>
    /// Runs the continuous effects started by trigger contacts. None of the steps use deltaTime, so
    /// every fade and shrink runs at a fixed amount per frame.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetString("SELECTION") == "dentist")
        {
            if (PimpleCHK == true)
            {


                // Z scale is forced to 0; only x and y shrink. The object is destroyed once x goes
                // negative.
                transform.localScale = new Vector3(transform.localScale.x - shrinkStep, transform.localScale.y - shrinkStep, 0);
                if (transform.localScale.x < 0)
                {

                    Destroy(gameObject);

                }
            }
            if (YellowishChk == true)
            {
                // The colour is read back from the Image every frame, so the fade continues from
                // whatever alpha the image currently has.
                temp1 = GetComponent<Image>().color;
                temp1.a -= 0.02f;
                GetComponent<Image>().color = temp1;
            }
        }

        if (PlayerPrefs.GetString("SELECTION") == "eye")
        {
            if (tissueCHK == true)
            {
                // Fades all four tissue children together. When the loop ends, temp holds the last
                // child's colour, and the exit check relies on that.
                for (int i = 0; i < newGameobj.Length; i++)
                {
                    temp = newGameobj[i].GetComponent<Image>().color;
                    temp.a -= 0.01f;
                    newGameobj[i].GetComponent<Image>().color = temp;
                }
            }

            // Any of the three soiling flags fades this object's own image by 0.01 per frame. From
            // alpha 1 that takes about 101 frames to go below zero.
            if (EyebrowSoilingCHK == true || SoilingCHK == true || DERTCHK == true)
            {
                temp = GetComponent<Image>().color;
                temp.a -= 0.01f;
                GetComponent<Image>().color = temp;
            }




        }
        // After the tweezer pull, the "Phaans" object gets gravity and rotates 2 degrees per
        // frame. Destroy with a 2-second delay is requested again every frame while the flag
        // holds.
        if (PlayerPrefs.GetString("SELECTION") == "hand" && tag == "Phaans")
        {
            if (PhaansCHK == true)
            {
                GetComponent<Rigidbody2D>().gravityScale = .5f;
                transform.Rotate(new Vector3(0, 0, -2f));
                Destroy(gameObject, 2f);

            }
        }

    }
    /// <summary>
    /// Shows the "Laim face" image and four of its grandchildren for one second, then hides them.
    /// Each phase is wrapped in try/catch, so a missing object or child only skips the rest of that
    /// phase, and the coroutine still reaches its wait and hide steps.
    /// </summary>
    private IEnumerator Laimface()
    {
        try
        {
            GameObject.Find("Laim face").GetComponent<Image>().enabled = true;

            GameObject.Find("Laim face").transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("Laim face").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().enabled = true;
            GameObject.Find("Laim face").transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("Laim face").transform.GetChild(1).transform.GetChild(1).GetComponent<Image>().enabled = true;
        }

        catch (System.Exception e)
        {


        }

        yield return new WaitForSeconds(1);
        try
        {
            GameObject.Find("Laim face").GetComponent<Image>().enabled = false;

            GameObject.Find("Laim face").transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().enabled = false;
            GameObject.Find("Laim face").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().enabled = false;
            GameObject.Find("Laim face").transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().enabled = false;
            GameObject.Find("Laim face").transform.GetChild(1).transform.GetChild(1).GetComponent<Image>().enabled = false;
        }

        catch (System.Exception e)
        {


        }

    }

    /// <summary>
    /// Parent used by Injury_fun. Child n-1 shows injury n, and child n+3 is retagged as a "Tape
    /// Bandage" target when that injury is done.
    /// </summary>
    public GameObject Tape_BandageMain;
    /// <summary>
    /// Dispatches on the mode string first, then on tag pairs. The checks are separate ifs, not
    /// else-ifs, so every matching block runs for a single contact. Dentist steps report a distinct
    /// number from 1 to 12 to REPLAYGAMEfun.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (PlayerPrefs.GetString("SELECTION") == "dentist")
        {
            #region Dentist

            if (col.tag == "Spot")
            {
                if (tag == "Spot")
                {
                    // onPROCESS is raised on the dentist manager before the panel opens. In the
                    // oxygen step, W8 clears it again.
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().onPROCESS = true;

                    // "renrevik" picks the animation variant: 0 uses the default clip, and any
                    // other value uses DrillHole2Animation.
                    if (PlayerPrefs.GetInt("renrevik") == 0)
                    {

                        GetComponent<Animation>().Play();

                    }
                    else
                    {

                        GetComponent<Animation>().Play("DrillHole2Animation");

                    }

                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().OpentoothFillUPPanel();
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(1);

                    // Removing the collider makes this spot fire only once.
                    Destroy(GetComponent<CircleCollider2D>());

                }

            }
            if (tag == "Smell")
            {
                if (col.tag == "Smell")
                {
                    // Moves the particle effect from the dragged object to this one.
                    col.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
                    transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    GetComponent<AudioSource>().Play();

                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(2);


                    try
                    {
                        GameObject.Find("Particle Systemshine").GetComponent<Animation>().Play();
                    }
                    catch (System.Exception e)
                    {


                    }
                }
            }
            if (tag == "Tweezer")
            {
                if (col.tag == "Tweezer")
                {
                    // The tweezer contact hides this image and shows its two children.
                    // OnTriggerExit2D reverses this and drops the tweezer.
                    StartCoroutine(Laimface());

                    GetComponent<Image>().enabled = false;
                    transform.GetChild(0).GetComponent<Image>().enabled = true;
                    transform.GetChild(1).GetComponent<Image>().enabled = true;

                    col.GetComponent<Image>().enabled = false;

                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(3);

                    GetComponent<AudioSource>().Play();

                }
            }
            if (tag == "circle")
            {
                if (col.tag == "circle")
                {
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().onPROCESS = true;
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().OpenXRayPanel();
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(4);

                    // The circle opens the X-ray panel and then removes itself.
                    Destroy(gameObject);
                }

            }
            if (col.tag == "germs")
            {
                if (tag == "germs")
                {
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().onPROCESS = true;

                    // The germ object is destroyed one second later, while the germs panel opens
                    // at once.
                    Destroy(col.gameObject, 1f);

                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().OpenGermsPanel();
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(5);

                }
            }
            if (col.tag == "toothBrush")
            {
                if (tag == "Yellowish")
                {

                    transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    // Starts the per-frame fade in Update. The exit handler stops it when the
                    // brush leaves.
                    YellowishChk = true;
                    col.GetComponent<AudioSource>().Play();

                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(6);

                }
            }
            if (col.tag == "Pimple")
            {
                if (tag == "Pimple")
                {
                    StartCoroutine(Laimface());
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(7);

                    PimpleCHK = true;

                    // Pain sound variant 0 is used when "renrevik" is 0 or 2; any other value uses
                    // variant 1. The same rule is repeated for the pliers and the drill.
                    if (PlayerPrefs.GetInt("renrevik") == 0 || PlayerPrefs.GetInt("renrevik") == 2)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_awwh_fun(0);//4
                    }
                    else
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_awwh_fun(1);//4
                    }
                }
            }
            if (col.tag == "Dirt")
            {
                if (tag == "Dirt")
                {

                    StartCoroutine(Laimface());

                    // The dirt falls under gravity 0.7 and is removed after 2 seconds.
                    col.GetComponent<Rigidbody2D>().gravityScale = .7f;
                    Destroy(col.gameObject, 2);
                    GetComponent<AudioSource>().Play();

                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(8);

                }
            }

            //PAzzle game 
            if (tag == "Puzzle Piece1" || tag == "Puzzle Piece2" || tag == "Puzzle Piece3" || tag == "Puzzle Piece4" || tag == "Puzzle Piece5" || tag == "Puzzle Piece6" || tag == "Puzzle Piece7" || tag == "Puzzle Piece8")
            {
                // A piece is placed only when its tag equals this slot's tag. The slot's image is
                // revealed and the dragged piece is destroyed; the X-ray panel is closed on each
                // matched piece.
                if (tag == col.tag)
                {
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().colseXRayPanel();
                    GetComponent<Image>().enabled = true;
                    Destroy(col.gameObject);

                    GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_PEN_fun();

                }
            }
            if (tag == "TeethCurve1" || tag == "TeethCurve2")
            {
                // This block is entered for both "TeethCurve1" and "TeethCurve2" targets, but only
                // a collider tagged "TeethCurve1" triggers it. Removing the BoxCollider2D stops
                // repeats.
                if (col.tag == "TeethCurve1")
                {
                    StartCoroutine(Laimface());

                    GetComponent<Animation>().Play();
                    col.GetComponent<Animation>().Play();
                    Destroy(GetComponent<BoxCollider2D>());
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(9);

                }
            }
            if (tag == "oxygen")
            {
                if (col.tag == "oxygen")
                {
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().onPROCESS = true;

                    // The oxygen clip variant follows "renrevik" 0 versus any other value. W8(col,
                    // 1) later plays the matching back clip.
                    if (PlayerPrefs.GetInt("renrevik") == 0)
                    {

                        col.GetComponent<Animation>().Play("OxygenAnimation");

                    }
                    else
                    {

                        col.GetComponent<Animation>().Play("Oxygen2Animation");

                    }


                    StartCoroutine(W8(col.gameObject, 1));
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(10);

                }
            }
            if (col.tag == "plaier")
            {

                if (tag == "Black Teeth")
                {
                    StartCoroutine(Laimface());
                    transform.GetChild(0).GetComponent<Image>().enabled = true;
                    col.transform.GetChild(0).GetComponent<Image>().enabled = false;

                    // The pliers are sent back to their start position, while W8(col, 2) makes
                    // this tooth fall after 2.2 seconds.
                    col.GetComponent<DragingScript>().BAckToPos();
                    GetComponent<Animation>().Play();

                    StartCoroutine(W8(col.gameObject, 2));

                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(11);
                    Handheld.Vibrate();

                    if (PlayerPrefs.GetInt("renrevik") == 0 || PlayerPrefs.GetInt("renrevik") == 2)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_awwh_fun(0);//4
                    }
                    else
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_awwh_fun(1);//4
                    }
                }

            }

            if (tag == "Water")
            {
                if (col.tag == "Water")
                {

                    WaterCHK = true;
                    // Stops the idle water animation. The parameterless W8 restarts it after 5.2
                    // seconds and calls pipeFUN.
                    GameObject.Find("water").GetComponent<Animation>().Stop();

                    if (PlayerPrefs.GetInt("renrevik") == 0)
                    {

                        GameObject.Find("Canvas").GetComponent<Animation>().Play("MouthCleaningAnimation");


                    }
                    else
                    {

                        GameObject.Find("Canvas").GetComponent<Animation>().Play("MouthCleaning2Animation");


                    }
                    StartCoroutine(W8());


                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().REPLAYGAMEfun(12);

                }
            }
            if (col.tag == "plaier")
            {
                // The pliers on tooth 08 or 07 schedule the canvas clip 4.5 seconds later. The
                // collider is removed at once, so a second touch cannot schedule it again.
                switch (tag)
                {
                    case "Teeth08":
                        StartCoroutine(DelayedToothStep(1));
                        Destroy(GetComponent<BoxCollider2D>());

                        break;
                    case "Teeth07":
                        StartCoroutine(DelayedToothStep(2));
                        Destroy(GetComponent<BoxCollider2D>());

                        break;

                }
            }
            if (col.tag == "toothFillUP")
            {
                if (tag == "toolDrill")
                {

                    // Touching the fill-up area with the drill plays the tool-back clip and a pain
                    // sound. Vibration happens only in the non-0/2 "renrevik" branch.
                    GameObject.Find("toothFillUP(1)").GetComponent<Animation>().Play("FillUPpanelToolBackAnimation");

                    if (PlayerPrefs.GetInt("renrevik") == 0 || PlayerPrefs.GetInt("renrevik") == 2)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_awwh_fun(0);//4
                    }
                    else
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_awwh_fun(1);//4
                        Handheld.Vibrate();
                    }

                }

            }
            if (col.tag == "GermP")
            {
                if (tag == "toolDrill")
                {
                    // Reaching the germ part completes the filling. DelayedToothStep(3) plays the
                    // water-filling sound 1.2 seconds later.
                    GameObject.Find("toothFillUP(1)").GetComponent<Animation>().Play("FillUPpanelFULLAnimation");
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().colsetoothFillUP();

                    GetComponent<AudioSource>().Play();
                    StartCoroutine(DelayedToothStep(3));
                }
            }

        }
        #endregion

        #region Eye

        if (PlayerPrefs.GetString("SELECTION") == "eye")
        {


            // Slot tagged "01" receives lenses. The six accepted tags are the lens strengths.
            if (tag == "01")
            {
                if (col.tag == "0.25" || col.tag == "0.50" || col.tag == "0.75" || col.tag == "1.75" || col.tag == "1.50" || col.tag == "1.00")
                {
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_paper_fun();

                    // The lens placed earlier is handed back: its image is shown again, its drag
                    // state is reset, and dragging is re-enabled.
                    if (checklenc == true)
                    {

                        PreGameOBJ.GetComponent<Image>().enabled = true;
                        PreGameOBJ.GetComponent<DragingScript>().GetMouseButtonUp();
                        PreGameOBJ.GetComponent<DragingScript>().enabled = true;
                    }

                    // The new lens is hidden, made undraggable and moved to the eye position; the
                    // slot shows its sprite instead. Its collider is re-enabled in W8(0) or W8(1).
                    col.GetComponent<Image>().enabled = false;
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    col.GetComponent<DragingScript>().enabled = false;
                    col.GetComponent<DragingScript>().EYEPOS();

                    GetComponent<Image>().sprite = col.GetComponent<Image>().sprite;

                    checklenc = true;
                    PreGameOBJ = col.gameObject;


                    // Two-stage check. The first correct lens, while NXTlens is true, takes the
                    // first branch and W8(0) fetches a new wanted lens. The next correct lens
                    // takes the second branch. A wrong lens while either stage is pending plays
                    // the wrong animation. After both stages, no branch fires.
                    if (col.tag == wantedLens && NXTlens == true)
                    {
                        NXTlens = false;
                        NXTlens2 = true;
                        ScriptMAINgame.BoardFUN(true);
                        GameObject.Find("Facelens").GetComponent<Animation>().Play("FrameRightAnimation");
                        StartCoroutine(W8(0));
                    }
                    else
                    if (col.tag == wantedLens && NXTlens2 == true)
                    {

                        NXTlens2 = false;

                        ScriptMAINgame.BoardFUN(true);
                        GameObject.Find("Facelens").GetComponent<Animation>().Play("FrameRightAnimation");

                        ScriptMAINgame.eyePARTICALS[2].Play();
                        StartCoroutine(ScriptMAINgame.ToolEXP(1));
                        // Sets the manager's "renrevik" field to 4 after the second correct lens.
                        ScriptMAINgame.renrevik = 4;
                        StartCoroutine(ScriptMAINgame.Board_test(false));
                        ScriptMAINgame.ArrowBTN.SetActive(true);

                        GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_winningSOUND_fun();
                        StartCoroutine(W8(1));
                    }
                    else if (NXTlens == true || NXTlens2 == true)
                    {
                        GameObject.Find("Facelens").GetComponent<Animation>().Play("FrameWrongAnimation");
                        ScriptMAINgame.BoardFUN(false);

                    }
                    GetComponent<Animation>().Play();


                }
            }

            if (col.tag == "rider")
            {
                switch (tag)
                {
                    case "Germ01":

                        // The "rider" tool opens the germs panel with index 1 for Germ01 and 0 for
                        // Germ02, then removes the germ.
                        ScriptMAINgame.GERMSMainPANEL_OPEN(1);
                        Destroy(gameObject);
                        break;
                    case "Germ02":
                        ScriptMAINgame.GERMSMainPANEL_OPEN(0);
                        Destroy(gameObject);
                        break;

                }
            }

            if (col.tag == "tissue paper" && tag == "tissue paper")
            {


                GetComponent<Animation>().Stop();
                // A tissue object must have at least four children; GetChild throws otherwise.
                for (int i = 0; i < newGameobj.Length; i++)
                {
                    newGameobj[i] = transform.GetChild(i).gameObject;
                }

                tissueCHK = true;
            }

            if (tag == "TapeBandage")
            {
                if (col.tag == "TapeBandage")
                {

                    col.GetComponent<AudioSource>().Play();
                    col.GetComponent<Animation>().Play();
                    GetComponent<Animation>().Play();
                    // Dragging is disabled while the bandage is shown. W8(2) restores it 3 seconds
                    // later.
                    ScriptMAINgame.checkDRAG = false;
                    TImeClock.SetActive(true);
                    StartCoroutine(W8(2));
                }
            }


            if (tag == "Eyebrow Soiling")
            {
                if (col.tag == "Eyebrow Soiling")
                {
                    col.GetComponent<AudioSource>().Play();
                    // Only starts the fade. The exit handler destroys the object and advances the
                    // scene once alpha is below zero.
                    EyebrowSoilingCHK = true;

                }
            }


            if (tag == "Soiling")
            {
                if (col.tag == "Soiling")
                {
                    SoilingCHK = true;
                    col.transform.GetChild(0).transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                }
            }
            if (tag == "DERT")
            {
                if (col.tag == "DERT")
                {
                    col.GetComponent<AudioSource>().Play();
                    DERTCHK = true;
                }
            }

            if (tag == "red1" || tag == "red2")
            {
                if (col.tag == "Dropper")
                {
                    // Removing the collider makes the dropper act once per eye. The eye tag is
                    // saved under "red".
                    Destroy(GetComponent<CircleCollider2D>());
                    ScriptMAINgame.checkDRAG = false;
                    switch (tag)
                    {
                        case "red1":

                            col.GetComponent<Animation>().Play("DropperleftAnimation");


                            break;
                        case "red2":

                            col.GetComponent<Animation>().Play("DropperRightAnimation");

                            break;
                    }
                    PlayerPrefs.SetString("red", tag);
                    PlayerPrefs.Save();

                }
            }

            // The injection side is stored under the same "red" key, so it overwrites the value
            // written by the dropper step.
            if (col.tag == "INjaction1" || col.tag == "INjaction2")

            {

                if (tag == "INjaction")
                {

                    Debug.Log("njnj");
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_ouch_fun();
                    Destroy(col.GetComponent<CircleCollider2D>());
                    ScriptMAINgame.checkDRAG = false;
                    switch (col.tag)
                    {
                        case "INjaction1":

                            GetComponent<Animation>().Play("INjactionLEFTAnimation");

                            break;
                        case "INjaction2":

                            GetComponent<Animation>().Play("INjactionRIGHTAnimation");

                            break;
                    }
                    PlayerPrefs.SetString("red", col.tag);
                    PlayerPrefs.Save();

                }
            }
            if (tag == "DERT")
            {
                // Each spray entry lowers alpha by 0.2 at once. From 1, five entries bring it to
                // about zero; the exit check needs it below zero.
                if (col.tag == "spray")
                {
                    if (!col.GetComponent<AudioSource>().isPlaying)
                    {
                        col.GetComponent<AudioSource>().Play();

                    }


                    col.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    temp = GetComponent<Image>().color;
                    temp.a -= .2f;
                    GetComponent<Image>().color = temp;
                }
            }

            // Destroy is deferred to the end of the frame, so the lines after it still run and
            // play the light clip on the collider.
            if (tag == "Light")
            {
                if (col.tag == "Light")
                {

                    ScriptMAINgame.HAND_fun();
                    Destroy(col.GetComponent<DRAG2Script>());
                    Destroy(gameObject);
                    col.GetComponent<Animation>().Play("lightcameAnimation");

                    ScriptMAINgame.checkDRAG = true;

                }
            }


        }
        #endregion

        #region Hand


        if (PlayerPrefs.GetString("SELECTION") == "hand")
        {


            //  ice phack
            if (tag == "Soiling" && col.tag == "Ice Pack")
            {
                // Each ice-pack entry lowers alpha by 0.1. When it goes negative, random-coloured
                // particles play and SoilingChk is set; the exit handler then retags this object
                // "Steel Cover".
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_ice_sound_FUN();

                Color color = GetComponent<Image>().color;
                color.a -= 0.1f;
                GetComponent<Image>().color = color;
                if (color.a < 0)
                {
                    particalFUN(transform.GetChild(0).GetComponent<ParticleSystem>());
                    SoilingChk = true;
                    GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();

                }
                // The pack's second child emits while it is inside. The exit handler stops it.
                col.transform.GetChild(1).GetComponent<ParticleSystem>().Play();

            }

            //dropping pimple
            if (tag == "PF1" && col.tag == "Drops")
            {
                // PF1 to PF4 each show the dropper's first child, play their numbered drop clip
                // and save their number under "pimple".
                Debug.Log("dropper");
                col.transform.GetChild(0).GetComponent<Image>().enabled = true;
                col.GetComponent<Animation>().Play("PimpleDrop1Animation");
                PlayerPrefs.SetInt("pimple", 1);

                PlayerPrefs.Save();
            }
            if (tag == "PF2" && col.tag == "Drops")
            {
                col.transform.GetChild(0).GetComponent<Image>().enabled = true;
                Debug.Log("dropper");
                col.GetComponent<Animation>().Play("PimpleDrop2Animation");
                PlayerPrefs.SetInt("pimple", 2);

                PlayerPrefs.Save();

            }

            if (tag == "PF3" && col.tag == "Drops")
            {
                col.transform.GetChild(0).GetComponent<Image>().enabled = true;
                Debug.Log("dropper");
                col.GetComponent<Animation>().Play("PimpleDrop3Animation");

                PlayerPrefs.SetInt("pimple", 3);

                PlayerPrefs.Save();
            }
            if (tag == "PF4" && col.tag == "Drops")
            {
                col.transform.GetChild(0).GetComponent<Image>().enabled = true;
                col.GetComponent<Animation>().Play("PimpleDrop4Animation");
               
                PlayerPrefs.SetInt("pimple", 4);

                PlayerPrefs.Save();
            }

            // This tag pair exists only after Injury_fun retags a child. The bandage is scaled to
            // half and this target's collider is removed.
            if (tag == "Tape Bandage" && col.tag == "Tape Bandage")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Tape_Bandage_fun();

                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();

                col.GetComponent<Animation>().Play();
                col.transform.localScale = new Vector3(.5f, .5f, 0);
                GetComponent<Animation>().Play();
                Destroy(GetComponent<CircleCollider2D>());

            }
            if (tag == "Dead Skin" && col.tag == "Scrapper")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Scrapper_fun();

                // Each scraper entry removes 0.1 alpha. Once it is negative, the object is
                // destroyed one second later.
                Color color = GetComponent<Image>().color;
                color.a -= 0.1f;
                GetComponent<Image>().color = color;
                transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                if (color.a < 0)
                {
                    particalFUN(transform.GetChild(1).GetComponent<ParticleSystem>());
                    Destroy(gameObject, 1);


                    GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();

                }
            }
            if (tag == "Phaans" && col.tag == "Tweezer")
            {
                col.GetComponent<Image>().enabled = false;
                transform.GetChild(0).GetComponent<Image>().enabled = true;
                // "cha" 0 plays the male sound and 1 the female sound; other values play nothing.
                switch (PlayerPrefs.GetInt("cha"))
                {
                    case 0:
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_male_sound_fun();
                        break;
                    case 1:
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Female_sound_fun();
                        break;
                }
                // W8 receives the tweezer first and this object second.
                StartCoroutine(W8(col.gameObject, this.gameObject));
            }
            // This tag is assigned at runtime by the ice-pack exit. The branch switches on the
            // object name; names other than the four listed skip the clip and NxtBTnopen.
            if (tag == "Steel Cover" && col.tag == "Steel Cover")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_ice_sound_FUN();

                switch (name)
                {
                    case "Soiling F1":

                        col.GetComponent<Animation>().Play("SteelCover01Animation");
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().NxtBTnopen();

                        break;
                    case "Soiling F2":
                        col.GetComponent<Animation>().Play("SteelCover02Animation");
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().NxtBTnopen();
                        break;
                    case "Soiling F3":
                        col.GetComponent<Animation>().Play("SteelCover03Animation");
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().NxtBTnopen();
                        break;
                    case "Soiling F4":
                        col.GetComponent<Animation>().Play("SteelCover04Animation");
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().NxtBTnopen();

                        break;

                }

                StartCoroutine(PlayParticlesLater(transform.GetChild(0).GetComponent<ParticleSystem>()));
                // Untagging the cover stops it from triggering this step again.
                col.tag = "Untagged";
                GameObject.Find("doted Xray").GetComponent<Animation>().Play();

            }



            // True only when this object is a "Stitch pin" and the collider is one of the four
            // injuries. Because && binds tighter than ||, each clause pairs correctly.
            if ((col.tag == "Injury 01" && tag == "Stitch pin") 
                ||( col.tag == "Injury 02" && tag == "Stitch pin" ||
                 (col.tag == "Injury 03" && tag == "Stitch pin") ||
                 col.tag == "Injury 04" && tag == "Stitch pin"))
            {
                col.GetComponent<Image>().enabled = false;
                col.transform.GetChild(0).GetComponent<Image>().enabled = true;
                switch (PlayerPrefs.GetInt("cha"))
                {
                    case 0:
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_male_sound_fun();
                        break;
                    case 1:
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Female_sound_fun();
                        break;
                }
                switch (col.tag)
                {
                    case "Injury 01":

                        // The count is kept on the instance named "Tape Bandage", not on this pin,
                        // so all pins share one set of counters.
                        GameObject.Find("Tape Bandage").GetComponent<ColliderScript>().Injury_fun(1);
                        break;
                    case "Injury 02":
                        GameObject.Find("Tape Bandage").GetComponent<ColliderScript>().Injury_fun(2);
                        break;
                    case "Injury 03":
                        GameObject.Find("Tape Bandage").GetComponent<ColliderScript>().Injury_fun(3);
                        break;
                    case "Injury 04":
                        GameObject.Find("Tape Bandage").GetComponent<ColliderScript>().Injury_fun(4);
                        break;
                }
            }

        }
        #endregion



    }
    /// <summary>
    /// Cases 1 and 2 wait 4.5 seconds before the tooth clip; case 3 waits 1.2 seconds before the
    /// water sound. Any other value ends without acting.
    /// </summary>
    IEnumerator DelayedToothStep(int a)
    {

        switch (a)
        {
            case 1:
                yield return new WaitForSeconds(4.5f);
                GameObject.Find("Canvas").GetComponent<Animation>().Play("toothcame1Animation");
                break;
            case 2:
                yield return new WaitForSeconds(4.5f);
                GameObject.Find("Canvas").GetComponent<Animation>().Play("toothcame2Animation");
                break;
            case 3:
                yield return new WaitForSeconds(1.2f);

                GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_Water_Filling_fun();

                break;

        }
    }

    /// <summary>
    /// Stitch counters per injury. They start at 1 and are only advanced through Injury_fun.
    /// </summary>
    private int Injury1 = 1, Injury2 = 1, Injury3 = 1, Injury4 = 1;
    /// <summary>
    /// Case 1 is the oxygen step: 1 second, then giggles; 2 more seconds, then the back clip and
    /// onPROCESS cleared, 3 seconds in total. Case 2 makes this tooth fall 2.2 seconds after the
    /// pliers and destroys it 2 seconds later.
    /// </summary>
    IEnumerator W8(GameObject a, int b)
    {


        switch (b)
        {
            case 1:
                yield return new WaitForSeconds(1);

                if (PlayerPrefs.GetInt("renrevik") == 0 || PlayerPrefs.GetInt("renrevik") == 2)
                {
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_Giggles_fun(0);
                }
                else
                {
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_Giggles_fun(1);
                }


                yield return new WaitForSeconds(2);
                if (PlayerPrefs.GetInt("renrevik") == 0)
                {

                    a.GetComponent<Animation>().Play("OxygenBackAnimation");



                }
                else
                {

                    a.GetComponent<Animation>().Play("OxygenBack2Animation");


                }
                GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().onPROCESS = false;
                break;
            case 2:
                yield return new WaitForSeconds(2.2f);
                GetComponent<Rigidbody2D>().gravityScale = 1;
                Destroy(gameObject, 2);
                break;

        }
    }
    /// <summary>
    /// Ends the water step 5.2 seconds after it started.
    /// </summary>
    IEnumerator W8()
    {

        yield return new WaitForSeconds(5.2f);
       
        GameObject.Find("water").GetComponent<Animation>().Play();
        GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().pipeFUN();
        WaterCHK = false;
    }
    /// <summary>
    /// Runs only in hand mode; otherwise the coroutine ends at once. The tweezer's collider is off
    /// during the 2-second pull so it cannot trigger again.
    /// </summary>
    IEnumerator W8(GameObject a, GameObject b)
    {
        if (PlayerPrefs.GetString("SELECTION") == "hand")
        {
            a.GetComponent<CircleCollider2D>().enabled = false;
            yield return new WaitForSeconds(2);

            GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();
            b.GetComponent<Animation>().Stop();
            b.transform.GetChild(0).GetComponent<Image>().enabled = false;
            Destroy(GetComponent<CircleCollider2D>());
            a.GetComponent<Image>().enabled = true;
            // From here Update drops and spins this object. The tweezer gets its collider back for
            // the next target.
            PhaansCHK = true;
            a.GetComponent<CircleCollider2D>().enabled = true;

        }
    }
    /// <summary>
    /// Gives the particles a random start colour on every call, then plays them.
    /// </summary>
    void particalFUN(ParticleSystem particles)
    {
        particles.startColor = new Color(Random.value, Random.value, Random.value);
        particles.Play();
    }
    IEnumerator PlayParticlesLater(ParticleSystem particles)
    {
        // The steel-cover particles start 3 seconds after the cover clip begins.
        yield return new WaitForSeconds(3);
        particalFUN(particles);
    }

    /// <summary>
    /// Case 0 follows the first correct lens and fetches the next wanted lens. Case 1 follows the
    /// second. Case 2 ends the eye bandage step.
    /// </summary>
    IEnumerator W8(int a)
    {
        switch (a)
        {

            case 0:
                // Nulled so no lens can count as correct during the 1.5-second wait.
                wantedLens = null;
                yield return new WaitForSeconds(1.5f);
                GetComponent<Image>().sprite = lens01;
                GlassMachine.GetComponent<Animation>().Play();
                PreGameOBJ.GetComponent<Image>().enabled = true;
                PreGameOBJ.GetComponent<DragingScript>().GetMouseButtonUp();
                PreGameOBJ.GetComponent<DragingScript>().enabled = true;

                // The manager's board children are shown again for the next round.
                for (int i = 0; i < ScriptMAINgame.Board.transform.childCount; i++)
                {

                    ScriptMAINgame.Board.transform.GetChild(i).GetComponent<Image>().enabled = true;

                }


                wantedLens = ScriptMAINgame.getLENsfun();
                yield return new WaitForSeconds(.5f);
                // The lens collider, disabled on drop, comes back half a second after the lens is
                // returned.
                PreGameOBJ.GetComponent<CircleCollider2D>().enabled = true;
                break;

            case 1:

                yield return new WaitForSeconds(1f);
                GetComponent<Image>().sprite = lens01;
              


                PreGameOBJ.GetComponent<Image>().enabled = true;
                PreGameOBJ.GetComponent<DragingScript>().GetMouseButtonUp();
                PreGameOBJ.GetComponent<DragingScript>().enabled = true;
                yield return new WaitForSeconds(.5f);
                PreGameOBJ.GetComponent<CircleCollider2D>().enabled = true;
                break;


            case 2:
                yield return new WaitForSeconds(3f);
                TImeClock.SetActive(false);
                ScriptMAINgame.checkDRAG = true;
                // Destroy takes effect at the end of the frame, so the calls below still run. The
                // name "Image" selects particle index 0; any other name selects 1.
                Destroy(gameObject);
                if (gameObject.name == "Image")
                {
                    ScriptMAINgame.EYE_Partical_fun(0);
                }
                else
                {
                    ScriptMAINgame.EYE_Partical_fun(1);
                }
                ScriptMAINgame.NXTSEEN_FUN(1);
                break;
        }


    }
    /// <summary>
    /// Unlike the enter handler, nothing here checks "SELECTION"; the blocks depend only on tag
    /// pairs.
    /// </summary>
    void OnTriggerExit2D(Collider2D col)
    {

        #region Dentist


        if (tag == "Tweezer")
        {
            if (col.tag == "Tweezer")
            {
                // Removing the tweezer's collider stops it from re-entering while it falls for 2
                // seconds before being destroyed.
                Destroy(col.GetComponent<BoxCollider2D>());
                GetComponent<Image>().enabled = true;
                transform.GetChild(0).GetComponent<Image>().enabled = false;
                transform.GetChild(1).GetComponent<Image>().enabled = false;
                col.GetComponent<Image>().enabled = true;
                col.GetComponent<Rigidbody2D>().gravityScale = 1;
                Destroy(col.gameObject, 2);
            }

        }
        if (tag == "Smell")
        {
            if (col.tag == "Smell")
            {

                transform.GetChild(0).GetComponent<ParticleSystem>().Stop();

            }
        }


        if (col.tag == "Pimple")
        {
            if (tag == "Pimple")
            {
                PimpleCHK = false;
            }
        }
        if (col.tag == "toothBrush")
        {
            if (tag == "Yellowish")
            {
                // If alpha has not yet reached zero, the object stays partly faded and can be
                // brushed again.
                YellowishChk = false;
                if (temp1.a <= 0)
                {
                    Destroy(gameObject, 1);
                }
                transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
            }
        }
        #endregion

        #region Eye

        if (col.tag == "tissue paper" && tag == "tissue paper")
        {


            tissueCHK = false;
            // temp holds the last tissue child's colour from Update. Below zero, both eye particle
            // effects play and the scene moves on with index 0.
            if (temp.a < 0)
            {



                Destroy(gameObject);

                ScriptMAINgame.EYE_Partical_fun(0);
                ScriptMAINgame.EYE_Partical_fun(1);

                ScriptMAINgame.NXTSEEN_FUN(0);


            }
        }
        if (tag == "DERT")
        {
            if (col.tag == "spray")
            {
                if (!col.GetComponent<AudioSource>().isPlaying)
                {
                    col.GetComponent<AudioSource>().Play();

                }
                col.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();

                // In this branch, the name "Image" maps to particle index 1 and any other name to
                // 0.
                if (temp.a < 0)
                {

                    Destroy(gameObject);
                    if (gameObject.name == "Image")
                    {
                        ScriptMAINgame.EYE_Partical_fun(1);
                    }
                    else
                    {
                        ScriptMAINgame.EYE_Partical_fun(0);
                    }
                    ScriptMAINgame.NXTSEEN_FUN(4);

                }
            }

        }

        if ((col.tag == "Eyebrow Soiling" && tag == "Eyebrow Soiling")
            || (tag == "Soiling" && col.tag == "Soiling")
            || (tag == "DERT" && col.tag == "DERT"))
        {

            // All three flags are cleared together, so leaving any one of these contacts stops
            // every soiling fade on this object.
            EyebrowSoilingCHK = SoilingCHK = DERTCHK = false;
            if (temp.a < 0)
            {


                Destroy(this.gameObject);
                // The names "Eyebrow Soiling" and "Image" select particle index 0; any other name
                // selects 1.
                if (gameObject.name == "Eyebrow Soiling" || gameObject.name == "Image")
                {
                    ScriptMAINgame.EYE_Partical_fun(0);
                }
                else
                {
                    ScriptMAINgame.EYE_Partical_fun(1);
                }
                if (tag == "Soiling")
                {
                    col.transform.GetChild(0).transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
                    SoilingCHK = false;
                }
                if (tag == "DERT")
                {

                    DERTCHK = false;
                }
                // The scene index follows the tag: 2 for eyebrow soiling, 3 for soiling, 4 for
                // dirt.
                if (tag == "Eyebrow Soiling")
                {
                    ScriptMAINgame.NXTSEEN_FUN(2);
                }
                if (tag == "Soiling")
                {
                    ScriptMAINgame.NXTSEEN_FUN(3);
                }
                if (tag == "DERT")
                {
                    ScriptMAINgame.NXTSEEN_FUN(4);
                }


            }
            // This sound plays on every exit of these two contacts, whether or not the object was
            // finished.
            if (tag == "Eyebrow Soiling" || tag == "DERT")
            {

                col.GetComponent<AudioSource>().Play();
            }
        }

        #endregion

        #region Hand

        if (tag == "Soiling" && col.tag == "Ice Pack")
        {

            col.transform.GetChild(1).GetComponent<ParticleSystem>().Stop();

            // Retagging moves the same object into the steel-cover step handled in
            // OnTriggerEnter2D.
            if (SoilingChk == true)
            {
                tag = "Steel Cover";


            }
        }
        if (tag == "Dead Skin" && col.tag == "Scrapper")
        {
            transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
        }

        #endregion
    }

    /// <summary>
    /// Counters start at 1 and are pre-incremented, so the third stitch on one injury makes count 4
    /// and completes it. For example, Injury2 goes 2, 3, 4. Values outside 1 to 4 return without
    /// effect.
    /// </summary>
    public void Injury_fun(int injury)
    {
        int count;
        switch (injury)
        {
            case 1:
                count = ++Injury1;
                break;
            case 2:
                count = ++Injury2;
                break;
            case 3:
                count = ++Injury3;
                break;
            case 4:
                count = ++Injury4;
                break;
            default:
                return;
        }

        if (count >= 4)
        {
            // Injury n uses child n-1 for its image swap. Child n+3 becomes a "Tape Bandage"
            // target, which the hand bandage branch reacts to.
            int index = injury - 1;
            GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();
            Tape_BandageMain.transform.GetChild(index).GetComponent<Image>().enabled = false;
            Tape_BandageMain.transform.GetChild(index).transform.GetChild(0).GetComponent<Image>().enabled = true;
            Tape_BandageMain.transform.GetChild(index + 4).tag = "Tape Bandage";
        }
    }
}
