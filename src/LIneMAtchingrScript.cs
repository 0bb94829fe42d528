/*
 * Drives a tap-by-tap sequence on a patient. Four forward calls each hide one child sprite, show
 * the next and swap the injury and body sprites. A fifth call calls MAIN.MOVEOBJECT, enables the
 * skin-layer colliders and turns this object's collider off. Further calls to the public uiTouch
 * replay the steps in reverse, then play an exit animation and destroy the object. Start picks the
 * body sprite set from the saved "BOYZ" choice, OnMouseDown feeds taps in with a 0.35-second
 * lockout, and stage plus undoing hold the position in the sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LIneMAtchingrScript : MonoBehaviour
{
    public GameObject injury;
    public GameObject Body_00;
    public GameObject arow;
    public Sprite[] BODY;
    public Sprite[] injurySprite;
    public Sprite[] body2;
    public Sprite[] body3;
    public Sprite[] STAND;
    /// <summary>
    /// Step index: 0 to 4 going forward, then counting down from 3 to -1 once undoing is set.
    /// </summary>
    int stage;
    bool undoing;
    SoundManager sound;
    Vector2 mousePosition;
    GAMEMANAGERScript MAIN;

    /// <summary>
    /// Tap gate: cleared on each accepted tap and set again by W8 0.35 seconds after uiTouch runs.
    /// </summary>
    public bool overSprite2 = true;

    public bool overSprite;

    int patient;
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved choice neither case
        // below runs and the inspector's BODY sprites stay.
        patient = PlayerPrefs.GetInt("BOYZ");
        MAIN = GameObject.Find("GAMEMANAGER").GetComponent<GAMEMANAGERScript>();
        sound = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        switch (patient)
        {
            case 1:
                Body_00.GetComponent<SpriteRenderer>().sprite = body2[4];
                // Copies all but the last BODY slot. With five slots, BODY[0] to BODY[3] come from
                // the chosen set and BODY[4], shown by the rewind path, keeps its inspector
                // sprite.
                for (int i = 0; i < BODY.Length - 1; i++)
                {
                    BODY[i] = body2[i];
                }
                break;

            case 2:
                Body_00.GetComponent<SpriteRenderer>().sprite = body3[4];
                for (int i = 0; i < BODY.Length - 1; i++)
                {
                    BODY[i] = body3[i];
                }
                // Starts at child 1, so child 0 keeps its sprite while children 1 onward take
                // STAND[0], STAND[1] and so on.
                for (int i = 1; i < transform.childCount; i++)
                {
                    transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = STAND[i-1];
                }
                break;
        }
    }



   
    /// <summary>
    /// Reacts only on objects tagged "Stand". overSprite2 is cleared before overSprite is checked,
    /// and only uiTouch schedules its reset.
    /// </summary>
    void OnMouseDown()
    {
        if (tag == "Stand")
        {
            if (overSprite2)
            {
                overSprite2 = false;
                if (overSprite)
                {
                    uiTouch();
                }
            }
        }
    }
    /// <summary>
    /// Each call advances or rewinds one step. The branches are tested in order, so the call at
    /// stage 4 switches to undoing and later calls take the rewind branch.
    /// </summary>
    public void uiTouch()
    {
        // Forward: stage 0 shows child 1, stage 1 child 2, stage 2 child 3 and stage 3 child 4,
        // each leaving stage one higher, so four calls reach 4.
        if (stage < 4 && !undoing)
        {
            switch (stage)
            {
                case 0:
                    transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                    transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
                    injury.GetComponent<SpriteRenderer>().sprite = injurySprite[0];

                    switch (patient)
                    {
                        case 1:
                            Body_00.GetComponent<SpriteRenderer>().enabled = true;
                            Body_00.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                            break;
                        case 2:
                            Body_00.GetComponent<SpriteRenderer>().enabled = true;
                            Body_00.transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                            break;
                    }

                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[0];
                    
                    break;

                case 1:
                    transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                    transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
                    injury.GetComponent<SpriteRenderer>().sprite = injurySprite[1];
                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[1];
                    break;
                case 2:
                    transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                    transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = true;
                    injury.GetComponent<SpriteRenderer>().sprite = injurySprite[2];
                    // Sets the world position; rewinding step 2 puts it back at the origin.
                    injury.transform.position = new Vector3(-0.38f, 0, 0);
                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[2];
                    break;
                case 3:
                    transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = false;
                    transform.GetChild(4).GetComponent<SpriteRenderer>().enabled = true;
                    injury.SetActive(false);
                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[3];
                    break;
            }
            stage++;
        }
        else if (stage == 4 && !undoing)
        {
            // Stage drops to 3 here, so the next call, in the undoing branch, first reverses step
            // 3.
            undoing = true;
            stage--;
            MAIN.MOVEOBJECT();
            arow.SetActive(false);
            GetComponent<BoxCollider2D>().enabled = false;
            // Turns on the collider of the first child of every Skin_layer object while this
            // object's own collider is switched off.
            foreach (var item in MAIN.Skin_layer)
            {
                item.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            }
            this.enabled = false;
        }
        else if (stage > -1 && undoing)
        {
            // Each case mirrors the forward case of the same number, restoring the earlier child,
            // injury and body sprites. From 3 down to 0 this takes four calls and leaves stage at
            // -1.
            switch (stage)
            {
                case 0:
                    transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                    // Rewinding past the first step shows injurySprite[3] and BODY[4], not the
                    // sprites set in Start.
                    injury.GetComponent<SpriteRenderer>().sprite = injurySprite[3];
                    switch (patient)
                    {
                        case 1:
                            Body_00.GetComponent<SpriteRenderer>().enabled = false;
                            Body_00.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                            break;
                        case 2:
                            Body_00.GetComponent<SpriteRenderer>().enabled = false;
                            Body_00.transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
                            break;
                    }

                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[4];
                    break;

                case 1:
                    transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
                    transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                    injury.GetComponent<SpriteRenderer>().sprite = injurySprite[0];
                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[0];
                    break;
                case 2:
                    transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
                    transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = false;
                    injury.GetComponent<SpriteRenderer>().sprite = injurySprite[1];
                    injury.transform.position = new Vector3(0, 0, 0);
                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[1];
                    break;
                case 3:
                    transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = true;
                    transform.GetChild(4).GetComponent<SpriteRenderer>().enabled = false;
                    injury.SetActive(true);
                    Body_00.GetComponent<SpriteRenderer>().sprite = BODY[2];
                    break;
            }
            stage--;
        }
        else if (stage == -1 && undoing)
        {
            // Final call: stage stays at -1, the exit animation plays, and the object is destroyed
            // two seconds later.
            arow.SetActive(false);
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<Animation>().Play("Stand_01Animation");
            MAIN.MOVEOBJECT();
            Destroy(gameObject, 2f);
        }
        // Runs after every branch, so each call re-arms the tap gate after 0.35 seconds.
        StartCoroutine(W8());
    }

    IEnumerator W8()
    {
        yield return new WaitForSeconds(0.35f);
        overSprite2 = true;
    }
}
