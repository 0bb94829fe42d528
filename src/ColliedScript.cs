/*
 * Attached to many scene objects at once, this component picks its behaviour by comparing its own
 * GameObject tag with the tag of the 2D trigger collider that enters or leaves it. Trigger
 * handlers react to a dragged tool arriving: they play a sound, often lock the tool through
 * DragingScript.NOTmoVE, swap sprites and colliders, and start timed coroutines that later call
 * MAINSCRIPT.MOVEOBJECT or MAINSCRIPT.DOCTOR to move the game on. Steps that need several objects
 * count progress in PlayerPrefs keys (" SUCKING", "Joints", "TOOL_SKIN", "Shock") shared by every
 * instance, resetting most of them to 0 when a threshold is reached. Update runs gradual effects
 * such as fading and bar filling while per-instance flags are set, and the public methods serve UI
 * buttons and scrollbars.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ColliedScript : MonoBehaviour
{
    private Vector3 StartPOSCOL;
    /// <summary>
    /// Assigned in the "Pimple", "marker" and "Injury" trigger branches; SWII, marker and Injury
    /// read it directly, so it must be assigned before those callbacks fire.
    /// </summary>
    private Scrollbar scrollbar;
    /// <summary>
    /// The tool object that last triggered this instance; later coroutines, Update and UI callbacks
    /// act on it, and some exit branches clear it, so those paths rely on the matching enter branch
    /// having run first.
    /// </summary>
    public GameObject GO;
    /// <summary>
    /// Sprite frames for the scissor: index 0 is the resting frame restored on exit and set on a
    /// stitch's parent, while Scissor cycles indices 1, 2, 0, so at least three entries are needed.
    /// </summary>
    public Sprite[] scissorSS;
    /// <summary>
    /// Its role depends on this object's tag: a fill bar whose child 0 Image is the progress fill
    /// for "Oxygen" and "ECG", a scrollbar panel for "Pimple", and a collider or animated object
    /// for the tool and shock steps.
    /// </summary>
    public GameObject BAR;
    /// <summary>
    /// Like BAR, the object it refers to depends on the tag; the code mostly switches it on and
    /// off, plays its animations, or reaches into its children.
    /// </summary>
    public GameObject ECG_Tv;
    /// <summary>
    /// In marker and Injury it keeps the highest scrollbar value reached so far; in SWII it holds
    /// the current value, which decides when the tube step ends.
    /// </summary>
    float barVALUE;
    GAMEMANAGERScript MAINSCRIPT;
    SoundManager sound;
    /// <summary>
    /// tissueCHK is a per-instance flag reused by many tags: contact with a tissue or laser, the
    /// glucometer fade, whether a tool click plays the forward or back animation, and a once-only
    /// guard on exit. BARCHK lets Update fill the bar, bloodCHK keeps completion actions to a
    /// single run, and CHECKTOOLSKIN allows tool clicks.
    /// </summary>
    bool tissueCHK;bool BARCHK; bool bloodCHK;bool CHECKTOOLSKIN;
    /// <summary>
    /// Keeps the Scissor frame loop running, and in OnMouseDown it also acts as a busy lock until
    /// W8(5) clears it.
    /// </summary>
    bool scissorCHk;
    /// <summary>
    /// Both lookups are by object name, so objects named "GAMEMANAGER" and "SoundManager" with
    /// those components must exist, or the later calls through sound and MAINSCRIPT throw.
    /// </summary>
    void Start()
    {
        MAINSCRIPT = GameObject.Find("GAMEMANAGER").GetComponent<GAMEMANAGERScript>();
        sound = GameObject.Find("SoundManager").GetComponent<SoundManager>();
    }
    /// <summary>
    /// The branches form one if/else chain, so only the first matching tag pair runs. Several own
    /// tags ("artery_bandage", "Stitch", "Drop_GERMS00/01", "Spary00/01") appear in more than one
    /// branch, each with a different collider tag.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (tag == "Injection" && col.tag == "Injection")
        {
         
            sound.heart_winningSOUND_fun();
            // The injector is locked and hidden here, and GO keeps it so that W8() can show and
            // animate it again once the third injection step is done.
            col.GetComponent<DragingScript>().NOTmoVE = true;
            GO = col.gameObject;
            col.gameObject.SetActive(false);
            // Every child is switched on and then the last one is switched off again, so all
            // children except the last end up active.
            for (int a = 0; a < transform.childCount; a++)
            {
                transform.GetChild(a).gameObject.SetActive(true);
            }
            transform.GetChild(transform.childCount - 1).gameObject.SetActive(false);


        }
        else if (tag == "Stitch" && col.tag == "Stitch pin")
        {
            sound.heart_winningSOUND_fun();
            // Disabling the collider stops this stitch from being hit again, and disabling the
            // script stops its Update; the parent then shows the resting scissor sprite.
            GetComponent<BoxCollider2D>().enabled = false;

            enabled = false;
            GetComponent<SpriteRenderer>().enabled = true;
            transform.parent.GetComponent<SpriteRenderer>().sprite = scissorSS[0];

            // Stitch N enables the collider of parent child N, so the stitches open one at a time
            // in sibling order. Stitch13 ends the chain, hides the parent sprite and asks for
            // DOCTOR(8) only once, guarded by bloodCHK.
            switch (name)
            {

                case "Stitch1":
                    transform.parent.GetChild(1).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch2":
                    transform.parent.GetChild(2).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch3":
                    transform.parent.GetChild(3).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch4":
                    transform.parent.GetChild(4).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch5":
                    transform.parent.GetChild(5).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch6":
                    transform.parent.GetChild(6).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch7":
                    transform.parent.GetChild(7).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch8":
                    transform.parent.GetChild(8).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch9":
                    transform.parent.GetChild(9).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch10":
                    transform.parent.GetChild(10).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch11":
                    transform.parent.GetChild(11).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch12":
                    transform.parent.GetChild(12).GetComponent<BoxCollider2D>().enabled = true;
                    break;
                case "Stitch13":
                    transform.parent.GetComponent<SpriteRenderer>().enabled = false;
                    if (!bloodCHK)
                    {
                        bloodCHK = true;
                        // The DOCTOR coroutine is started on this component, so it stops if this
                        // object is destroyed or deactivated before it finishes.
                        StartCoroutine(MAINSCRIPT.DOCTOR(8));
                    }
                    break;

            }
        }
        else if (col.tag == "pin" && tag == "Joints")
        {
            sound.heart_COllied_fun();
            transform.GetChild(0).gameObject.SetActive(true);
            GetComponent<CircleCollider2D>().enabled = false; enabled = false;
            // PlayerPrefs is saved to disk, so a count left part-way survives a restart and is
            // added to by the next run.
            PlayerPrefs.SetInt("Joints", PlayerPrefs.GetInt("Joints") + 1);
            PlayerPrefs.Save();
            if (PlayerPrefs.GetInt("Joints") == 15)
            {
                if (!bloodCHK)
                {
                    bloodCHK = true;
                    foreach (var item in MAINSCRIPT.Skin_layer)
                    {
                        item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
                        item.transform.GetChild(0).GetComponent<ColliedScript>().enabled = true;
                    }
                    MAINSCRIPT.MOVEOBJECT();
                    PlayerPrefs.SetInt("Joints", 0);
                    PlayerPrefs.Save();
                }

            }
            // Child 1 is hidden after child 0 is shown, swapping the two visuals for a placed pin.
            transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (tag == "Hand with plates" && col.tag == "rib")
        {
            sound.heart_heart_PICker_fun();
            col.GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<DragingScript>().bACK();
            col.GetComponent<BoxCollider2D>().enabled = false;
            transform.parent.GetChild(1).gameObject.SetActive(true);
            StartCoroutine(W8(11));

        }
        else if (tag == "Pimple" && col.tag == "Injection01")
        {
            sound.heart_Injection_fun();
            col.GetComponent<SpriteRenderer>().enabled = false;
            col.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
            // Showing BAR and caching its Scrollbar prepares for SWII, which the scrollbar calls
            // and which reads scrollbar without a null check.
            BAR.SetActive(true);
            scrollbar = BAR.GetComponent<Scrollbar>();


        }
        else if (tag == "rib_HAND" && col.tag == "rib")
        {
            sound.heart_heart_PICker_fun();
            // The rib hand plays its return animation and locks its own dragging before DOCTOR(6)
            // runs.
            GetComponent<Animation>().Play("CHEST_platesBACKAnimation");
            GetComponent<DragingScript>().NOTmoVE = true;
            StartCoroutine(MAINSCRIPT.DOCTOR(6));


        }
        else if (tag == "Vantelator_PIPE00" && col.tag == "Vantelator_PIPE00")
        {
            sound.heart_COllied_fun();
            col.GetComponent<Animation>().Play();
            col.GetComponent<DragingScript>().NOTmoVE = true;
            stepCount++;
            if (stepCount == 7)
            {
                GetComponent<BoxCollider2D>().enabled = false;
                ECG_Tv.GetComponent<Animation>().Play();
                MAINSCRIPT.MOVEOBJECT();
            }

        }
        else if (col.tag == "Vantelator_PIPE" && tag == "abc")
        {
            sound.heart_COllied_fun();
            col.GetComponent<BoxCollider2D>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 0;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<Animation>().Play();

            // " SUCKING" counts several different steps with thresholds of 2, 3 or 6, so each step
            // starts from whatever an earlier step left in the key.
            PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
            PlayerPrefs.Save();
            if (PlayerPrefs.GetInt(" SUCKING") == 3)
            {
                if (PlayerPrefs.GetInt("selected_level") == 3)
                {
                    StartCoroutine(MAINSCRIPT.DOCTOR(19));
                }
                else if (PlayerPrefs.GetInt("selected_level") == 4)
                {
                    StartCoroutine(MAINSCRIPT.DOCTOR(25));
                }
                PlayerPrefs.SetInt(" SUCKING", 0);
                PlayerPrefs.Save();


                Destroy(this, 2f);
            }
        }
        else if (tag == "Stitch pin" && col.tag == "Stitch pin")
        {
            sound.heart_COllied_fun();
            Destroy(GetComponent<BoxCollider2D>());
            col.transform.parent.GetComponent<Animation>().Play();
          
            GetComponent<SpriteRenderer>().enabled = true;
            PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
            PlayerPrefs.Save();
            if (PlayerPrefs.GetInt(" SUCKING") == 6)
            {
                MAINSCRIPT.MOVEOBJECT();
                PlayerPrefs.SetInt(" SUCKING", 0);
                PlayerPrefs.Save();
            }

        }
        else if (((tag == "Drop_GERMS00") || (tag == "Drop_GERMS01")) && col.tag == "Droper")
        {

            sound.heart_COllied_fun();
            if (tag == "Drop_GERMS01")
            {
                col.GetComponent<Animation>().Play("DROPER_GERMS01POSAnimation");
                col.GetComponent<DragingScript>().Droper2 = true;
            }
            else
            {
                col.GetComponent<Animation>().Play("DROPER_GERMS00POSAnimation");
                col.GetComponent<DragingScript>().Droper = true;
            }

            col.GetComponent<DragingScript>().NOTmoVE = true;
        }
        else if (((tag == "Drop_GERMS00") || (tag == "Drop_GERMS01")) && col.tag == "blue")
        {
            Destroy(gameObject, 0.4f);
        }
        else if (tag == "artery_bandage" && col.tag == "artery_bandage")
        {
            // Retagging the bandage to "Untagged" stops it from matching any tag branch again, so
            // this branch runs once per bandage.
            col.tag = "Untagged";
            sound.heart_COllied_fun();
            GetComponent<SpriteRenderer>().enabled = true;
            col.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(MAINSCRIPT.DOCTOR(14));
            // Only the SpriteRenderer components of the last two siblings are destroyed; the
            // sibling objects stay in place.
            Destroy(transform.parent.GetChild(transform.parent.childCount - 1).GetComponent<SpriteRenderer>());
            Destroy(transform.parent.GetChild(transform.parent.childCount - 2).GetComponent<SpriteRenderer>());

        }
        else if (col.tag == "Droper" && tag == "artery_bandage")
        {
            // This is the dropper on an artery, a different collider tag from the bandage branch
            // above, so the two never both match.
            sound.heart_heart_water_drop_fun();
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<DragingScript>().Droper = true;
            col.GetComponent<Animation>().Play();
        }
        else if (tag == "scissor" && col.tag == "scissor")
        {
            sound.heart_scissor_fun();
            GO = col.gameObject;
            scissorCHk = true;
            StartCoroutine(Scissor(0));
        }
        else if (tag == "Player" && col.tag == "scissor")
        {
            sound.heart_scissor_fun();
            GO = col.gameObject;
            scissorCHk = true;
            StartCoroutine(Scissor(0));
        }
        else if (tag == "Pill" && col.tag == "Pill")
        {
            sound.heart_COllied_fun();
            ECG_Tv.SetActive(true);
            col.GetComponent<SpriteRenderer>().enabled = false;
            // W8(6) hides ECG_Tv again after 4.5 seconds and advances the game.
            StartCoroutine(W8(6));
        }
        else if (tag == "Stand" && col.tag == "Stand")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;
            col.GetComponent<SpriteRenderer>().enabled = false;
            // Reaches into this object's LIneMAtchingrScript to show its arrow, so that component
            // must be on the same object.
            GetComponent<LIneMAtchingrScript>().arow.SetActive(true);
            GetComponent<Animation>().Play("StandAnimation");

        }
        else if (col.tag == "Glucometer" && tag == "Glucometer")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;
            col.GetComponent<SpriteRenderer>().sortingOrder = 0;
            Destroy(transform.GetChild(0).gameObject);
            tissueCHK = true;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<Animation>().Play();


        }
        else if (tag == "marker" && col.tag == "marker")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;
            col.GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            // The marker's own Scrollbar is cached for marker(), and the nested hint image is
            // shown until the bar is complete.
            scrollbar = GetComponent<Scrollbar>();
            transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().enabled = true;
            // Only levels 2, 3 and 4 start MAINSCRIPT.W8(3); other levels just wait for the
            // scrollbar.
            if (PlayerPrefs.GetInt("selected_level") == 3 || PlayerPrefs.GetInt("selected_level") == 4 || PlayerPrefs.GetInt("selected_level") == 2)
            {
                StartCoroutine(MAINSCRIPT.W8(3));
            }

        }
        else if (tag == "Injury" && col.tag == "Injury")
        {
            sound.heart_winningSOUND_fun();
            GO = col.gameObject;
            col.GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            scrollbar = GetComponent<Scrollbar>();
            scrollbar.interactable = true;
            transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().enabled = true;
        }
        else if (tag == "tissue" && col.tag == "tissue")
        {
            sound.heart_tissue_box_fun();
            GO = col.gameObject;
            tissueCHK = true;
        }
        else if (tag == "heart_HAND" && col.tag == "Heart")
        {

            // The heart takes over the visuals from the hand, the parent plays the plate
            // animation, and this hand object removes itself after five seconds.
            sound.heart_heart_PICker_fun();
            col.GetComponent<Animation>().enabled = true;
            col.GetComponent<Animation>().Play();

            col.GetComponent<SpriteRenderer>().enabled = true;
            GetComponent<SpriteRenderer>().enabled = false;
            transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            transform.parent.GetComponent<Animation>().Play("HANDWITHPLATE_01Animation");
            StartCoroutine(MAINSCRIPT.DOCTOR(21));

            Destroy(gameObject, 5f);



        }
        else if (tag == "Laser" && col.tag == "Laser")
        {
            // While tissueCHK is true, Update lowers this sprite's alpha every frame; the exit
            // branch then checks whether the alpha has gone below 0.
            transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            tissueCHK = true;

        }
        else if ((tag == "Oxygen" && col.tag == "Oxygen") || (tag == "ECG" && col.tag == "ECG"))
        {
            // Setting BARCHK lets Update fill the bar while the tool stays inside; the hint image
            // is hidden and the bar slides in.
            GO = col.gameObject;
            BARCHK = true;
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            BAR.GetComponent<Animation>().Play("BAR_00Animation");

        }
        else if (tag == "Thermomete" && col.tag == "Thermomete")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;

            transform.GetChild(0).GetComponent<Image>().enabled = false;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<Animation>().Play();
            // W8(2) shows ECG_Tv with its text, hides it after 8 seconds, then advances the game
            // and sends the tool back.
            StartCoroutine(W8(2));

        }
        else if (tag == "Pressure" && col.tag == "Pressure")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<Animation>().Play();
            // W8(3) only switches ECG_Tv on after one second; it neither advances the game nor
            // returns the tool.
            StartCoroutine(W8(3));
        }
        else if (tag == "PLAS" && col.tag == "PLAS")
        {
            sound.heart_bone_crack_fun();
            GO = col.gameObject;
            col.GetComponent<Animation>().Play();

            Destroy(GetComponent<CircleCollider2D>());
            col.transform.position = new Vector2(transform.position.x, transform.position.y - 1f);
            StartCoroutine(W8(4));
        }
        else if (tag == "TOOL_SKIN" && col.tag == "TOOL_SKIN")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;
            col.GetComponent<BoxCollider2D>().enabled = false;
            col.GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = true;
            CHECKTOOLSKIN = true;


        }
        else if (tag == "tool" && col.tag == "TOOL_SKIN")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;
            col.GetComponent<BoxCollider2D>().enabled = false;
            col.GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = true;
            CHECKTOOLSKIN = true;


        }
        else if (tag == "Sew" && col.tag == "Sew")
        {
            sound.heart_winningSOUND_fun();
            GO = col.gameObject;
            ECG_Tv.SetActive(true);
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            col.GetComponent<SpriteRenderer>().enabled = false;
        }
        else if (tag == "artery_bandage" && col.tag == "Spray")
        {
            sound.heart_spray_my_fun();
            if (col.GetComponent<CircleCollider2D>().enabled == true)
            {
                col.GetComponent<CircleCollider2D>().enabled = false;
                GO = col.gameObject;
                col.GetComponent<DragingScript>().NOTmoVE = true;
                col.GetComponent<Animation>().Play();
                StartCoroutine(W8(7));
            }
        }
        else if (tag == "Stitch" && col.tag == "Spray")
        {
            sound.heart_spray_my_fun();
            // This plays the spray's particle child 1; OnTriggerExit2D stops that effect only when
            // the object's tag is "AS".
            col.transform.GetChild(1).GetComponent<ParticleSystem>().Play();

            StartCoroutine(MAINSCRIPT.DOCTOR(9));
        }
        else if (tag == "Stitch" && col.tag == "Gauze")
        {
            sound.heart_COllied_fun();
            GetComponent<BoxCollider2D>().enabled = false;
            transform.GetChild(0).gameObject.SetActive(true);
            // Every gauzed stitch turns off its collider and shows child 0, but only Stitch12 and
            // Stitch13 ask for DOCTOR(10).
            if (name == "Stitch13" || name == "Stitch12")
            {
                StartCoroutine(MAINSCRIPT.DOCTOR(10));
            }
            enabled = false;

        }
        else if (tag == "Heart" && col.tag == "Heart piker")
        {
            sound.heart_heart_PICker_fun();
            StartCoroutine(MAINSCRIPT.DOCTOR(17));

        }
        else if (tag == "Hand with plates" && col.tag == "Heart")
        {
            sound.heart_heart_PICker_fun();
            // The heart is hidden, its sorting orders are raised for later display, and the next
            // sibling of this hand is shown before DOCTOR(18).
            col.GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 1;
            col.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 6;
            col.transform.GetChild(0).gameObject.SetActive(false);
            transform.parent.GetChild(2).gameObject.SetActive(true);
            StartCoroutine(MAINSCRIPT.DOCTOR(18));

        }
        else if ((tag == "Spary00") && col.tag == "Spray")
        {
            sound.heart_spray_my_fun();
            GO = col.gameObject;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<Animation>().Play("Spary01Animation");
            StartCoroutine(W8(7));
        }
        else if ((tag == "Spary01") && col.tag == "Spray")
        {
            sound.heart_spray_my_fun();
            GO = col.gameObject;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.GetComponent<Animation>().Play("Spary00Animation");
            StartCoroutine(W8(7));
        }
        else if (tag == "Twizer" && col.tag == "Twizer")
        {
            sound.heart_COllied_fun();
            GO = col.gameObject;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = true;
            // Retagging this object to "Player" moves its next scissor contact into the "Player"
            // branches instead of this one.
            tag = "Player";
            col.GetComponent<BoxCollider2D>().enabled = false;
            col.GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<DragingScript>().NOTmoVE = true;
            col.transform.position = col.GetComponent<DragingScript>().startingpos;
            StartCoroutine(W8(8));
        }
        else if (tag == "SUCKING" && col.tag == "SUCKING")
        {
            GO = col.gameObject;
            GetComponent<Animation>().Play();
            tissueCHK = true;
            StartCoroutine(W8(9));
        }

        else if (tag == "TWIZER_00" && col.tag == "TWIZER_00")
        {
            sound.heart_COllied_fun();
            col.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
            transform.GetComponent<SpriteRenderer>().enabled = false;
            // Shows the tweezer's child sprite, then hides and removes this object after 0.2
            // seconds.
            Destroy(gameObject, 0.2f);
        }
        else if (col.tag == "Shock" && (tag == "Spary00" || tag == "Spary01"))
        {
            GO = col.gameObject;
            col.transform.parent.GetComponent<Animation>().Play();
            Destroy(GetComponent<BoxCollider2D>());
            col.transform.parent.GetComponent<DragingScript>().NOTmoVE = true;
            PlayerPrefs.SetInt("Shock", PlayerPrefs.GetInt("Shock") + 1);
            PlayerPrefs.Save();
            if (PlayerPrefs.GetInt("Shock") == 2)
            {
                StartCoroutine(W8(10));
            }
        }
    }
    
   

    /// <summary>
    /// Mirrors the enter chain for the tags that need to undo an effect or finish a step when the
    /// tool leaves.
    /// </summary>
    private void OnTriggerExit2D(Collider2D col)
    {
        if (tag == "tissue" && col.tag == "tissue")
        {
            tissueCHK = false;
        }

        else if (tag == "AS" && col.tag == "Spray")
        {
            col.transform.GetChild(1).GetComponent<ParticleSystem>().Stop();
        }
        else if (tag == "TUBE" && col.tag == "TUBE")
        {
            sound.heart_COllied_fun();
            GetComponent<CircleCollider2D>().enabled = false;
            GetComponent<Animation>().Play();
            if (tissueCHK == false)
            {
                tissueCHK = true;

                PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                PlayerPrefs.Save();
                if (PlayerPrefs.GetInt(" SUCKING") == 3)
                {
                    MAINSCRIPT.MOVEOBJECT();
                    PlayerPrefs.SetInt(" SUCKING", 0);
                    PlayerPrefs.Save();
                }
            }
        }
        else if (tag == "scissor" && col.tag == "Stitch pin")
        {

            GetComponent<SpriteRenderer>().enabled = false;
            transform.GetChild(0).gameObject.SetActive(true);
            GetComponent<CircleCollider2D>().enabled = false;
            PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
            PlayerPrefs.Save();
            if (PlayerPrefs.GetInt(" SUCKING") == 3)
            {
                StartCoroutine(MAINSCRIPT.DOCTOR(23));
                PlayerPrefs.SetInt(" SUCKING", 0);
                PlayerPrefs.Save();
            }
        }
        else if (tag == "SUCKING" && col.tag == "SUCKING")
        {
            // Clearing tissueCHK here is what makes the pending W8(9) skip its finishing work when
            // the tool is pulled away early.
            GetComponent<Animation>().Stop();
            tissueCHK = false;

        }
        else if ((tag == "Oxygen" && col.tag == "Oxygen") || (tag == "ECG" && col.tag == "ECG"))
        {
            GO =null;
            BARCHK = false;
            transform.GetChild(0).GetComponent<Image>().enabled = true;
            BAR.GetComponent<Animation>().Play("BAR_01Animation");
            // Leaving before the bar is full drops it to 0, so the fill must start again; a full
            // bar is kept so the completion already handled in Update is left alone.
            if (BAR.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
            {
                BAR.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;

            }

        }
        else if (tag == "Laser" && col.tag == "Laser")
        {
            transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
            tissueCHK = false;
            // Update lowers alpha by 0.02 per frame of contact, so from 1 it takes about 51 frames
            // to go below 0. Only then does the object count towards " SUCKING", where 2 advances
            // the game, and destroy itself.
            if (GetComponent<SpriteRenderer>().color.a < 0)
            {
                PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                PlayerPrefs.Save();
                if (PlayerPrefs.GetInt(" SUCKING") == 2)
                {
                    if (!bloodCHK)
                    {
                        bloodCHK = true;
                        MAINSCRIPT.MOVEOBJECT();
                        PlayerPrefs.SetInt(" SUCKING", 0);
                        PlayerPrefs.Save();
                    }


                }
                Destroy(gameObject, 0.1f);

            }

        }
        else if  (tag == "scissor" && col.tag == "scissor")
        {
            // Restores the resting scissor sprite and stops the Scissor loop, then disables this
            // collider and counts the cut once through the tissueCHK guard.
            scissorCHk = false;
            col.GetComponent<SpriteRenderer>().sprite = scissorSS[0];
            GO = null;
            GetComponent<SpriteRenderer>().enabled = true;
            GetComponent<CircleCollider2D>().enabled = false;
            if (tissueCHK == false)
            {
                tissueCHK = true;
                PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                PlayerPrefs.Save();
            }
        }
        else if  (tag == "Player" && col.tag == "scissor")
        {
            // Same as the scissor exit, but on a retagged "Player" object, which disables its
            // BoxCollider2D.
            scissorCHk = false;
            col.GetComponent<SpriteRenderer>().sprite = scissorSS[0];
            GetComponent<BoxCollider2D>().enabled = false;
            if (tissueCHK == false)
            {
                tissueCHK = true;
                PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                PlayerPrefs.Save();
            }
        }

    }
    /// <summary>
    /// OnMouseDown needs a collider on this object. For tool tags, scissorCHk blocks further clicks
    /// until W8(5) clears it, and tissueCHK picks the forward animation on the first pass and the
    /// back animation once W8(5) has set it.
    /// </summary>
    private void OnMouseDown()
    {
        if (tag == "TOOL_SKIN" && CHECKTOOLSKIN && !scissorCHk)
        {
            scissorCHk = true;
            switch (name)
            {
                case "tool 1":
                    if (!tissueCHK)
                    {
                        transform.parent.GetComponent<Animation>().Play("Tool_SKINAnimation");
                    }
                    else
                    {
                        transform.parent.GetComponent<Animation>().Play("Tool_SKINbackAnimation");
                    }
                    break;
                case "tool 1 (1)":
                    if (!tissueCHK)
                    {
                        transform.parent.GetComponent<Animation>().Play("Tool_SKIN_00Animation");
                    }
                    else
                    {
                        transform.parent.GetComponent<Animation>().Play("Tool_SKIN_00backAnimation");
                    }
                    break;
            }
            StartCoroutine(W8(5));

        }
        if (tag == "tool" && CHECKTOOLSKIN && !scissorCHk)
        {
            scissorCHk = true;
            switch (name)
            {
                case "tool 1 11":
                    if (!tissueCHK)
                    {
                        transform.parent.GetComponent<Animation>().Play("LUNGS1_00Animation");
                    }
                    else
                    {
                        transform.parent.GetComponent<Animation>().Play("LUNGS1_01Animation");
                    }
                    break;
                case "tool 1 22":
                    if (!tissueCHK)
                    {
                        transform.parent.GetComponent<Animation>().Play("LUNGS2_00Animation");
                    }
                    else
                    {
                        transform.parent.GetComponent<Animation>().Play("LUNGS2_01Animation");
                    }
                    break;
            }
            StartCoroutine(W8(5));

        }
        // On level 1 a click on the heart turns off its collider, hides the last child and runs
        // W8(12).
        if (tag == "Heart" && PlayerPrefs.GetInt("selected_level") == 1)
        {
            GetComponent<CircleCollider2D>().enabled = false;
            transform.GetChild(transform.childCount - 1).gameObject.SetActive(false);
            StartCoroutine(W8(12));
        }
        // Each click on a pipe adds 1 to " SUCKING". The third click asks for DOCTOR(22) on levels
        // 3 and 4, and the key is reset on every level.
        if (tag == "Vantelator_PIPE")
        {
            GetComponent<Animation>().Play();
            BAR.SetActive(false);

            PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
            PlayerPrefs.Save();
            if (PlayerPrefs.GetInt(" SUCKING") == 3)
            {
                if (PlayerPrefs.GetInt("selected_level") == 3 || PlayerPrefs.GetInt("selected_level") == 4)
                {
                    
                    StartCoroutine(MAINSCRIPT.DOCTOR(22));
                }
                PlayerPrefs.SetInt(" SUCKING", 0);
                PlayerPrefs.Save();
            }
        }
    }
    /// <summary>
    /// Frames advance 1, 2, 0, 1, 2, 0 every 0.15 seconds on GO's sprite while scissorCHk is true.
    /// The inner check makes the loop end only after a wait, and GO must not be cleared while the
    /// loop runs.
    /// </summary>
    IEnumerator Scissor(int step)
    {
        switch (step)
        {
            case 0:
                
                    int frame = 1;
                    while (scissorCHk)
                    {
                        if (scissorCHk)
                        { if (frame == 3)
                            {

                                frame = 0;

                            }
                            GO.GetComponent<SpriteRenderer>().sprite = scissorSS[frame]; frame++;
                            yield return new WaitForSeconds(0.15f);
                        }
                    }
                
                break;

        }

    }
    // Update is called once per frame
    void Update()
    {
        // Per-frame effects run only while tissueCHK is set by the matching trigger, and each
        // applies only to its own tag.
        if (tissueCHK)
        {
            if (tag == "tissue")
            {
                Color tissueColor = GetComponent<Image>().color;
                Color toolColor = GO.GetComponent<SpriteRenderer>().color;
                if (tissueColor.a > 0)
                {
                    // The chained assignment lowers the tissue alpha by 0.006 and copies the new
                    // value into the tool's green and blue, tinting the tool towards red. From
                    // alpha 1, about 167 frames of contact empty the tissue.
                    toolColor.g = toolColor.b = tissueColor.a = tissueColor.a - 0.006f;
                    GetComponent<Image>().color = tissueColor;
                    GO.GetComponent<SpriteRenderer>().color = toolColor;
                }
                else
                {
                    // With the tissue gone, the tool is locked, sent back and made transparent
                    // every frame, while bloodCHK lets MOVEOBJECT run only once.
                    GO.GetComponent<DragingScript>().NOTmoVE = true;
                    GO.GetComponent<DragingScript>().bACK();
                    toolColor.a = 0;
                    GO.GetComponent<SpriteRenderer>().color = toolColor;
                    if (!bloodCHK)
                    {
                        bloodCHK = true;
                        MAINSCRIPT.MOVEOBJECT();
                    }
                }
            }
            if (tag == "Laser")
            {
                Color color = GetComponent<SpriteRenderer>().color;
                color.a = color.a - 0.02f;
                GetComponent<SpriteRenderer>().color = color;
            }
            if (tag == "Glucometer")
            {
                Color color = GetComponent<SpriteRenderer>().color;
                // Alpha rises by 0.01 per frame, about 100 frames from 0 to 1. At full opacity,
                // bloodCHK lets the alpha reset to 0 and W8(2) start only once.
                if (color.a < 1 && !bloodCHK)
                {
                    color.a = color.a + 0.01f;
                    GetComponent<SpriteRenderer>().color = color;
                }
                else if (!bloodCHK)
                {
                    bloodCHK = true;
                    color.a = 0;
                    GetComponent<SpriteRenderer>().color = color;
                   
                    StartCoroutine(W8(2));
                }
            }
        }
        // The fill grows by 0.01 per frame, so an empty bar is full after about 100 frames. ready
        // stops the completion from repeating while the bar stays full, and W8(0) or W8(1) sets it
        // back to true.
        if (BARCHK)
        {
            if (BAR.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
            {
                BAR.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.01f;
            }
            else
            {
                if (ready)
                {
                   
                    ready = false;
                    GO.GetComponent<DragingScript>().NOTmoVE = true;
                    if (tag == "Oxygen")
                    {
                        sound.heart_Oxygen_fun();
                        GO.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                        GO.GetComponent<Animation>().Play();
                        StartCoroutine(W8(0));
                    }
                    else if (tag == "ECG")
                    {
                        sound.heart_COllied_fun();
                        ECG_Tv.SetActive(true);
                        StartCoroutine(W8(1));
                    }
                }
            }

        }

    }
    /// <summary>
    /// Runs the numbered delayed steps started by the trigger, click and Update code; the number
    /// passed in chooses the case, and each case relies on the fields its caller set up, GO above
    /// all.
    /// </summary>
    IEnumerator W8(int a)
    {
        switch (a)
        {
            case 0:
                // After the oxygen effect has played for six seconds, the tool returns and the bar
                // is reset. The object is then destroyed, which also ends this coroutine.
                yield return new WaitForSeconds(6f);
                GO.GetComponent<DragingScript>().bACK();

                MAINSCRIPT.MOVEOBJECT();
                
                BAR.GetComponent<Animation>().Play("BAR_01Animation");
                BAR.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
                ready = true;
                Destroy(gameObject);
                break;
            case 1:
                yield return new WaitForSeconds(1f);
                
                ECG_Tv.GetComponent<Animation>().Play("TV_MAINAnimation");
                yield return new WaitForSeconds(6f);
                ECG_Tv.GetComponent<Animation>().Play("TV_01Animation");
                GO.GetComponent<DragingScript>().bACK();

                MAINSCRIPT.MOVEOBJECT();
                BAR.GetComponent<Animation>().Play("BAR_01Animation");
                BAR.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
                ready = true;
                // Destroy takes effect at the end of the frame, so deactivating ECG_Tv on the next
                // line still runs.
                yield return new WaitForSeconds(1f);
                Destroy(gameObject);
                ECG_Tv.SetActive(false);
                break;
            case 2:
                yield return new WaitForSeconds(1f);
                // The Glucometer path tells the text script its AAA flag before starting it and
                // keeps the screen up for 15 seconds; other tags show it for 8.
                if (tag == "Glucometer")
                {
                    ECG_Tv.transform.GetChild(0).GetComponent<TXTScript>().AAA = true;
                    ECG_Tv.SetActive(true);
                    ECG_Tv.transform.GetChild(0).GetComponent<TXTScript>().MyStart();
                    yield return new WaitForSeconds(15);
                    ECG_Tv.SetActive(false);
                }
                else
                {
                    ECG_Tv.SetActive(true);
                    ECG_Tv.transform.GetChild(0).GetComponent<TXTScript>().MyStart();
                    yield return new WaitForSeconds(8);
                    ECG_Tv.SetActive(false);
                }
                MAINSCRIPT.MOVEOBJECT();
                GO.GetComponent<DragingScript>().bACK();
                break;
            case 3:
                yield return new WaitForSeconds(1f);
                ECG_Tv.SetActive(true);

                break;
            case 4:
                yield return new WaitForSeconds(1f);
                // PLAS plasters add to the same "Joints" key as the pins in OnTriggerEnter2D. The
                // one that reaches 15 asks for DOCTOR(4), turns off the skin-layer colliders and
                // resets the key.
                transform.parent.GetComponent<SpriteRenderer>().enabled = false;
                PlayerPrefs.SetInt("Joints", PlayerPrefs.GetInt("Joints") + 1);
                PlayerPrefs.Save();
                if (PlayerPrefs.GetInt("Joints") == 15)
                {
                    if (!bloodCHK)
                    {
                        StartCoroutine(MAINSCRIPT.DOCTOR(4));
                        bloodCHK = true;
                        foreach (var item in MAINSCRIPT.Skin_layer)
                        {
                            item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
                        }
                        PlayerPrefs.SetInt("Joints", 0);
                        PlayerPrefs.Save();
                    }
                }
                transform.GetChild(0).gameObject.SetActive(false);
                break;
            case 5:
                yield return new WaitForSeconds(1.3f);
                GO.GetComponent<SpriteRenderer>().enabled = true;
                GO.GetComponent<BoxCollider2D>().enabled = true;
                // Two tool clicks complete a pass, counted in "TOOL_SKIN". tissueCHK tells the
                // first pass, where the tools are not yet opened, from the second, and each tag
                // and pass opens a different next step.
                PlayerPrefs.SetInt("TOOL_SKIN", PlayerPrefs.GetInt("TOOL_SKIN") + 1);
                PlayerPrefs.Save();
                if (PlayerPrefs.GetInt("TOOL_SKIN") == 2)
                {
                    if (tag == "TOOL_SKIN" && !tissueCHK)
                    {
                        foreach (var item in MAINSCRIPT.Skin_layer)
                        {
                            item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
                            item.transform.GetChild(0).GetComponent<ColliedScript>().enabled = false;

                        }
                        MAINSCRIPT.MOVEOBJECT();
                    }
                    else if (tag == "TOOL_SKIN" && tissueCHK)
                    {
                        GO.gameObject.SetActive(false);
                        foreach (var item in MAINSCRIPT.Skin_layer)
                        {
                            item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
                            item.transform.GetChild(0).GetComponent<ColliedScript>().enabled = false;

                        }
                        BAR.GetComponent<BoxCollider2D>().enabled = true;
                        BAR.GetComponent<LIneMAtchingrScript>().enabled = true;
                        BAR.GetComponent<LIneMAtchingrScript>().arow.SetActive(true);
                    }
                    if (tag == "tool" && !tissueCHK)
                    {
                        GO.gameObject.SetActive(false);
                        foreach (var item in MAINSCRIPT.Lungs)
                        {
                            item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
                            item.transform.GetChild(0).GetComponent<ColliedScript>().enabled = false;

                        }
                        // On the first "tool" pass, level 2 asks for DOCTOR(13), levels 3 and 4
                        // advance the game, and any other level activates ECG_Tv's collider,
                        // script and last child.
                        if (PlayerPrefs.GetInt("selected_level") == 2)
                        {
                            StartCoroutine(MAINSCRIPT.DOCTOR(13));
                        }
                        else if (PlayerPrefs.GetInt("selected_level") == 3 || PlayerPrefs.GetInt("selected_level") == 4)
                        {
                            MAINSCRIPT.MOVEOBJECT();
                        }
                        else
                        {
                            ECG_Tv.GetComponent<CircleCollider2D>().enabled = true;
                            ECG_Tv.GetComponent<ColliedScript>().enabled = true;
                            ECG_Tv.transform.GetChild(ECG_Tv.transform.childCount - 1).gameObject.SetActive(true);
                        }

                    }
                    else if (tag == "tool" && tissueCHK)
                    {
                        GO.gameObject.SetActive(false);
                        foreach (var item in MAINSCRIPT.Lungs)
                        {
                            item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
                            item.transform.GetChild(0).GetComponent<ColliedScript>().enabled = false;

                        }
                        BAR.transform.parent.GetComponent<Animation>().Play("HANDWITHPLATE_00Animation");
                        BAR.GetComponent<CircleCollider2D>().enabled = false;
                        BAR.GetComponent<ColliedScript>().enabled = false;
                        BAR.transform.parent.GetChild(1).GetComponent<BoxCollider2D>().enabled = true;
                        BAR.transform.parent.GetChild(1).GetComponent<DragingScript>().enabled = true;
                       StartCoroutine(MAINSCRIPT.DOCTOR(7));
                    }
                    PlayerPrefs.SetInt("TOOL_SKIN", 0);
                    PlayerPrefs.Save();
                }
                // Every click sets tissueCHK, so the next click plays the back animation, and
                // clearing scissorCHk after 0.3 seconds lets clicks in again.
                tissueCHK = true;
                yield return new WaitForSeconds(0.3f);
                scissorCHk = false;
                break;
            case 6:
                yield return new WaitForSeconds(4.5f);
                ECG_Tv.SetActive(false);
                MAINSCRIPT.MOVEOBJECT();
                break;
            case 7:
                yield return new WaitForSeconds(0.5f);
                GO.transform.GetChild(1).GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds(1.5f);
                GO.GetComponent<DragingScript>().bACK();
                GO.GetComponent<DragingScript>().NOTmoVE = false;
                // The spray is sent back, made draggable again and straightened. The second spray
                // in " SUCKING" also sets its Droper flag and advances the game.
                GO.transform.localEulerAngles = new Vector3(0, 0, 0);
                PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                PlayerPrefs.Save();
                if (PlayerPrefs.GetInt(" SUCKING") == 2)
                {
                    GO.GetComponent<DragingScript>().Droper = true;
                    MAINSCRIPT.MOVEOBJECT();
                    PlayerPrefs.SetInt(" SUCKING", 0);
                    PlayerPrefs.Save();
                }
                if (tag == "artery_bandage")
                {
                    StartCoroutine(MAINSCRIPT.DOCTOR(15));
                }

                break;
            case 8:
                yield return new WaitForSeconds(1.5f);
                // After 1.5 seconds the tweezer GO is shown, given its collider and made draggable
                // again; the second use in " SUCKING" advances the game.
                GO.GetComponent<BoxCollider2D>().enabled = true;
                GO.GetComponent<SpriteRenderer>().enabled = true;
                GO.GetComponent<DragingScript>().NOTmoVE = false;
                PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                PlayerPrefs.Save();
                if (PlayerPrefs.GetInt(" SUCKING") == 2)
                {
                    MAINSCRIPT.MOVEOBJECT();
                    PlayerPrefs.SetInt(" SUCKING", 0);
                    PlayerPrefs.Save();
                }
                break;
            case 9:
                yield return new WaitForSeconds(2);
                // Finishes only if the sucking tool is still in contact after two seconds;
                // otherwise nothing happens and the object stays.
                if (tissueCHK)
                {
                    sound.heart_SUCKING_fun();
                    GO.GetComponent<Animation>().Play();
                    PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
                    PlayerPrefs.Save();
                    if (PlayerPrefs.GetInt(" SUCKING") == 2)
                    {
                        MAINSCRIPT.MOVEOBJECT();
                        PlayerPrefs.SetInt(" SUCKING", 0);
                        PlayerPrefs.Save();
                    }
                    Destroy(gameObject);
                }
                break;
            case 10:
                sound.heart_shockeletric_fun();
                yield return new WaitForSeconds(0.5f);
                transform.parent.GetComponent<Animation>().Play();
                yield return new WaitForSeconds(2f);
                transform.parent.GetComponent<Animation>().Stop();
                // Each sibling's GO is the Shock collider that hit it, and the DragingScript sits
                // on that collider's parent, so both paddles are unlocked and sent back.
                transform.parent.GetChild(0).GetComponent<ColliedScript>().GO.transform.parent.GetComponent<DragingScript>().NOTmoVE = false;
                transform.parent.GetChild(0).GetComponent<ColliedScript>().GO.transform.parent.GetComponent<DragingScript>().bACK();
                transform.parent.GetChild(1).GetComponent<ColliedScript>().GO.transform.parent.GetComponent<DragingScript>().NOTmoVE = false;
                transform.parent.GetChild(1).GetComponent<ColliedScript>().GO.transform.parent.GetComponent<DragingScript>().bACK();
                transform.parent.GetChild(2).GetComponent<SpriteRenderer>().enabled =false;
                transform.parent.parent.GetChild(2).GetComponent<Animation>().Play();
                for (int bb = 0; bb < BAR.transform.childCount; bb++)
                {
                    BAR.transform.GetChild(bb).GetComponent<DragingScript>().Droper = true;
                  
                }
                ECG_Tv.SetActive(true);
                for (int bb = 0; bb < ECG_Tv.transform.childCount; bb++)
                {
                    // Every child of ECG_Tv is turned to a 180-degree Z rotation after it is
                    // switched on.
                    ECG_Tv.transform.GetChild(bb).localEulerAngles =new Vector3(0,0,180);

                }
                break;
            case 11:


                // Resetting "TOOL_SKIN" before the lung colliders open makes the next tool clicks
                // count from 0.
                PlayerPrefs.SetInt("TOOL_SKIN", 0);
                PlayerPrefs.Save();
                yield return new WaitForSeconds(1);
                transform.parent.GetComponent<Animation>().Play("HANDWITHPLATE_01Animation");
                yield return new WaitForSeconds(1);
                GetComponent<CircleCollider2D>().enabled = false;
                foreach (var item in MAINSCRIPT.Lungs)
                {
                    item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
                   
                }
                MAINSCRIPT.MOVEOBJECT();
                enabled = false;

                break;
            case 12:
                yield return new WaitForSeconds(0.5f);
                ECG_Tv.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                MAINSCRIPT.MOVEOBJECT();
                enabled = false;
                break;

        }
    }
    /// <summary>
    /// Shared by InjectionBTN, which moves it from 1 to 4, and the ventilator pipe branch, which
    /// moves it to 7; an object that uses both would mix the two counts.
    /// </summary>
    int stepCount = 1;
    /// <summary>
    /// Shared by the injection steps and the bar-completion guard in Update; both clear it while a
    /// step is running and set it back when the step ends.
    /// </summary>
    bool ready = true;
    /// <summary>
    /// Three presses play the three injection animations in turn, and each press locks input until
    /// W8() sets ready again. A press while locked asks for DOCTOR(12), and a ready press on any
    /// other tag does nothing.
    /// </summary>
    public void InjectionBTN()
    {

        if (tag == "Injection" && ready)
        {
            ready = false;
            switch (stepCount)
            {
                case 1:
                    GetComponent<Animation>().Play("Injection01Animation");
                    stepCount += 1;
                    break;
                case 2:
                    GetComponent<Animation>().Play("Injection02Animation");
                    stepCount += 1;
                    break;
                case 3:
                    GetComponent<Animation>().Play("Injection03Animation");
                    stepCount += 1;
                    break;
            }

            StartCoroutine(W8());
        }else if (!ready) {
            StartCoroutine(MAINSCRIPT.DOCTOR(12));
        }
    }
    IEnumerator W8()
    {
       
        yield return new WaitForSeconds(0.5f);
        // After the third press stepCount is 4, so the hidden injector GO is shown and animated,
        // the game advances, and this object is destroyed; earlier presses just play the sound and
        // unlock.
        if (stepCount == 4)
        {
            GO.SetActive(true);
            GO.GetComponent<DragingScript>().NOTmoVE = true;
            GO.GetComponent<Animation>().Play();
            GO.transform.GetChild(2).GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1);
            MAINSCRIPT.MOVEOBJECT();
            Destroy(gameObject, 0.3f);
        }
        else
        {
            sound.heart_Injection_fun();
            ready = true;
        }

    }
    public void SWII()
    {

        // barVALUE takes the value before clamping, so a drag below 0.72 leaves it under 1 and the
        // tube can't finish on that call.
        barVALUE = scrollbar.value;
			
		if (scrollbar.value < 0.72f)
		{
			scrollbar.value = 0.72f;
            }
        else
        {
               
            barVALUE = scrollbar.value;
            // The fill is half the scrollbar value, for example 0.8 gives 0.4. The chained
            // assignment adds the value to blue and copies the result into green, raising both
            // each call.
            BAR.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().fillAmount = scrollbar.value / 2;
            Color color = GetComponent<SpriteRenderer>().color;
            color.g = color.b += scrollbar.value;
            GetComponent<SpriteRenderer>().color = color;
            }
        // Once the value reaches 1, the scrollbar is locked and the object is retagged "TUBE", so
        // the "TUBE" exit branch handles it from then on.
        if (barVALUE >= 1f)
        {
            scrollbar.interactable = false;
            tag = "TUBE";
            StartCoroutine(FinishTube());
        }
    }
    IEnumerator FinishTube()
    {
        yield return new WaitForSeconds(1.5f);
        ECG_Tv.GetComponent<SpriteRenderer>().enabled = true;
        ECG_Tv.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
        BAR.SetActive(false);
        scrollbar = null;
        // The finished tube counts in " SUCKING", and the third count advances the game and resets
        // the key.
        PlayerPrefs.SetInt(" SUCKING", PlayerPrefs.GetInt(" SUCKING") + 1);
        PlayerPrefs.Save();
        if (PlayerPrefs.GetInt(" SUCKING") == 3)
        {
            MAINSCRIPT.MOVEOBJECT();
            PlayerPrefs.SetInt(" SUCKING", 0);
            PlayerPrefs.Save();
        }
    }
    public void marker()
    {
        // barVALUE only rises, so dragging the scrollbar back never shrinks the fill.
        if (barVALUE < scrollbar.value)
        {
            barVALUE = scrollbar.value;
            transform.GetChild(0).GetComponent<Image>().fillAmount = barVALUE;
        }
        // When the mark is complete, the marker tool is shown, locked and sent back, the scrollbar
        // and hint are disabled, the next sibling appears, and bloodCHK keeps MOVEOBJECT to one
        // call.
        if (barVALUE >= 1f)
        {
            GO.GetComponent<SpriteRenderer>().enabled = true;
            GO.GetComponent<DragingScript>().NOTmoVE = true;
            GO.GetComponent<DragingScript>().bACK();
            scrollbar.interactable = false;
            transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().enabled = false;
			transform.parent.GetChild(1).gameObject.SetActive(true);
			barVALUE = 0;
            if (!bloodCHK)
            {
                bloodCHK = true;
                MAINSCRIPT.MOVEOBJECT();
            }

        }
    }
    public void Injury()
    {
        // Like marker, the cut only grows, and both fill images follow the highest value reached,
        // with a blade sound for each increase.
        if (barVALUE < scrollbar.value)
        {
            sound.heart_Surgical_blade_fun();
            barVALUE = scrollbar.value;
            transform.GetChild(0).GetComponent<Image>().fillAmount = barVALUE;
            transform.GetChild(1).GetComponent<Image>().fillAmount = barVALUE;
        }
        if (barVALUE >= 1f)
        {
            GO.GetComponent<SpriteRenderer>().enabled = true;
            GO.GetComponent<DragingScript>().NOTmoVE = true;
            GO.GetComponent<DragingScript>().bACK();
            scrollbar.interactable = false;
            transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().enabled = false;
            if (!bloodCHK)
            {
                bloodCHK = true;
                MAINSCRIPT.MOVEOBJECT();
            }
        }
    }
}
