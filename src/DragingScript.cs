/*
 * Makes one tool object draggable in four game modes, chosen by the PlayerPrefs string
 * "SELECTION": "eye", "hand", "dentist" and "heart". In the first three modes, the public OneDown
 * handler sets a per-mode dragging flag, changes images, scale or rotation by tag, and reports a
 * fixed index to that mode's manager object. Update then makes the object follow the pointer while
 * Fire1 is held, and on left-button release it snaps the object home and undoes the visual
 * changes. Heart mode uses Unity's OnMouseDown, OnMouseDrag and OnMouseUp callbacks instead,
 * saving startingpos on press and restoring it on release unless NOTmoVE is set. Coroutines delay
 * the capture of start positions and later resets, and several heart steps count presses in the
 * PlayerPrefs integer " SUCKING", which every object reading that key shares.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


public class DragingScript : MonoBehaviour
{
    /// <summary>
    /// Home position in eye mode. It is set in Start and again on each lens press, and it is the
    /// point the object snaps or glides back to on release.
    /// </summary>
    private Vector3 eye_startPosition;
    /// <summary>
    /// Position of the object named "Eye Ball" when the press began. It is restored on release
    /// because dragging also moves that object.
    /// </summary>
    private Vector3 eye_startEyeBall;
    /// <summary>
    /// Scale a lens-tagged object had before OneDown enlarged it to 1.85. Both release paths put it
    /// back.
    /// </summary>
    private Vector2 lensScale;
    /// <summary>
    /// eye_dragging gates pointer following in Update. moveLencs makes Update glide the object home
    /// after a lens release. riderchk keeps child 0 spinning while a "rider" is held.
    /// </summary>
    private bool eye_dragging, moveLencs, riderchk;
    private GameObject eye_EyeBall;
    private MainGameScript eye_MAINSCRIPT;
    /// <summary>
    /// Captured by hand_w8(1) 0.3 seconds after Start rather than in Start itself. It is the
    /// snap-back target for every hand-mode release and for upBTNfun.
    /// </summary>
    private Vector3 hand_startPosition;
    private bool hand_dragging;
    /// <summary>
    /// Public flag that is true only while a "Plas" tool is held in hand mode.
    /// </summary>
    public bool PlasChk;
    /// <summary>
    /// Recorded in OneDown for dentist drags. startScale lets an enlarged puzzle piece return to
    /// its earlier size on release.
    /// </summary>
    private Vector3 dentist_startPosition, startScale;
    private Vector3 dentist_startEyeBall;
    /// <summary>
    /// plaierchk starts true and is cleared by BAckToPos for 3.5 seconds; while it is false, a
    /// release does not swap the oxygen/plaier images back. IndictorChk makes Update spin
    /// Indictionbar while a "germs" tool is held.
    /// </summary>
    private bool dentist_dragging, plaierchk = true, IndictorChk;
    private GameObject dentist_EyeBall, Indictionbar;
    /// <summary>
    /// Heart-mode press position, saved in OnMouseDown and restored by OnMouseUp, bACK and
    /// heart_W8(1).
    /// </summary>
    public Vector2 startingpos;
    /// <summary>
    /// Heart-mode helper object that many tools show while held and hide on release. For
    /// "Glucometer" it also carries the BooldTester_01Animation played on release.
    /// </summary>
    public GameObject OxygenPOS;
    /// <summary>
    /// Heart-mode target objects. The first child of every entry is shown for "pin" and "PLAS"
    /// drags, and entries 0 and 1 are shown or hidden per level for "Spray" and "scissor".
    /// </summary>
    public GameObject[] _POS;
    /// <summary>
    /// Depth passed to ScreenToWorldPoint in OnMouseDrag, so a dragged heart tool lies on a plane
    /// 13.8 units from the camera.
    /// </summary>
    private float distance = 13.8f;
    private GAMEMANAGERScript heart_MAINSCRIPT;
    private SoundManager sound;
    public Sprite[] Veins;
    /// <summary>
    /// Counts filling presses on a "Container". It starts at 1 so that the first press picks
    /// Veins[0], and the fifth press picks Veins[1].
    /// </summary>
    private int containerFills = 1; 


    void Awake()
    {
        // Only heart mode needs the manager named GAMEMANAGER; the other modes skip this lookup.
        if (PlayerPrefs.GetString("SELECTION") ==  "heart")
        {   
            heart_MAINSCRIPT = GameObject.Find("GAMEMANAGER").GetComponent<GAMEMANAGERScript>();
        }
    }

    // Use this for initialization
    void Start()
    {
        // Each mode block compares the same PlayerPrefs string, and the four values differ, so
        // only one block runs per object.
        if (PlayerPrefs.GetString("SELECTION") == "eye")
        {
            eye_MAINSCRIPT = GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>();
            // The eye home position is read at once, unlike hand and dentist modes, which wait 0.3
            // seconds.
            eye_startPosition = transform.position;
        }

        if (PlayerPrefs.GetString("SELECTION") == "hand")
        {
            // Stores hand_startPosition after a 0.3-second wait, so the saved home is where the
            // object is at that moment, not where it was at Start.
            StartCoroutine(hand_w8(1));
        }

        if (PlayerPrefs.GetString("SELECTION") == "dentist")
        {
            // The coroutine yields at once, so the Find below runs before it resumes and reads
            // dentist_EyeBall's position.
            StartCoroutine(dentist_w8(1));
            if (tag != "Puzzle Piece1" ||
                tag != "Puzzle Piece2" ||
                tag != "Puzzle Piece3" ||
                tag != "Puzzle Piece4" ||
                tag != "Puzzle Piece5" ||
                tag != "Puzzle Piece6" ||
                tag != "Puzzle Piece7" ||
                tag != "Puzzle Piece8")
            {
                dentist_EyeBall = GameObject.Find("Eye Ball");
            }
        }
        if (PlayerPrefs.GetString("SELECTION") == "heart")
        {
            sound = GameObject.Find("SoundManager").GetComponent<SoundManager>();
            // A "pin" tool turns on the first child object of every _POS target when the scene
            // starts. OnMouseDown and OnMouseUp then only toggle those children's SpriteRenderers.
            if (tag == "pin")
            {
                foreach (var item in _POS)
                {
                    item.transform.GetChild(0).gameObject.SetActive(true);
                }
            }
        }
    }

    #region ...... EYE ........
    /// <summary>
    /// Press handler for the eye, hand and dentist modes. Its tag-specific effects are undone by
    /// the release branches in Update or by GetMouseButtonUp. In eye mode nothing happens unless
    /// the manager's checkDRAG is true.
    /// </summary>
    public void OneDown()
    {
        if (PlayerPrefs.GetString("SELECTION") == "eye")
        {
            if (eye_MAINSCRIPT.checkDRAG)
            {
                // Hides the eye manager's HAND object as soon as a drag starts.
                eye_MAINSCRIPT.HAND.SetActive(false);
                // "INjaction" never moves the eye ball, so eye_EyeBall is not looked up for it.
                // Every other tag records the eye ball's current position so Update and EYEPOS can
                // put it back.
                if (tag != "INjaction")
                {
                    eye_EyeBall = GameObject.Find("Eye Ball");
                    eye_startEyeBall = eye_EyeBall.transform.position;
                }
                eye_dragging = true;

                // The six tags are lens values. The lens is enlarged to 1.85 while held, and its
                // current position becomes the target for the glide that moveLencs runs after
                // release.
                if (tag == "0.25" || tag == "0.50" || tag == "0.75" || tag == "1.75" || tag == "1.50" || tag == "1.00")
                {
                    lensScale = transform.localScale;
                    transform.localScale = new Vector2(1.85f, 1.85f);
                    eye_startPosition = transform.position;
                }


                // Shows the tissue, starts its particle child and its sound, and reports index 0.
                // The release branch in Update makes it transparent and stops both.
                if (tag == "tissue paper")
                {
                    GetComponent<Image>().color = new Color(255, 255, 255, 255);
                    transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    GetComponent<AudioSource>().Play();
                    eye_MAINSCRIPT.exam_fun(0);
                }
                // Both tags call ToolEXP(0) on the manager, play the particle child and grow to
                // 1.3; then each reports its own index, 2 or 4.
                if (tag == "Eyebrow Soiling" || tag == "DERT")
                {
                    StartCoroutine(eye_MAINSCRIPT.ToolEXP(0));
                    transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    transform.localScale = new Vector2(1.3f, 1.3f);
                    if (tag == "Eyebrow Soiling")
                    {
                        eye_MAINSCRIPT.exam_fun(2);
                    }
                    if (tag == "DERT")
                    {
                        eye_MAINSCRIPT.exam_fun(4);
                    }
                }
                // Reports index 3, plays the sound, calls ToolEXP(0) and shows child 0's image.
                // Release stops the sound, hides the image and resets the scale to 1.
                if (tag == "Soiling")
                {
                    eye_MAINSCRIPT.exam_fun(3);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(eye_MAINSCRIPT.ToolEXP(0));
                    transform.GetChild(0).GetComponent<Image>().enabled = true;
                    transform.localScale = new Vector2(1.3f, 1.3f);
                }
                // Swaps the main image for child 1's image. Both release paths swap it back, and
                // GetMouseButtonUp also makes child 1's Button interactable again.
                if (tag == "Dropper")
                {
                    eye_MAINSCRIPT.exam_fun(5);
                    GetComponent<Image>().enabled = false;
                    transform.GetChild(1).GetComponent<Image>().enabled = true;
                }
                // Only the scale changes here. Update resets it to 1 on release, but only while
                // checkDRAG is still true.
                if (tag == "INjaction" || tag == "spray")
                {
                    transform.localScale = new Vector2(1.3f, 1.3f);
                    if (tag == "INjaction")
                    {
                        eye_MAINSCRIPT.exam_fun(6);
                    }
                    if (tag == "spray")
                    {
                        eye_MAINSCRIPT.exam_fun(9);
                    }
                    
                }
                if (tag == "WhiteSpot")
                {
                    eye_MAINSCRIPT.exam_fun(7);
                }
                // Enables every child image and sets riderchk, so Update rotates child 0 by 8
                // degrees each frame until release.
                if (tag == "rider")
                {
                    eye_MAINSCRIPT.exam_fun(8);
                    GetComponent<AudioSource>().Play();
                    transform.localScale = new Vector2(1.3f, 1.3f); 
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        transform.GetChild(i).GetComponent<Image>().enabled = true;
                    }
                    riderchk = true;
                }
                if (tag == "TapeBandage")
                {
                    StartCoroutine(eye_MAINSCRIPT.ToolEXP(0));
                    eye_MAINSCRIPT.exam_fun(1);
                }
            }
        }
        // Hand mode has no gate: every press starts a drag. Each tag reports a fixed index to
        // examBoard_fun on the object named MainGameManager, which is looked up again for each
        // call.
        if (PlayerPrefs.GetString("SELECTION") == "hand")
        {
            hand_dragging = true;
            if (tag == "Ice Pack")
            {
                GetComponent<Image>().enabled = false;
                transform.GetChild(0).GetComponent<Image>().enabled = true;
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(0);
            }
            if (tag == "Nail Clipper")
            {
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(13);
            }
            if (tag == "Scrapper 2")
            {
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(15);
            }
            if (tag == "Skin Remover")
            {
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(16);
            }
            if (tag == "Drip")
            {
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(11);
            }
            // These tools hide their own image and show child 0 instead. The release branch in
            // Update reverses this, and for "Drops" upBTNfun does too.
            if (tag == "Drops" || tag == "Cotton" || tag == "CottonsNail")
            {
                GetComponent<Image>().enabled = false;
                transform.GetChild(0).GetComponent<Image>().enabled = true;
                switch (tag)
                {
                    case "Drops":
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(1);
                        break;
                    case "Cotton":
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(12);
                        break;
                    case "CottonsNail":
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(14);
                        break;
                }
            }
            // Held at scale 0.8. On release Update sets a fixed 0.5 rather than the scale saved
            // before the press.
            if (tag == "Tape Bandage" || tag == "Scrapper" || tag == "Steel Cover")
            {
                transform.localScale = new Vector3(0.8f, 0.8f, 0);
                switch (tag)
                {
                    case "Tape Bandage":
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(3);
                        break;
                    case "Scrapper":
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(4);
                        break;
                    case "Steel Cover":
                        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(6);
                        break;
                }
            }
            if (tag == "Tweezer")
            {
                // Press and release scales are fixed pairs: about 0.977 while held and 0.5 after
                // release.
                transform.localScale = new Vector3(0.9771785f, 0.9771785f, 0);
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(5);
            }
            if (tag == "Stitch pin")
            {
                // Held at 1.4; release sets 1.09921.
                transform.localScale = new Vector3(1.4f, 1.4f, 0);
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(2);
            }
            // Sets PlasChk and shows every child image. On release, if the PlayerPrefs integer
            // "plas" is 1, the object plays its Animation and hand_w8(2) destroys it two seconds
            // later.
            if (tag == "Plas")
            {
                PlasChk = true;
                GetComponent<Image>().enabled = false;
                for (int i = 0; i < transform.childCount; i++)
                {
                    transform.GetChild(i).GetComponent<Image>().enabled = true;
                }
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(7);
            }
            // Shows two child images and starts the sound manager's laser sound. Release hides
            // them and stops the AudioSource on the SoundManager object.
            if (tag == "Laser")
            {
                GetComponent<Image>().enabled = false;
                transform.GetChild(0).GetComponent<Image>().enabled = true;
                transform.GetChild(1).GetComponent<Image>().enabled = true;
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_lazer_fun();
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(9);
            }
            if (tag == "Gel")
            {
                // Rotated 30 degrees while held; release rotates by -30. The net rotation
                // therefore stays zero as long as each press is followed by one release.
                transform.Rotate(new Vector3(0, 0, 30));
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().examBoard_fun(10);
            }
            if (tag == "Glass")
            {
                // Plays the DotedCircle animation and enlarges the glass. Release stops the
                // animation, hides DotedCircle's image and sets the glass to a smaller fixed
                // scale.
                GameObject.Find("DotedCircle").GetComponent<Animation>().Play();
                transform.localScale = new Vector3(0.5139603f, 0.5139603f, 0);
            }
        }
        // Dentist mode branches on MainGAMEScript.onPROCESS. While it is true, only puzzle pieces
        // and "toolDrill" start a drag. While it is false, every tag drags, and the tag picks
        // sounds, rotations and examboard indices.
        if (PlayerPrefs.GetString("SELECTION") == "dentist")
        {
            if (GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().onPROCESS)
            {
                if (tag == "Puzzle Piece1" ||
                    tag == "Puzzle Piece2" ||
                    tag == "Puzzle Piece3" ||
                    tag == "Puzzle Piece4" ||
                    tag == "Puzzle Piece5" ||
                    tag == "Puzzle Piece6" ||
                    tag == "Puzzle Piece7" ||
                    tag == "Puzzle Piece8")
                {
                    // Each piece saves its position and scale, then takes its own enlarged scale.
                    // The release branch in Update restores startScale.
                    dentist_startPosition = transform.position;
                    dentist_dragging = true;
                    startScale = transform.localScale;
                    switch (tag)
                    {
                        case "Puzzle Piece1":
                            transform.localScale = new Vector2(1.2f, 2.5f);
                            break;
                        case "Puzzle Piece2":
                            transform.localScale = new Vector2(1f, 3.1f);
                            break;
                        case "Puzzle Piece3":
                            transform.localScale = new Vector2(1.2f, 3f);
                            break;
                        case "Puzzle Piece4":
                            transform.localScale = new Vector2(1.5f, 2.5f);
                            break;
                        case "Puzzle Piece5":
                            transform.localScale = new Vector2(2.1f, 2f);
                            break;
                        case "Puzzle Piece6":
                            transform.localScale = new Vector2(2f, 2.5f);
                            break;
                        case "Puzzle Piece7":
                            transform.localScale = new Vector2(1.7f, 2.7f);
                            break;
                        case "Puzzle Piece8":
                            transform.localScale = new Vector2(2f, 2.5f);
                            break;
                    }
                }
                if (tag == "toolDrill")
                {
                    dentist_startPosition = transform.position;
                    dentist_dragging = true;
                }
            }
            if (!GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().onPROCESS)
            {
                // In this branch every tag drags; the checks below only add effects.
                dentist_startPosition = transform.position;
                dentist_dragging = true;
                if ("Spot" == tag || "toothBrush" == tag)
                {
                    transform.Rotate(new Vector3(0, 0, 90));
                    // The PlayerPrefs integer "renrevik" picks the voice: 0 or 2 plays
                    // dentist_MAN_sound_FUN, and any other value, including an unset key read as
                    // 0's alternative values, plays dentist_Female_sound_fun. The same choice
                    // repeats for other tags below.
                    if (PlayerPrefs.GetInt("renrevik") == 0 || PlayerPrefs.GetInt("renrevik") == 2)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_MAN_sound_FUN();
                    }
                    else
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_Female_sound_fun();
                    }
                    if ("Spot" == tag)
                    {
                        GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(0);
                    }
                    if ("toothBrush" == tag)
                    {
                        GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(2);
                    }
                }
                // The object's own AudioSource plays for "Spot" and "germs". Every dentist release
                // tries to stop it.
                if ("Spot" == tag || tag == "germs")
                {
                    GetComponent<AudioSource>().Play();
                }
                if (tag == "Dirt" || tag == "Pimple" || tag == "Tweezer")
                {
                    // Rotated 70 degrees while held. Release sets fixed angles rather than undoing
                    // the turn: 0 for "Tweezer", 90 for "Dirt" and -90 for "Pimple".
                    transform.Rotate(new Vector3(0, 0, 70));
                    if (PlayerPrefs.GetInt("renrevik") == 0 || PlayerPrefs.GetInt("renrevik") == 2)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_MAN_sound_FUN();
                    }
                    else
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_Female_sound_fun();
                    }
                    if (tag == "Dirt")
                    {
                        GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(5);
                    }
                    if (tag == "Pimple")
                    {
                        GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(6);
                    }
                    if (tag == "Tweezer")
                    {
                        GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(7);
                    }
                }
                if (tag == "germs")
                {
                    // Reports index 1, shows every child image and keeps child 0 as Indictionbar,
                    // which Update spins 5 degrees per frame while IndictorChk is set.
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(1);
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        transform.GetChild(i).GetComponent<Image>().enabled = true;
                    }
                    IndictorChk = true;
                    Indictionbar = transform.GetChild(0).gameObject;
                }
                if (tag == "oxygen" || tag == "plaier")
                {
                    // Swaps the main image for child 0's image. Release swaps it back only while
                    // plaierchk is true, so after BAckToPos the swapped look stays until
                    // dentist_w8(2) restores it.
                    GetComponent<Image>().enabled = false;
                    transform.GetChild(0).GetComponent<Image>().enabled = true;
                    if (tag == "plaier")
                    {
                        GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(4);
                    }
                }
                // "germs" reaches this voice block as well as playing its own AudioSource above.
                if (tag == "plaier" || tag == "TeethCurve1" || tag == "circle" || tag == "germs")
                {
                    if (PlayerPrefs.GetInt("renrevik") == 0 || PlayerPrefs.GetInt("renrevik") == 2)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_MAN_sound_FUN();
                    }
                    else
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().dentist_Female_sound_fun();
                    }
                }
                if (tag == "TeethCurve1")
                {
                    GameObject.Find("MainGAMEManager").GetComponent<MainGAMEScript>().examboard(3);
                }
                if (tag == "circle")
                {
                    // Plays the Animation on whatever object is named "circle", found by name
                    // rather than taken from this object.
                    GameObject.Find("circle").GetComponent<Animation>().Play();
                }
            }
        }
    }

    /// <summary>
    /// Public release handler for eye mode, separate from Update's own release check. If it runs
    /// before Update in the release frame, clearing eye_dragging stops Update's release branch from
    /// running for this drag, so only the steps here apply.
    /// </summary>
    public void GetMouseButtonUp()
    {
        // EYEPOS uses eye_EyeBall, which OneDown sets only for tags other than "INjaction".
        if (tag != "INjaction")
        {
            EYEPOS();
        }
        eye_dragging = false;
        if (tag == "0.25" || tag == "0.50" || tag == "0.75" || tag == "1.75" || tag == "1.50" || tag == "1.00")
        {
            
            // A lens is not snapped home here. moveLencs makes Update move it back 0.1 units per
            // frame and then re-enable its CircleCollider2D.
            moveLencs = true;
            transform.localScale = lensScale;
        }
        if (tag == "Dropper")
        {
            // Snaps home, swaps the images back and makes child 1's Button interactable again.
            transform.position = eye_startPosition;
            GetComponent<Image>().enabled = true;
            transform.GetChild(1).GetComponent<Image>().enabled = false;
            transform.GetChild(1).GetComponent<Button>().interactable = true;
        }
        if (tag == "INjaction")
        {
            // Snaps home, plays INjactionBACKAnimation, re-enables child 1's Button and resets the
            // scale to 1.
            transform.position = eye_startPosition;
            GetComponent<Animation>().Play("INjactionBACKAnimation");
            transform.GetChild(1).GetComponent<Button>().interactable = true;
            transform.localScale = new Vector2(1f, 1f);
        }
    }
    /// <summary>
    /// Puts the eye ball back where OneDown found it. It needs an earlier OneDown for a tag other
    /// than "INjaction".
    /// </summary>
    public void EYEPOS()
    {
        eye_EyeBall.transform.position = eye_startEyeBall;
    }
    #endregion

    /// <summary>
    /// Polls input every frame. For the eye, hand and dentist modes it handles release before
    /// pointer following; for heart mode it reacts to any left-button release.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetString("SELECTION") == "eye")
        {
            // Release comes before the follow check below. Because eye_dragging is cleared here,
            // the follow block does not move the object again in the same frame.
            if (Input.GetMouseButtonUp(0) && eye_dragging)
            {
                // Every eye tool snaps to its home position at once in this branch.
                transform.position = eye_startPosition;
                if (tag != "INjaction")
                {
                    eye_EyeBall.transform.position = eye_startEyeBall;
                }
                eye_dragging = false;
                if (tag == "0.25" || tag == "0.50" || tag == "0.75" || tag == "1.75" || tag == "1.50" || tag == "1.00")
                {
                    transform.localScale = lensScale;
                }
                if (tag == "tissue paper")
                {
                    GetComponent<Image>().color = new Color(255, 255, 255, 0);
                    transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
                    GetComponent<AudioSource>().Stop();
                }
                if (tag == "Eyebrow Soiling" || tag == "DERT")
                {
                    transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
                    transform.localScale = new Vector2(1f, 1f);
                }
                if (tag == "Soiling")
                {
                    GetComponent<AudioSource>().Stop();
                    transform.GetChild(0).GetComponent<Image>().enabled = false;
                    transform.localScale = new Vector2(1f, 1f);
                }
                // The dropper's image swap is undone here only while checkDRAG is still true.
                if (tag == "Dropper" && eye_MAINSCRIPT.checkDRAG)
                {
                    GetComponent<Image>().enabled = true;
                    transform.GetChild(1).GetComponent<Image>().enabled = false;
                }
                if (tag == "INjaction" || tag == "spray")
                {
                    if (eye_MAINSCRIPT.checkDRAG)
                    {
                        transform.localScale = new Vector2(1f, 1f);
                    }
                }
                if (tag == "rider")
                {
                    riderchk = false;
                    GetComponent<AudioSource>().Stop();
                    transform.localScale = new Vector2(1f, 1f);
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        transform.GetChild(i).GetComponent<Image>().enabled = false;
                    }
                }
            }
            if (Input.GetButton("Fire1") && eye_dragging)
            {
                // The Vector2 conversion drops z, so z is taken from the home position to keep the
                // object at its original depth.
                Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                transform.position = new Vector3(mousePos.x, mousePos.y, eye_startPosition.z);
                if (tag != "INjaction")
                {
                    // The eye ball follows at one twentieth of the tool's world position. For
                    // example, a tool at (10, 4, 0) puts the eye ball at (0.5, 0.2, 0).
                    eye_EyeBall.transform.position = transform.position / 20f;
                }
            }
            if (moveLencs)
            {
                // MoveTowards moves at most 0.1 units per frame, so a lens 1 unit away takes 10
                // frames. It returns the target itself once within 0.1, so the inequality test
                // ends the glide.
                if (transform.position != eye_startPosition)
                {
                    transform.position = Vector3.MoveTowards(transform.position, eye_startPosition, 0.1f);
                }
                else
                {
                    moveLencs = false;
                    // Re-enables the lens's CircleCollider2D only after it has arrived home.
                    GetComponent<CircleCollider2D>().enabled = true;
                }
            }
            if (riderchk)
            {
                // Spins the rider's first child 8 degrees on every frame while riderchk is set.
                transform.GetChild(0).Rotate(new Vector3(0, 0, 8));
            }
        }
        if (PlayerPrefs.GetString("SELECTION") == "hand")
        {
            // Every hand tool snaps to hand_startPosition on release, then the tag restores its
            // images or scale.
            if (Input.GetMouseButtonUp(0) && hand_dragging)
            {
                transform.position = hand_startPosition;
                hand_dragging = false;
                if (tag == "Ice Pack")
                {
                    GetComponent<Image>().enabled = true;
                    transform.GetChild(0).GetComponent<Image>().enabled = false;
                }
                if (tag == "Drops" || tag == "Cotton" || tag == "CottonsNail")
                {
                    GetComponent<Image>().enabled = true;
                    transform.GetChild(0).GetComponent<Image>().enabled = false;
                }
                if (tag == "Tape Bandage" || tag == "Scrapper" || tag == "Steel Cover")
                {
                    transform.localScale = new Vector3(0.5f, 0.5f, 0);
                }
                if (tag == "Stitch pin")
                {
                    transform.localScale = new Vector3(1.09921f, 1.09921f, 0);
                }
                if (tag == "Tweezer")
                {
                    transform.localScale = new Vector3(0.5f, 0.5f, 0);
                }
                if (tag == "Plas")
                {
                    PlasChk = false;
                    GetComponent<Image>().enabled = true;
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        transform.GetChild(i).GetComponent<Image>().enabled = false;
                    }
                    // Also hides the first grandchild under children 0 and 1, which the loop above
                    // does not reach.
                    transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().enabled = false;
                    transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().enabled = false;
                    // With "plas" at 1, the object animates and hand_w8(2) then calls NEwBONE on
                    // X-ray after 1 second and destroys this object 1 second later.
                    if (PlayerPrefs.GetInt("plas") == 1)
                    {
                        GetComponent<Animation>().Play();
                        StartCoroutine(hand_w8(2));
                    }
                }
                if (tag == "Laser")
                {
                    GetComponent<Image>().enabled = true;
                    transform.GetChild(0).GetComponent<Image>().enabled = false;
                    transform.GetChild(1).GetComponent<Image>().enabled = false;
                    GameObject.Find("SoundManager").GetComponent<AudioSource>().Stop();
                }
                if (tag == "Gel")
                {
                    transform.Rotate(new Vector3(0, 0, -30));
                }
                if (tag == "Glass")
                {
                    GameObject.Find("DotedCircle").GetComponent<Animation>().Stop();
                    GameObject.Find("DotedCircle").GetComponent<Image>().enabled = false;
                    transform.localScale = new Vector3(0.3400409f, 0.3400409f, 0);
                }
            }
            if (Input.GetButton("Fire1") && hand_dragging)
            {
                Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Follows the pointer, keeping the z of the saved home position.
                transform.position = new Vector3(mousePos.x, mousePos.y, hand_startPosition.z);
            }
        }
        if (PlayerPrefs.GetString("SELECTION") == "dentist")
        {
            if (Input.GetMouseButtonUp(0) && dentist_dragging)
            {
                // Every dentist tool snaps to the position saved by OneDown on release.
                transform.position = dentist_startPosition;
                dentist_dragging = false;
                // The try lets the release go on for objects that have no AudioSource.
                try
                {
                    GetComponent<AudioSource>().Stop();
                }
                catch (System.Exception)
                {
                }
                if (tag == "Spot" || "toothBrush" == tag || tag == "Dirt" || tag == "Tweezer")
                {
                    // "Dirt" is set to 0 here and then to 90 just below, so its final angle is 90.
                    transform.localEulerAngles = new Vector3(0, 0, 0);
                }
                if (tag == "Dirt")
                {
                    transform.localEulerAngles = new Vector3(0, 0, 90);
                }
                if (tag == "Pimple")
                {
                    transform.localEulerAngles = new Vector3(0, 0, -90);
                }
                if (tag != "Puzzle Piece1" ||
                    tag != "Puzzle Piece2" ||
                    tag != "Puzzle Piece3" ||
                    tag != "Puzzle Piece4" ||
                    tag != "Puzzle Piece5" ||
                    tag != "Puzzle Piece6" ||
                    tag != "Puzzle Piece7" ||
                    tag != "Puzzle Piece8")
                {
                    dentist_EyeBall.transform.position = dentist_startEyeBall;
                }
                if (tag == "Puzzle Piece1" ||
                    tag == "Puzzle Piece2" ||
                    tag == "Puzzle Piece3" ||
                    tag == "Puzzle Piece4" ||
                    tag == "Puzzle Piece5" ||
                    tag == "Puzzle Piece6" ||
                    tag == "Puzzle Piece7" ||
                    tag == "Puzzle Piece8")
                {
                    // Restores x and y of the saved scale; z becomes 0 because the Vector2 is
                    // converted to a Vector3.
                    transform.localScale = new Vector2(startScale.x, startScale.y);
                }
                if (tag == "germs")
                {
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        transform.GetChild(i).GetComponent<Image>().enabled = false;
                    }
                    IndictorChk = false;
                }
                // The image swap is undone only while plaierchk is true, that is, not during the
                // 3.5 seconds after BAckToPos.
                if (tag == "oxygen" || tag == "plaier")
                {
                    if (plaierchk)
                    {
                        GetComponent<Image>().enabled = true;
                        transform.GetChild(0).GetComponent<Image>().enabled = false;
                    }
                }
            }
            // Drags the tool and moves dentist_EyeBall to one sixteenth of the tool's position.
            // For example, a tool at (8, -4, 0) puts it at (0.5, -0.25, 0).
            if (Input.GetButton("Fire1") && dentist_dragging)
            {
                Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                transform.position = new Vector3(mousePos.x, mousePos.y, dentist_startPosition.z);
                dentist_EyeBall.transform.position = transform.position / 16f;
            }
            if (IndictorChk)
            {
                // Spins the germs indicator 5 degrees each frame while a "germs" tool is held.
                Indictionbar.transform.Rotate(new Vector3(0, 0, 5));
            }
        }
        // Heart mode runs this on any left-button release, not only releases of this object, and
        // only while NOTmoVE is false. The tag effects reverse what OnMouseDrag changed.
        if (PlayerPrefs.GetString("SELECTION") == "heart" && Input.GetMouseButtonUp(0) && !NOTmoVE)
        {
            if (tag == "tissue")
            {
                Color color = GetComponent<SpriteRenderer>().color;
                color.a = 0;
                GetComponent<SpriteRenderer>().color = color;
            }
            // Plays BooldTester_01Animation on OxygenPOS, sets this sprite's sorting order to 1
            // and hides OxygenPOS 0.55 seconds later through heart_W8(0).
            if (tag == "Glucometer")
            {
                OxygenPOS.GetComponent<Animation>().Play("BooldTester_01Animation");
                GetComponent<SpriteRenderer>().sortingOrder = 1;
                StartCoroutine(heart_W8(0));
            }
            // Makes this sprite invisible through alpha and shows the parent's SpriteRenderer
            // again, reversing OnMouseDrag. "Pressure" also hides its child sprite.
            if (tag == "ECG" || tag == "Thermomete" || tag == "Pressure")
            {
                Color color = GetComponent<SpriteRenderer>().color;
                color.a = 0;
                GetComponent<SpriteRenderer>().color = color;
                transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                OxygenPOS.SetActive(false);
                if (tag == "Pressure")
                {
                    transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                }
            }
            if (tag == "Oxygen")
            {
                OxygenPOS.SetActive(false);
            }
        }
    }

    #region ...... Hand ........
    /// <summary>
    /// Public hand-mode release that snaps home and clears hand_dragging without waiting for
    /// Update. For "Drops" it also swaps the images back.
    /// </summary>
    public void upBTNfun()
    {
        if (PlayerPrefs.GetString("SELECTION") == "hand")
        {
            transform.position = hand_startPosition;
            hand_dragging = false;
            if (tag == "Drops")
            {
                GetComponent<Image>().enabled = true;
                transform.GetChild(0).GetComponent<Image>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Case 1 saves the home position after 0.3 seconds. Case 2 waits 1 second, calls NEwBONE on
    /// the object named X-ray, waits another second and destroys this object. Other values end
    /// without doing anything.
    /// </summary>
    IEnumerator hand_w8(int a)
    {
        switch (a)
        {
            case 1:
                yield return new WaitForSeconds(0.3f);
                hand_startPosition = transform.position;
                break;
            case 2:
                yield return new WaitForSeconds(1f);
                GameObject.Find("X-ray").GetComponent<XRayScript>().NEwBONE();
                yield return new WaitForSeconds(1f);
                Destroy(gameObject);
                break;

        }
    }
    #endregion
    #region.....Dentist........

    /// <summary>
    /// Clears plaierchk, then after 3.5 seconds dentist_w8(2) shows the main image, hides child 0
    /// and sets plaierchk again.
    /// </summary>
    public void BAckToPos()
    {
        plaierchk = false;
        StartCoroutine(dentist_w8(2));
    }
    /// <summary>
    /// Case 1 saves the eye ball's position 0.3 seconds after Start, so the dentist drag can put it
    /// back. Case 2 is the delayed restore started by BAckToPos.
    /// </summary>
    IEnumerator dentist_w8(int a)
    {
        switch (a)
        {
            case 1:
                yield return new WaitForSeconds(0.3f);
                if (tag != "Puzzle Piece1" ||
                tag != "Puzzle Piece2" ||
                tag != "Puzzle Piece3" ||
                tag != "Puzzle Piece4" ||
                tag != "Puzzle Piece5" ||
                tag != "Puzzle Piece6" ||
                tag != "Puzzle Piece7" ||
                tag != "Puzzle Piece8")
                {                                   
                    dentist_startEyeBall = dentist_EyeBall.transform.position;
                }
                break;
            case 2:
                yield return new WaitForSeconds(3.5f);
                GetComponent<Image>().enabled = true;
                transform.GetChild(0).GetComponent<Image>().enabled = false;
                plaierchk = true;
                break;
        }
    }
    #endregion
    #region .......  HEART .........
    /// <summary>
    /// Unity calls this each frame while the mouse button, pressed on this object's collider, is
    /// held. It clears heart_MAINSCRIPT.check for the drag; OnMouseUp sets it true again unless
    /// NOTmoVE is set.
    /// </summary>
    private void OnMouseDrag()
    {
        if (PlayerPrefs.GetString("SELECTION") == "heart" && !NOTmoVE)
        {
            heart_MAINSCRIPT.check = false;
            if (tag == "tissue")
            {
                Color color = GetComponent<SpriteRenderer>().color;
                color.a = 1;
                GetComponent<SpriteRenderer>().color = color;
            }
            if (tag == "Oxygen")
            {
                OxygenPOS.SetActive(true);
            }
            if (tag == "Glucometer")
            {
                OxygenPOS.SetActive(true);
            }
            if (tag == "ECG" || tag == "Thermomete" || tag == "Pressure")
            {
                Color color = GetComponent<SpriteRenderer>().color;
                color.a = 1;
                GetComponent<SpriteRenderer>().color = color;
                transform.parent.GetComponent<SpriteRenderer>().enabled = false;
                if(tag == "Pressure")
                {
                    transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                }
            }
            // "Container" objects never move; every other tag follows the pointer.
            if (tag != "Container")
            {
                // ScreenToWorldPoint treats z as the distance from the camera, so the dragged
                // object stays 13.8 units from it.
                Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
                     Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);
                transform.position = objPosition;
                
            }
        }
    }
    /// <summary>
    /// Set by each heart-mode press and cleared at the end of OnMouseUp, so OnMouseUp does nothing
    /// unless a heart-mode OnMouseDown came first.
    /// </summary>
    private bool checkONIT;
    /// <summary>
    /// Heart-mode press handler. It saves startingpos, shows the helper or target objects that each
    /// tag uses, and runs the one-press actions for the dropper, ventilator pipe and container.
    /// </summary>
    private void OnMouseDown()
    {
        if (PlayerPrefs.GetString("SELECTION") == "heart")
        {
            checkONIT = true;
            if (!NOTmoVE)
            {
                // While NOTmoVE is set, the old startingpos is kept, because the object is not
                // dragged anyway.
                startingpos = transform.position;
            }
            if (tag == "Spray")
            {
                if (!NOTmoVE)
                {
                    transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                }
                // On level 3 with Droper false, the Spray shows _POS[0]; otherwise it shows
                // OxygenPOS. OnMouseUp hides one of them by the same test.
                if(PlayerPrefs.GetInt("selected_level") == 3 && Droper == false )
                {
                    _POS[0].SetActive(true);
                }
                else
                {
                    OxygenPOS.SetActive(true);
                }
            }
            if (tag == "Finish" || tag == "Vantelator_PIPE00")
            {
                OxygenPOS.SetActive(true);
            }
            if (tag == "Vantelator_PIPE00")
            {
                // With Droper false, stops the parent's animation and sets its scale to (1, 1, 0).
                // With Droper true, plays BACKVANTIALTORAnimation and clears Droper.
                if (Droper == false)
                {
                    transform.parent.GetComponent<Animation>().Stop();
                    transform.parent.localScale = new Vector3(1, 1, 0);
                    OxygenPOS.SetActive(true);
                }
                else
                {
                    GetComponent<Animation>().Play("BACKVANTIALTORAnimation");
                    Droper = false;
                    // The counter lives in PlayerPrefs and is saved at once, so it outlives this
                    // object and is shared by every object that reads the key.
                    PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                    PlayerPrefs.Save();
                    // The third such press starts DOCTOR(20) on the manager and resets the counter
                    // to 0.
                    if (PlayerPrefs.GetInt(" SUCKING") == 3 )
                    {
                        StartCoroutine(heart_MAINSCRIPT.DOCTOR(20));
                        PlayerPrefs.SetInt(" SUCKING", 0);
                        PlayerPrefs.Save();
                    }
                }
            }
            if (tag == "Droper")
            {
                // Plays a drop sound and swaps to child 0's sprite. Droper is checked before
                // Droper2, and either one plays its animation, turns off the collider and starts
                // heart_W8(1), which restores everything 1 second later.
                sound.heart_heart_water_drop_fun();
                GetComponent<SpriteRenderer>().enabled = false;
                transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                if (Droper)
                {
                    GetComponent<Animation>().Play("DROPER_WORFAnimation");
                    GetComponent<CircleCollider2D>().enabled = false;
                    StartCoroutine(heart_W8(1));
                }
                else if (Droper2)
                {
                    GetComponent<Animation>().Play("DROPER_WORF01Animation");
                    GetComponent<CircleCollider2D>().enabled = false;
                    StartCoroutine(heart_W8(1));
                }
            }
            if (tag == "Laser_HAND")
            {
                transform.GetChild(0).gameObject.SetActive(true);
                sound.heart_Laser_fun(true);

                if (PlayerPrefs.GetInt("selected_level") == 3)
                {
                    OxygenPOS.SetActive(true);
                }
            }
            if (tag == "TOOL_SKIN")
            {
                transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            if (tag == "tube")
            {
                OxygenPOS.SetActive(true); 
                // The tube turns to -180 degrees and hides its child only when that child is
                // tagged "TUBE"; OnMouseUp sets -80 and shows it again.
                if(transform.GetChild(0).tag == "TUBE")
                {
                    transform.localEulerAngles = new Vector3(0, 0, -180);
                    transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                }
            }
            if (tag == "PLAS" || tag == "pin")
            {
                if (tag == "PLAS")
                {
                    transform.localEulerAngles = new Vector3(0, 0, 0);
                }
                // Shows the marker sprite on each _POS target while a "PLAS" or "pin" is held;
                // OnMouseUp hides them all.
                foreach (var item in _POS)
                {
                    item.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                }
            }
            if (tag == "scissor")
            {
                transform.localEulerAngles = new Vector3(0, 0, 48);
                // Level 2 uses _POS[1] as the scissor target; any other level uses _POS[0].
                if (PlayerPrefs.GetInt("selected_level") == 2)
                {
                    _POS[1].SetActive(true);
                }
                else
                {
                    _POS[0].SetActive(true);
                }
            }
            if (tag == "Sew")
            {
                transform.localEulerAngles = new Vector3(0, 0, -90);
                OxygenPOS.SetActive(true);
            }
            if (tag == "Twizer")
            {
                OxygenPOS.SetActive(true);
            }
            if (tag == "Stitchpin")
            {
                if (PlayerPrefs.GetInt("selected_level") == 2)
                {
                    OxygenPOS.SetActive(true);
                }
               
            }
            if(tag == "Pill" || tag == "Injection" || tag == "Gauze")
            {
                OxygenPOS.SetActive(true);
            }
            if (tag == "Container")
            {
                // Each press grows the last child and child 1's first child by 0.1 in y scale and
                // raises both by 0.1, until the last child's y scale reaches 1. For example, from
                // 0.5 it takes about five presses before the else branch runs.
                var scale = transform.GetChild(transform.childCount - 1).localScale;
                if (scale.y < 1)
                {
                    // containerFills picks the vein sprite before it is incremented: Veins[0] on
                    // the first press and Veins[1] on the fifth. Other counts leave the sprite
                    // unchanged.
                    switch (containerFills)
                    {
                        case 1 :
                            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Veins[0];
                            break;
                        case 5:
                            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Veins[1];
                            break;

                    }
                    
                    var Pos = transform.GetChild(transform.childCount - 1).position;
                    transform.GetChild(transform.childCount - 1).localScale = new Vector2(1f, scale.y + 0.1f);
                    transform.GetChild(transform.childCount - 1).position = new Vector2(Pos.x, Pos.y+0.1f);
                    scale = transform.GetChild(1).transform.GetChild(0).localScale;
                    Pos = transform.GetChild(1).transform.GetChild(0).position;
                    transform.GetChild(1).transform.GetChild(0).position = new Vector2(Pos.x, Pos.y+0.1f);
                    transform.GetChild(1).transform.GetChild(0).localScale = new Vector2(1f, scale.y + 0.1f);
                    containerFills++;
                }
                else
                {
                    // A full container loses its BoxCollider2D, so without another collider it
                    // gets no more mouse presses. It then plays container_01Animation, shows
                    // Veins[2] and calls MOVEOBJECT.
                    Destroy(GetComponent<BoxCollider2D>());
                    GetComponent<Animation>().Play("container_01Animation");
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Veins[2];
                    heart_MAINSCRIPT.MOVEOBJECT();
                    
                }
                
                 
            }
        }
    }
    /// <summary>
    /// When true, heart presses do not save startingpos, drags neither move nor change the object,
    /// releases do not restore the position, and Update's heart release branch is skipped.
    /// heart_W8(1) clears it.
    /// </summary>
    public bool NOTmoVE;
    /// <summary>
    /// Droper selects the second target for "Spray" and "Vantelator_PIPE00" and, with Droper2,
    /// which drop animation plays. heart_W8(1) clears both.
    /// </summary>
    public bool Droper = false;
    public bool Droper2 = false;
    /// <summary>
    /// Once set by heart_W8(1), later counter values of 2 on this object no longer start DOCTOR(5).
    /// </summary>
    bool scissorCHk;
    /// <summary>
    /// Heart-mode release handler. It runs only after a matching press, hides the helper objects
    /// shown on press, restores the position and rotations, and advances level steps through the "
    /// SUCKING" counter.
    /// </summary>
    private void OnMouseUp()
    {
        if (PlayerPrefs.GetString("SELECTION") == "heart")
        {
            if(checkONIT)
            {
                if (!NOTmoVE)
                {
                    heart_MAINSCRIPT.check = true;
                }
                if (tag == "tube")
                {
                    OxygenPOS.SetActive(false);
                    if (transform.GetChild(0).tag == "TUBE")
                    {
                        transform.localEulerAngles = new Vector3(0, 0, -80);
                        transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
                // "TWIZER_00" counts as done when its child sprite is visible. It is retagged
                // "Untagged", so this branch cannot fire again, and MOVEOBJECT is called.
                if (tag == "TWIZER_00")
                {
                    if(transform.GetChild(0).GetComponent<SpriteRenderer>().enabled == true)
                    {
                        tag = "Untagged";
                        heart_MAINSCRIPT.MOVEOBJECT();
                    }
                }
                if (tag == "Droper")
                {
                    if (!NOTmoVE)
                    {
                        GetComponent<SpriteRenderer>().enabled = true;
                        transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                if (tag == "Laser_HAND")
                {
                    sound.heart_Laser_fun(false);
                    transform.GetChild(0).gameObject.SetActive(false);

                    if (PlayerPrefs.GetInt("selected_level") == 3)
                    {
                        OxygenPOS.SetActive(false);
                    }
                }
                if (tag == "Spray")
                {
                    if (!NOTmoVE)
                    {
                        transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    // Uses the same level 3 and Droper test as the press, so it hides whichever of
                    // _POS[0] and OxygenPOS that test picks now.
                    if (PlayerPrefs.GetInt("selected_level") == 3 && Droper == false)
                    {
                        _POS[0].SetActive(false);
                    }
                    else
                    {
                        OxygenPOS.SetActive(false);
                    }
                }
                if (tag == "Twizer")
                {
                    OxygenPOS.SetActive(false);
                }
                if (tag == "Vantelator_PIPE00")
                {
                    // With Droper false, OxygenPOS is shown here, but the
                    // "Finish"/"Vantelator_PIPE00" check further down hides it again in the same
                    // call.
                    if (Droper == false)
                    {
                        OxygenPOS.SetActive(true);
                    }
                }
                if (tag == "Stitchpin")
                {
                    if (PlayerPrefs.GetInt("selected_level") == 2 )
                    {
                        OxygenPOS.SetActive(false);
                    }
                }
                if (!NOTmoVE)
                {
                    // Movable tools snap back to the position saved in OnMouseDown.
                    transform.position = startingpos;
                }
                if (tag == "TOOL_SKIN")
                {
                    // The press set the angle to 0, so after this turn the resting angle is -100.
                    transform.Rotate(new Vector3(0, 0, -100));
                }
                if (tag == "Vantelator_PIPE")
                {
                    // Keeps check false while the counter is above 0, overriding the reset at the
                    // top of this method.
                    if (PlayerPrefs.GetInt(" SUCKING") > 0)
                    {
                        heart_MAINSCRIPT.check = false;
                    }
                }
                if (tag == "PLAS" || tag == "pin")
                {
                    if (tag == "PLAS")
                    {
                        // The press set the angle to 0, so a released "PLAS" always rests at 90
                        // degrees.
                        transform.Rotate(new Vector3(0, 0, 90));
                    }
                    foreach (var item in _POS)
                    {
                        item.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                if (tag == "Sew")
                {
                    transform.localEulerAngles = new Vector3(0, 0, 0);
                    OxygenPOS.SetActive(false);
                }

                if (tag == "scissor")
                {
                    transform.localEulerAngles = new Vector3(0, 0, 0);
                    // Level 2 hides _POS[1] and, when the counter is 2, calls MOVEOBJECT and
                    // resets the counter. Levels 3 and 4 hide _POS[0] and, when the counter is 3
                    // and Droper is false, set Droper, reset the counter and start DOCTOR(16).
                    if (PlayerPrefs.GetInt("selected_level") == 2)
                    {
                        _POS[1].SetActive(false);
                        if (PlayerPrefs.GetInt(" SUCKING") == 2)
                        {
                            heart_MAINSCRIPT.MOVEOBJECT();
                            PlayerPrefs.SetInt(" SUCKING", 0);
                            PlayerPrefs.Save();
                        }
                    }
                    else if (PlayerPrefs.GetInt("selected_level") == 3 || PlayerPrefs.GetInt("selected_level") == 4)
                    {
                        _POS[0].SetActive(false);
                        if (PlayerPrefs.GetInt(" SUCKING") == 3 && Droper == false)
                        {
                            Droper = true;
                            PlayerPrefs.SetInt(" SUCKING", 0);
                            PlayerPrefs.Save();
                            StartCoroutine(heart_MAINSCRIPT.DOCTOR(16));
                        }
                    }
                }
                if (tag == "Finish" || tag == "Vantelator_PIPE00")
                {
                    OxygenPOS.SetActive(false);
                }
                if (tag == "Pill" || tag == "Twizer" || tag == "Injection" || tag == "Gauze" )
                {
                    OxygenPOS.SetActive(false);
                }
                // Clearing this means a later release without a new heart press does nothing.
                checkONIT = false;

            }
            
        }
    }
    /// <summary>
    /// Public reset for heart mode. It puts the object at startingpos and repeats the release
    /// effects for the same tags as Update, plus the Spray's child sprite and OxygenPOS. Unlike the
    /// callbacks, it does not check NOTmoVE.
    /// </summary>
    public void bACK()
    {
        transform.position = startingpos;
        if (tag == "ECG" || tag == "Thermomete" || tag == "Pressure") 
        {
            Color color = GetComponent<SpriteRenderer>().color;
            color.a = 0;
            GetComponent<SpriteRenderer>().color = color;
            transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            OxygenPOS.SetActive(false);
            if (tag == "Pressure")
            {
                transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        if (tag == "Glucometer")
        {   
            OxygenPOS.GetComponent<Animation>().Play("BooldTester_01Animation");
            GetComponent<SpriteRenderer>().sortingOrder = 1;
            StartCoroutine(heart_W8(0));
        }
        if (tag == "Spray")
        {
            transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
            OxygenPOS.SetActive(false);
            
        }
        
    }
    /// <summary>
    /// Case 0 hides OxygenPOS after 0.55 seconds. Case 1 is started by a dropper press. It waits 1
    /// second, restores the sprites and position, and adds one to " SUCKING". The first time the
    /// count reaches 2 on this object, it starts DOCTOR(5) and resets the count. Finally it clears
    /// NOTmoVE, Droper and Droper2 and re-enables the collider turned off on press.
    /// </summary>
    IEnumerator heart_W8(int a)
    {
        switch (a)
        {
            case 0:
                yield return new WaitForSeconds(0.55f);
                OxygenPOS.SetActive(false);
                break;
            case 1:
                yield return new WaitForSeconds(1f);
                GetComponent<SpriteRenderer>().enabled = true;
                transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                transform.position = startingpos;
                PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                PlayerPrefs.Save();
                if (PlayerPrefs.GetInt(" SUCKING") == 2)
                {
                    if (!scissorCHk)
                    {
                        scissorCHk = true;
                        StartCoroutine(heart_MAINSCRIPT.DOCTOR(5));
                        PlayerPrefs.SetInt(" SUCKING", 0);
                        PlayerPrefs.Save();
                    }
                }
                NOTmoVE = Droper = Droper2 = false;
                GetComponent<CircleCollider2D>().enabled = true;
                break;
        }
    }
    #endregion
}
