/*
 * Runs one surgery level of the game. It reads the chosen level and body variant from PlayerPrefs,
 * builds a queue of tool indices for that level, and presents the tools one at a time. MOVEOBJECT
 * starts the W8() coroutine, which retires the current tool, takes the next index into OBJECTS and
 * sets check, so Update slides the new tool from POSTOTOOLS[0] to POSTOTOOLS[1] and pulses its
 * scale while the retired one slides out to POSTOTOOLS[2]. DOCTOR(int) holds numbered scene steps
 * that swap panels, enable colliders and often call MOVEOBJECT to advance. An empty queue makes
 * W8() start the completion step, which saves 60 more coins and animates the counter through
 * CoinIncreament.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class GAMEMANAGERScript : MonoBehaviour {
    /// <summary>
    /// Anchor points for tool motion: index 0 is where a new tool appears (only its x is used),
    /// index 1 is where it stops and pulses, and index 2 is where a retired tool slides off before
    /// it is hidden.
    /// </summary>
    public GameObject[] POSTOTOOLS;
    /// <summary>
    /// Tool objects indexed by the numbers placed in toolQueue, so each queued value must be a
    /// valid index here.
    /// </summary>
    public GameObject[] OBJECTS;
    public GameObject[] Skin_layer;
    public GameObject[] Lungs;
    public GameObject[] Heart;
    public GameObject[] BODY;
    public GameObject[] BODY2;
    /// <summary>
    /// Items re-tinted gray for body variant 2; element 0 must carry a UI Image and every later
    /// element a SpriteRenderer.
    /// </summary>
    public GameObject[] BLACK;
    public Sprite[] Music;
    private int selected_level;
    /// <summary>
    /// Filled once in Start with the tool order for the selected level and drained by W8(), one
    /// index per call.
    /// </summary>
    private Queue<int> toolQueue = new Queue<int>();
    /// <summary>
    /// Starts at -1 so the first W8() call has no previous tool to send away; from 0 upward a tool
    /// is on screen and must leave first.
    /// </summary>
    private int toolsShown = -1;
    /// <summary>
    /// Body variant index read from PlayerPrefs; it indexes BODY and BODY2, so it must be within
    /// both arrays.
    /// </summary>
    private int BOYZ;
    public GameObject MusicGO;
    public GameObject Doctor;
    public GameObject Settings;
    public GameObject BP_REPORT;
    public GameObject VantelatorCAN;
    public GameObject VantelatorCAN2;
    public GameObject PAUSE;
    public GameObject Vantelator_Panel;
    public  GameObject Great_Job;
    public  GameObject Heart_AortaPanel;
    public GameObject Panel_Warning;
    public  GameObject FADESCREEN;
    public  GameObject Content;
  
    public GameObject Surgery;
    public GameObject Scrollbarmarker;
    public GameObject ScrollbarBLADE;
    public GameObject Hand_with_plates;
    public GameObject Cutted_ribs;
    public GameObject Veins_Blockage;
    public GameObject Vantelator_PIPE_DOPe;
    public GameObject scissorpos;
    public GameObject WATECH_vIdeo;
    public GameObject dill;
    GameObject tool;
    GameObject leavingTool;
    Vector2 toolScale;
    /// <summary>
    /// While true, Update moves and pulses the current tool; W8() sets it when a tool is shown and
    /// clears it when the queue runs out.
    /// </summary>
    public bool check;
    bool toolLeaving;
    /// <summary>
    /// Direction of the idle pulse: true grows toward SIZE_X, false shrinks back to the stored
    /// toolScale.
    /// </summary>
    bool scalingUp = true;
    bool noToolsLeft;
    /// <summary>
    /// Pairs DOCTOR steps 9 and 10: step 9 acts only while this is false and sets it, and step 10
    /// acts only while it is true and clears it.
    /// </summary>
    bool sprayEnded;
    bool settingsOpen;
     SoundManager sound;

    /// <summary>
    /// Peak x and y scale of the pulse, 0.1 above the tool's resting x scale.
    /// </summary>
    float SIZE_X;
    #region Language

    [SerializeField]
    private Text ReplayText;
    [SerializeField]
    private Text NextText;
    [SerializeField]
    private Text HomeText;
    [SerializeField]
    private Text CongratulationsText;
    [SerializeField]
    private Text GreatJobText;
    [SerializeField]
    private Text TimeOutText;
    [SerializeField]
    private Text BPText;
    [SerializeField]
    private Text BPReportText;
    [SerializeField]
    private Text WatchVideoToSavePatientText;
    [SerializeField]
    private Text CompleteCoinsText;
    /// <summary>
    /// Value shown by the coin counter during the count-up; it starts at the saved total and rises
    /// by one per CoinIncreament call.
    /// </summary>
    private int currentCoins;
    /// <summary>
    /// Target of the count-up, fixed in Start as the saved total plus 60, the same amount the
    /// completion steps add to PlayerPrefs.
    /// </summary>
    private int IncreasedCoins;

    /// <summary>
    /// Called by InvokeRepeating every 0.04 s after a 1.1 s delay. With 100 saved coins the target
    /// is 160: each call below the target shows the current value, adds one and plays the coin
    /// sound, so 100 through 159 are shown with sound. The call that finds 160 shows it and cancels
    /// the repeat, which stops the count-up about 2.4 s after it starts.
    /// </summary>
    private void CoinIncreament()
    {

        if(IncreasedCoins != currentCoins)
        {
            CompleteCoinsText.text = currentCoins.ToString();
            currentCoins++;
             FindObjectOfType<SoundManager>().CoinEarnedSound();
        }
        else if(currentCoins >= IncreasedCoins)
        {
            CompleteCoinsText.text = currentCoins.ToString();
            currentCoins++;
            CancelInvoke("CoinIncreament");

            
        }
    }

    #endregion
    /// <summary>
    /// Runs before Start: clears several per-level PlayerPrefs flags to 0, shows the body sprites
    /// for the saved variant and, for variant 2, darkens the BLACK items.
    /// </summary>
    void Awake () {
        PlayerPrefs.SetInt("TOOL_SKIN", 0); //for tools skin
        PlayerPrefs.SetInt("Shock", 0);
        PlayerPrefs.SetInt("Joints", 0);
        PlayerPrefs.SetInt(" SUCKING", 0);
        PlayerPrefs.Save();
        // A missing key reads as 0, which selects the first body variant.
        BOYZ = PlayerPrefs.GetInt("BOYZ");
        BODY[BOYZ].SetActive(true);
        BODY2[BOYZ].GetComponent<SpriteRenderer>().enabled = true;
        if (BOYZ == 2)
        {
            // Sets red, green and blue to 0.63 while keeping alpha, giving a uniform darker shade;
            // the loop starts at 1 because element 0 is a UI Image, handled after the loop.
            Color shade;
            for (int i = 1; i < BLACK.Length; i++)
            {
                
                shade = BLACK[i].GetComponent<SpriteRenderer>().color;
                shade.r = shade.b = shade.g = 0.63f;
                BLACK[i].GetComponent<SpriteRenderer>().color = shade;
            }
            shade = BLACK[0].GetComponent<Image>().color;
            shade.r = shade.b = shade.g = 0.63f;
            BLACK[0].GetComponent<Image>().color = shade;

        }
    }
    // Use this for initialization
    void Start()
    {
        // Cached for the button sounds; it needs a scene object named exactly "SoundManager" or
        // GetComponent throws.
        sound = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        currentCoins = PlayerPrefs.GetInt("coins");
        // The count-up target is fixed here from the total read now, before the completion step
        // adds the same 60 to PlayerPrefs.
        IncreasedCoins = currentCoins + 60;
        CompleteCoinsText.text = currentCoins.ToString();
        selected_level = PlayerPrefs.GetInt("selected_level");
     
      
        // Applied before any panel is shown, so translated labels are in place when the first
        // panel opens.
        LanguageManager();

        // Builds the tool order for the level. Level 0 queues six tools; levels 1 to 4 share the
        // first thirteen entries (0, 1, 2, 3, 5, 6, 7, 8, 9, 14, 11, 10, 11) and then differ, and
        // all four end with 24, 17, 30. Any other level value leaves the queue empty, so the first
        // W8() call ends the run without a completion screen.
        switch (selected_level)
        {
            case 0:
                
                // Ambubage attechmnet
                toolQueue.Enqueue(0);
                toolQueue.Enqueue(1);
                toolQueue.Enqueue(2);
                toolQueue.Enqueue(3);
                // Tool 4 is queued only in this level, and W8() shows BP_REPORT for 4.5 s before
                // that tool appears.
                toolQueue.Enqueue(4);
                //use ambubage
                toolQueue.Enqueue(13);
                break;
            case 1:
                toolQueue.Enqueue(0);
                toolQueue.Enqueue(1);
                toolQueue.Enqueue(2);
                toolQueue.Enqueue(3);
                //AIRXTUBWITHBLADE
                toolQueue.Enqueue(5);
                //FORSCEP
                toolQueue.Enqueue(6);
                //Blade..15(BLADE)
                toolQueue.Enqueue(7);
                //plate skull
                toolQueue.Enqueue(8);
                //blad 16(V20)
                toolQueue.Enqueue(9);
                //using ambubag
                toolQueue.Enqueue(14);
                //brain scroll
                toolQueue.Enqueue(11);
                // Index 11 is queued several times; each entry brings the same OBJECTS[11] back
                // for another use.
                toolQueue.Enqueue(10);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(23);
                toolQueue.Enqueue(22);
                toolQueue.Enqueue(21);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(29);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(24);
                toolQueue.Enqueue(17);
                toolQueue.Enqueue(30);
                break;
            case 2:
                toolQueue.Enqueue(0);
                toolQueue.Enqueue(1);
                toolQueue.Enqueue(2);
                toolQueue.Enqueue(3);
                //AIRXTUBWITHBLADE
                toolQueue.Enqueue(5);
                //FORSCEP
                toolQueue.Enqueue(6);
                //Blade..15(BLADE)
                toolQueue.Enqueue(7);
                //plate skull
                toolQueue.Enqueue(8);
                //blad 16(V20)
                toolQueue.Enqueue(9);
                //using ambubag
                toolQueue.Enqueue(14);
                //brain scroll
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(10);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(18);
               
                toolQueue.Enqueue(16);
               
                toolQueue.Enqueue(19);
                toolQueue.Enqueue(20);
                
                toolQueue.Enqueue(24);
                toolQueue.Enqueue(17);
                toolQueue.Enqueue(11);

                toolQueue.Enqueue(29);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(24);
                toolQueue.Enqueue(17);
                toolQueue.Enqueue(30);
                break;
            case 3:
                toolQueue.Enqueue(0);
                toolQueue.Enqueue(1);
                toolQueue.Enqueue(2);
                toolQueue.Enqueue(3);
                //AIRXTUBWITHBLADE
                toolQueue.Enqueue(5);
                //FORSCEP
                toolQueue.Enqueue(6);
                //Blade..15(BLADE)
                toolQueue.Enqueue(7);
                //plate skull
                toolQueue.Enqueue(8);
                //blad 16(V20)
                toolQueue.Enqueue(9);
                //using ambubag
                toolQueue.Enqueue(14);
                //brain scroll
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(10);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(16);
                toolQueue.Enqueue(15);
              
                // Tool 25 is queued only in levels 3 and 4, and W8() turns VantelatorCAN on before
                // that tool appears.
                toolQueue.Enqueue(25);
                toolQueue.Enqueue(22);

                toolQueue.Enqueue(26);
                toolQueue.Enqueue(27);
                toolQueue.Enqueue(17);
                toolQueue.Enqueue(28);
                toolQueue.Enqueue(24);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(29);

                toolQueue.Enqueue(11);
                toolQueue.Enqueue(24);
                toolQueue.Enqueue(17);
                toolQueue.Enqueue(30);
                break;
            case 4:
                toolQueue.Enqueue(0);
                toolQueue.Enqueue(1);
                toolQueue.Enqueue(2);
                toolQueue.Enqueue(3);
                //AIRXTUBWITHBLADE
                toolQueue.Enqueue(5);
                //FORSCEP
                toolQueue.Enqueue(6);
                //Blade..15(BLADE)
                toolQueue.Enqueue(7);
                //plate skull
                toolQueue.Enqueue(8);
                //blad 16(V20)
                toolQueue.Enqueue(9);
                //using ambubag
                toolQueue.Enqueue(14);
                //brain scroll
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(10);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(16);
                toolQueue.Enqueue(15);
               
                toolQueue.Enqueue(25);
                toolQueue.Enqueue(24);
              
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(29);
                toolQueue.Enqueue(11);
                toolQueue.Enqueue(24);
                toolQueue.Enqueue(17);
                toolQueue.Enqueue(30);




                break;
        }
        // Levels 3 and 4 switch off the first heart's Animation component at the start.
        if(selected_level==3 || selected_level == 4)
        {
            Heart[0].GetComponent<Animation>().enabled = false;
        }
        FindObjectOfType<AdsManager>().hideBannerAd();

    }
    /// <summary>
    /// Numbered scene steps run as coroutines. Many end with MOVEOBJECT to bring the next queued
    /// tool; steps 1, 2, 3, 4, 7, 11, 12, 17, 21, 24 and 25 do not advance the queue themselves.
    /// The WaitForSeconds calls use scaled time, so they stall while Time.timeScale is 0.
    /// </summary>
    public IEnumerator DOCTOR(int a)
    {
      switch(a)
        {
            // Opening step: after 2 s the Doctor animation plays, and 1 s later the Doctor is
            // hidden and the first tool is requested.
            case 0:

                 Debug.Log("yesy11");
                yield return new WaitForSeconds(2f);
                Doctor.GetComponent<Animation>().Play();
                yield return new WaitForSeconds(1f);
                Doctor.SetActive(false);
                StartCoroutine(W8());

            break;
            case 1:
                // Shows FADESCREEN for 2.1 s; other steps start this alongside their own panel
                // swaps, so a swap made about 1 s later happens while the screen is covered.
                FADESCREEN.SetActive(true);
                yield return new WaitForSeconds(2.1f);
                FADESCREEN.SetActive(false);

                break;
            case 2:

                // Completion for level 0: hides Content's second child, shows Great_Job and starts
                // the coin count-up. The saved total rises by 60 at once while the counter
                // animates separately, and an ad is shown 1 s later.
                yield return new WaitForSeconds(1.2f);
                Content.transform.GetChild(1).gameObject.SetActive(false);
                yield return new WaitForSeconds(0.5f);
                Great_Job.SetActive(true);
                FindObjectOfType<SoundManager>().SurgeryCompletedSound();
              
                InvokeRepeating("CoinIncreament", 1.1f, 0.04f);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 60);
                PlayerPrefs.Save();
                yield return new WaitForSeconds(1f);
             FindObjectOfType<AdsManager>().ShowAds();
                break;
            case 3:
                // Paired with step 1 from W8() for tool 6: the fade covers the swap from Content
                // to the Surgery view 1 s in.
                yield return new WaitForSeconds(1f);
                Content.SetActive(false);
                Surgery.SetActive(true);

                break;
            case 4:
                yield return new WaitForSeconds(1f);
                // Plays the first hand animation, hides and freezes the current tool, and makes
                // the cut ribs draggable and clickable above other sprites at sorting order 30.
                Hand_with_plates.GetComponent<Animation>().Play("HANDWITHPLATE_00Animation");
                tool.SetActive(false);
                tool.GetComponent<DragingScript>().NOTmoVE = true;
                Cutted_ribs.GetComponent<DragingScript>().enabled = true;
                Cutted_ribs.GetComponent<BoxCollider2D>().enabled = true;
                Cutted_ribs.GetComponent<SpriteRenderer>().sortingOrder = 30;

                break;
            case 5:
                // Enables the collision target under each lung, brings the next tool, and hides
                // the vein blockage a second later.
                foreach(GameObject lung in Lungs)
                {
                    lung.transform.GetChild(0).GetComponent<ColliedScript>().enabled = true;
                    lung.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
                }
                MOVEOBJECT();
                yield return new WaitForSeconds(1f);
                Veins_Blockage.SetActive(false);
                break;
            case 6:
                yield return new WaitForSeconds(0.25f);
                // Removes the hand's second child, drops the ribs back to sorting order 5 with
                // their collider off, and plays the second hand animation before advancing.
                Destroy(Hand_with_plates.transform.GetChild(1).gameObject);
                              Cutted_ribs.GetComponent<SpriteRenderer>().sortingOrder = 5;
                Cutted_ribs.GetComponent<BoxCollider2D>().enabled = false;
                Cutted_ribs.GetComponent<SpriteRenderer>().enabled = true;

                Hand_with_plates.GetComponent<Animation>().Play("HANDWITHPLATE_01Animation");
                MOVEOBJECT();




                break;
            case 7:
                Cutted_ribs.GetComponent<BoxCollider2D>().enabled = true;


                break;
            case 8:
                // Uses whatever child is last under Surgery and arms the colliders of all its
                // children after 0.2 s; it assumes every child has both a BoxCollider2D and a
                // ColliedScript.
                GameObject lastPart = Surgery.transform.GetChild(Surgery.transform.childCount - 1).gameObject;
                yield return new WaitForSeconds(0.2f);
                for (int i=0; i<lastPart.transform.childCount; i++)
                {
                    lastPart.transform.GetChild(i).GetComponent<BoxCollider2D>().enabled = true;
                    lastPart.transform.GetChild(i).GetComponent<ColliedScript>().enabled = true;
                }
                yield return new WaitForSeconds(0.8f);
                MOVEOBJECT();

                break;
            case 9:
                // The flag is set before the 3 s wait, so a second request for this step during
                // the wait does nothing.
                if(!sprayEnded)
                {
                sprayEnded = true;
                    yield return new WaitForSeconds(3f);
                MOVEOBJECT();
                }
                break;
            case 10:
                // Runs only after step 9 has set the flag; it clears it, waits 2 s, freezes the
                // tool, calls its bACK method and advances.
                if (sprayEnded)
                {
                    sprayEnded = false;
                    yield return new WaitForSeconds(2f);
                    tool.GetComponent<DragingScript>().NOTmoVE = true;
                    tool.GetComponent<DragingScript>().bACK();
                    MOVEOBJECT();
                }
                break;
            case 11:
                // Completion for levels 1 to 4: hides dill, then shows Great_Job with the same
                // sound, count-up and 60-coin save as step 2, but shows no ad.
                dill.SetActive(false);
                yield return new WaitForSeconds(1f);
                Great_Job.SetActive(true);
                FindObjectOfType<SoundManager>().SurgeryCompletedSound();
               
                InvokeRepeating("CoinIncreament", 1.1f, 0.04f);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 60);
                PlayerPrefs.Save();
                yield return new WaitForSeconds(1f);
                break;
            case 12:
                // Shows the warning panel and hides it 1 s later through W8(6).
                Panel_Warning.SetActive(true);
                StartCoroutine(W8(6));
                break;
            case 13:
                // Under the 2.1 s fade, the Surgery view is swapped for Heart_AortaPanel at the 1
                // s mark before the next tool comes.
                StartCoroutine(DOCTOR(1));
                yield return new WaitForSeconds(1f); //faded screen
                Surgery.SetActive(false);
                Heart_AortaPanel.SetActive(true); // next to lungs blockage animation
                MOVEOBJECT();
                break;
            case 14:
                yield return new WaitForSeconds(1f);
                MOVEOBJECT();


                break;
            case 15:
                // Reverses step 13: the next tool is requested at once, and 1 s later Surgery
                // returns and the lung targets are armed again.
                StartCoroutine(DOCTOR(1));
                MOVEOBJECT();
                yield return new WaitForSeconds(1f);
                
              
                Heart_AortaPanel.SetActive(false);
                Surgery.SetActive(true); //come back from lungs blockage
                foreach (GameObject lung in Lungs)
                {
                    lung.transform.GetChild(0).GetComponent<ColliedScript>().enabled = true;
                    lung.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
                }
                break;
            case 16:
                // Makes the first heart clickable through its collider and ColliedScript, then
                // advances.
                Heart[0].GetComponent<CircleCollider2D>().enabled = true;
                Heart[0].GetComponent<ColliedScript>().enabled = true;
                MOVEOBJECT();
                break;
            case 17:
                // Turns the first heart into a draggable object: it adds a DragingScript, removes
                // its ColliedScript and raises its sorting order above the hand's. The hand's
                // first child becomes the drop target.
                Heart[0].transform.GetChild(0).gameObject.SetActive(true);
                Heart[0].AddComponent<DragingScript>();
                Destroy(Heart[0].GetComponent<ColliedScript>());
                tool.SetActive(false);
                Hand_with_plates.transform.GetChild(0).GetComponent<ColliedScript>().enabled = true;
                Hand_with_plates.transform.GetChild(0).GetComponent<CircleCollider2D>().enabled = true;
                Hand_with_plates.transform.GetChild(1).gameObject.SetActive(false);
                Heart[0].GetComponent<SpriteRenderer>().sortingOrder = 29;
                Heart[0].transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 30;
                Hand_with_plates.GetComponent<Animation>().Play("HANDWITHPLATE_00Animation");




                break;
            case 18:
                // CORONARY ARTEY
                
                yield return new WaitForSeconds(1f);
                // After 1 s arms the collider of every child of the second heart, plays the second
                // hand animation and advances.
                for (int i = 0; i < Heart[1].transform.childCount; i++)
                {
                    Heart[1].transform.GetChild(i).GetComponent<CircleCollider2D>().enabled = true;
                    
                }
                Hand_with_plates.GetComponent<Animation>().Play("HANDWITHPLATE_01Animation");
                MOVEOBJECT();
                break;
            case 19:
                // Plays the ventilator can's child animation, starts a fade 0.5 s later, and under
                // the fade swaps Surgery for Vantelator_Panel and the first can for the second.
                VantelatorCAN.transform.GetChild(0).GetComponent<Animation>().Play();
                yield return new WaitForSeconds(0.5f);
                StartCoroutine(DOCTOR(1));
                yield return new WaitForSeconds(1f);
                tool.SetActive(false);
                Vantelator_Panel.SetActive(true); // VEIN INJECTION !!!!
                VantelatorCAN2.SetActive(true);
                VantelatorCAN.SetActive(false);
                Surgery.SetActive(false);
                break;
            case 20:
                // Reverses step 19 under a fade and then restores the heart: the hand's last child
                // gains a ColliedScript, the heart's DragingScript from step 17 is removed and its
                // collider enabled.
                StartCoroutine(DOCTOR(1));
                yield return new WaitForSeconds(1f);
                tool.SetActive(false);
                Vantelator_Panel.SetActive(false); // VEIN INJECTION !!!! not show
                VantelatorCAN2.SetActive(false);
                VantelatorCAN.SetActive(true);
                Surgery.SetActive(true); //vantelatore panner
                Vantelator_PIPE_DOPe.SetActive(true);
                Hand_with_plates.transform.GetChild(Hand_with_plates.transform.childCount - 1).gameObject.AddComponent<ColliedScript>();
                Destroy(Heart[0].GetComponent<DragingScript>());
                Heart[0].GetComponent<CircleCollider2D>().enabled = true;
                Hand_with_plates.GetComponent<Animation>().Play("HANDWITHPLATE_00Animation");
                break;
            case 21:
                // Arms every child of the ventilator pipe, then 1 s later shows the scissor marker
                // and the hand's second child.
                for (int i = 0; i < Vantelator_PIPE_DOPe.transform.childCount; i++)
                {
                    Vantelator_PIPE_DOPe.transform.GetChild(i).GetComponent<ColliedScript>().enabled = true;
                    Vantelator_PIPE_DOPe.transform.GetChild(i).GetComponent<BoxCollider2D>().enabled = true;
                }

                yield return new WaitForSeconds(1f);
                scissorpos.SetActive(true);
                Hand_with_plates.transform.GetChild(1).gameObject.SetActive(true);

                break;
            case 22:
                // Removes the pipe and can, advances, arms the second heart's children and shows
                // the scissor marker, which W8(1) hides 2 s later.
                Vantelator_PIPE_DOPe.SetActive(false);
                VantelatorCAN.SetActive(false);
                MOVEOBJECT();
                for (int i = 0; i < Heart[1].transform.childCount; i++)
                {
                    Heart[1].transform.GetChild(i).GetComponent<CircleCollider2D>().enabled = true;
                    Heart[1].transform.GetChild(i).GetComponent<ColliedScript>().enabled = true;
                }
                if(selected_level==4)
                {
                    VantelatorCAN.SetActive(false);
                }
                scissorpos.SetActive(true);
                StartCoroutine(W8(1));
                break;
            case 23:
                // Arms the lung targets as in step 5, but leaves the vein blockage shown.
                foreach (GameObject lung in Lungs)
                {
                    lung.transform.GetChild(0).GetComponent<ColliedScript>().enabled = true;
                    lung.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
                }
                MOVEOBJECT();
                

                break;
            case 24:
                // Same heart restore as the end of step 20, without the panel swap; each call adds
                // another ColliedScript to the hand's last child.
                Hand_with_plates.transform.GetChild(Hand_with_plates.transform.childCount - 1).gameObject.AddComponent<ColliedScript>();
                Destroy(Heart[0].GetComponent<DragingScript>());
                Heart[0].GetComponent<CircleCollider2D>().enabled = true;
                Hand_with_plates.GetComponent<Animation>().Play("HANDWITHPLATE_00Animation");
               
                break;
            case 25:
               // vantelatorPXV TUB ISNERTING
                VantelatorCAN.transform.GetChild(0).GetComponent<Animation>().Play();
                StartCoroutine(W8(0));
                break;
        }
       

    }
    /// <summary>
    /// Advances the tool sequence; started only through MOVEOBJECT and step 0. It waits 0.1 s, and
    /// if a tool is showing waits 0.6 s more and hands it to Update to slide out. It then takes the
    /// next index, runs any setup tied to that tool, places it at the entry point and turns on the
    /// slide-in and pulse.
    /// </summary>
    IEnumerator W8()
    {
        
        yield return new WaitForSeconds(.1f);
        if (toolsShown >= 0)
        {
          
            yield return new WaitForSeconds(0.6f);
            leavingTool = tool;
            toolLeaving = true;
        }
        toolsShown++;
        int toolNo = 0;
        try
        {
          // Queue.Dequeue throws InvalidOperationException when the queue is empty; catching it is
          // how the end of the level is detected.
          toolNo= toolQueue.Dequeue();
        }
        catch(Exception)
        {


            // Starts the completion step for the level: step 2 for level 0 and step 11 for levels
            // 1 to 4.
            switch (selected_level)
            {
                case 0:
                    StartCoroutine(DOCTOR(2));
                    break;
                case 1:
                    StartCoroutine(DOCTOR(11));
                    break;
                case 2:
                    StartCoroutine(DOCTOR(11));
                    break;
                case 3:
                    StartCoroutine(DOCTOR(11));
                    break;
                case 4:
                    StartCoroutine(DOCTOR(11));
                    break;
            }
           
            // Clearing check stops the motion in Update, whose other branch then keeps the last
            // tool at its stored scale.
            noToolsLeft = true;
            check = false;
        }
        if (!noToolsLeft)
        {
            switch (toolNo)
            {
                // This wait holds back the tool itself, so tool 4 appears only after the 4.5 s
                // report closes.
                case 4:
                    BP_REPORT.SetActive(true);
                    yield return new WaitForSeconds(4.5f);
                    BP_REPORT.SetActive(false);
                    break;
                case 6:
                    // Starts the 2.1 s fade and, together with it, step 3, which swaps Content for
                    // Surgery 1 s in.
                    StartCoroutine(DOCTOR(1));
                    StartCoroutine(DOCTOR(3));
                    break;
                case 7:
                    Scrollbarmarker.SetActive(true);
                    break;
                case 8:
                    ScrollbarBLADE.SetActive(true);
                    break;
                case 14:
                    yield return new WaitForSeconds(.5f);
                    ScrollbarBLADE.SetActive(false);
                    Scrollbarmarker.SetActive(false);
                    // Assumes Surgery has at least twelve children; children 10 and 11 are shown
                    // after the two scrollbars are hidden.
                    Surgery.transform.GetChild(10).gameObject.SetActive(true);
                    Surgery.transform.GetChild(11).gameObject.SetActive(true);
                    break;
                case 25:
                    VantelatorCAN.SetActive(true);
                    break;
            }

            tool = OBJECTS[toolNo];

            // Only x is taken from the entry point; the tool keeps its own y, so it slides in
            // horizontally.
            tool.transform.position = new Vector2(POSTOTOOLS[0].transform.position.x, tool.transform.position.y);
            Debug.Log("pop");
            switch(toolNo)
            {
                case 17:
                    // Tool 17 is made clickable and movable every time it is shown.
                    tool.GetComponent<CircleCollider2D>().enabled = true;
                    tool.GetComponent<DragingScript>().NOTmoVE = false;
                    break;
            }

            // Stores the resting scale as a Vector2, so z is dropped; the pulse peak is 0.1 above
            // the resting x, for example 1.0 rising to 1.1.
            toolScale = OBJECTS[toolNo].transform.localScale;
            SIZE_X = toolScale.x + 0.1f;
            check = true;
            tool.SetActive(true);
        }
      
    }
    // Update is called once per frame
    void Update()
    {
            // Per-frame motion: the current tool slides toward POSTOTOOLS[1].x at 10 units per
            // second and then pulses its scale. A retired tool slides toward POSTOTOOLS[2].x,
            // independently of the current one.
            if (check)
            {
                if (POSTOTOOLS[1].transform.position.x != tool.transform.position.x)
                {
                    // MoveTowards returns the target exactly once it is within one step, so the
                    // exact float comparison above ends the slide.
                    tool.transform.position = Vector3.MoveTowards(tool.transform.position, new Vector2(POSTOTOOLS[1].transform.position.x, tool.transform.position.y), 10f * Time.deltaTime);
                }
                else if (scalingUp == true)
                {

                    if (tool.transform.localScale.x != SIZE_X)
                    {
                        // Grows by at most 0.02 per frame toward SIZE_X on x and y with z set to
                        // 0; from 1.0 to 1.1 this takes five frames, then the direction flips.
                        tool.transform.localScale = Vector3.MoveTowards(tool.transform.localScale, new Vector3(SIZE_X, SIZE_X), 0.02f);
                    }
                    else
                    {
                        scalingUp = false;

                    }
                }
                else
                {
                    if (tool.transform.localScale.x != toolScale.x)
                    {
                        // Shrinks by the same 0.02 per frame back to the stored resting scale
                        // before the pulse grows again.
                        tool.transform.localScale = Vector3.MoveTowards(tool.transform.localScale, new Vector3(toolScale.x, toolScale.y), 0.02f);
                    }
                    else
                    {
                        scalingUp = true;


                    }
                }
            }
            else
            {
            // Keeps the tool at its resting scale while the pulse is off; before any tool is
            // assigned, tool is null and the catch absorbs the exception.
            try { tool.transform.localScale = new Vector3(toolScale.x, toolScale.y); } catch(Exception)
            {

            }

            }

            if (toolLeaving)
            {
                // The slide ends when both x values round to the same integer, for example 7.4 and
                // 7.0, so it can stop up to half a unit short of the exit point.
                if (Mathf.RoundToInt( POSTOTOOLS[2].transform.position.x) != Mathf.RoundToInt(leavingTool.transform.position.x))
                {
                    leavingTool.transform.position = Vector3.MoveTowards(leavingTool.transform.position, new Vector2(POSTOTOOLS[2].transform.position.x, leavingTool.transform.position.y), 10f * Time.deltaTime);
                }
                else
                {
                    // Hiding the tool and clearing the reference ends the exit; OBJECTS still
                    // holds the tool, so a later queue entry can show it again.
                    leavingTool.SetActive(false);
                    leavingTool = null;
                    toolLeaving = false;
                }
            }
    }


     

    /// <summary>
    /// Entry point used by the steps, and possibly by other objects, to bring the next tool; each
    /// call starts a separate W8() coroutine.
    /// </summary>
    public void MOVEOBJECT()
    {
        StartCoroutine(W8());
    }

    #region buttons
    public void Resume_BTN()
    {
        sound.heart_smallBTNS_fun();
        // Restores normal time; if W8(5) is still waiting, it finds the pause panel closed and
        // leaves time running.
        Time.timeScale = 1f;
        PAUSE.SetActive(false);
      
    }
    public void PAUSE_BTN()
    {
        sound.heart_smallBTNS_fun();
        // Time is frozen only after 1.5 s, and only if the panel is still open, so the pause panel
        // and the ad are shown while time still runs.
        StartCoroutine(W8(5));
        PAUSE.SetActive(true);
       

        FindObjectOfType<AdsManager>().ShowAds();
    }
  

    /// <summary>
    /// Used when no rewarded video is offered or it is declined: freezes the tool and shows the
    /// warning panel with a fixed English time-out text and its second child.
    /// </summary>
    public void VIDEO_CANCLE_BTN()
    {
        sound.heart_smallBTNS_fun();
        WATECH_vIdeo.SetActive(false);
        tool.GetComponent<DragingScript>().NOTmoVE = true;
        Panel_Warning.SetActive(true);
        Panel_Warning.transform.GetChild(0).GetComponent<Text>().text = "TIME OUT..!";
        Panel_Warning.transform.GetChild(1).gameObject.SetActive(true);

    }
    public void VIDEO_WATCH_BTN()
    {
        // The "HeartTime" placement name is passed on to AdsManager; the result arrives through
        // user_compleated_rewarded_video.
        FindObjectOfType<AdsManager>().showRewardedVideo("HeartTime");
    }

    //CALL BACK
    public void user_compleated_rewarded_video()
    {
        // Closes the offer, lets the tool move again and refills dill's bar through FULl_BAR.
        sound.heart_buttonplay_fun();
        WATECH_vIdeo.SetActive(false);
        tool.GetComponent<DragingScript>().NOTmoVE = false;
        dill.GetComponent<LIFETIMEScript>().FULl_BAR();
    }





    public void Home_BTN() {
        sound.heart_smallBTNS_fun();
        // Sets SELECT to 1 before leaving, and resets time because W8(4) waits in scaled time and
        // would never finish while paused.
        PlayerPrefs.SetInt("SELECT", 1);
        PlayerPrefs.Save();
        Time.timeScale = 1f;
        StartCoroutine(W8(4));
        
    }
    public void Settings_BTN() {

        sound.heart_smallBTNS_fun();
        // Toggles the settings buttons open or shut, playing the matching animation each time.
        if (settingsOpen == false)
        {

            settingsOpen = true;
            Settings.GetComponent<Animation>().Play("BTNS_00Animation");
        }

        else if (settingsOpen == true)
        {
            settingsOpen = false;
            Settings.GetComponent<Animation>().Play("BTNS_01Animation");
        }
    }
    public void Rate_us() {
        sound.heart_smallBTNS_fun();
    } 

   


    #endregion


    /// <summary>
    /// Smaller timed actions by number: pipe and heart restore after 3 s, hiding the scissor
    /// marker, the rewarded-video offer, showing dill, leaving for the Menu scene, freezing time
    /// for the pause panel, and hiding the warning panel.
    /// </summary>
    public IEnumerator W8(int a)
    {
        switch (a)
        {
            case 0:
                //vantelatorPXV TUB ISNERTING
                yield return new WaitForSeconds(3f);
                Vantelator_PIPE_DOPe.SetActive(true);
                tool.SetActive(false);
                Hand_with_plates.transform.GetChild(Hand_with_plates.transform.childCount - 1).gameObject.AddComponent<ColliedScript>();
                Destroy(Heart[0].GetComponent<DragingScript>());
                Heart[0].GetComponent<CircleCollider2D>().enabled = true;
                Hand_with_plates.GetComponent<Animation>().Play("HANDWITHPLATE_00Animation");
                break;
            case 1:
                yield return new WaitForSeconds(2f);
                scissorpos.SetActive(false);

                break;
            case 2:
                // Offers the rewarded video only when AdsManager reports one available; otherwise
                // the time-out warning is shown at once.
                if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
                    WATECH_vIdeo.SetActive(true);
                else
                {
                    VIDEO_CANCLE_BTN();
                }


                break;
            case 3:
                dill.SetActive(true);
                break;
            case 4:
                yield return new WaitForSeconds(.5f);
                // The 0.5 s wait lets the button sound start before the black fade to the Menu
                // scene.
                Initiate.Fade("Menu", Color.black, 4f);
                break;
            case 5:
                yield return new WaitForSeconds(1.5f);
                // Freezes time only if the pause panel is still open after the wait, so a quick
                // resume is not overridden.
                if (PAUSE.activeSelf)
                    Time.timeScale = 0f;
                break;
            case 6:
                yield return new WaitForSeconds(1f);
                Panel_Warning.SetActive(false);
                break;
        
        
        }
    }



    /// <summary>
    /// Fills the fixed UI labels from the CurrentLanguage value in PlayerPrefs, matched against the
    /// Language enum. A missing key reads as 0, and a value matching no case leaves the labels as
    /// they are set in the scene. The time-out text set later by VIDEO_CANCLE_BTN is not covered
    /// here.
    /// </summary>
    public void LanguageManager()
    {

        switch (PlayerPrefs.GetInt("CurrentLanguage"))
        {
            case (int)Language.English:
                ReplayText.text = "Replay";
                NextText.text = "Next";
                HomeText.text = "Home";
                CongratulationsText.text = "Congratulations";
                GreatJobText.text = "You have done a great job.";
                WatchVideoToSavePatientText.text = "To Save Your Patient Watch Rewarded Video.";
                TimeOutText.text = "TIME OUT";
                BPText.text = "BLOOD PRESSURE REPORT";
                BPReportText.text = "Your Patient BP Is Not Stable.Please Treat Him Properly !";

                break;

            case (int)Language.French:
                ReplayText.text = "Rejouer";
                NextText.text = "Suivante";
                HomeText.text = "Accueil";
                CongratulationsText.text = "Toutes nos félicitations";
                GreatJobText.text = "Tu as fais un bon travail.";
                WatchVideoToSavePatientText.text = "Pour enregistrer votre patient, regardez une vidéo récompensée.";
                TimeOutText.text = "Le temps est écoulé";
                BPText.text = "RAPPORT SUR LA PRESSION SANGUINE";
                BPReportText.text = "Votre patient BP n\'est pas stable. Veuillez le traiter correctement!";


                break;

            case (int)Language.German:
                ReplayText.text = "Wiederholung";
                NextText.text = "Nächster";
                HomeText.text = "Zuhause";
                CongratulationsText.text = "Herzliche Glückwünsche";
                GreatJobText.text = "Du hast eine tolle Arbeit geleistet";
                WatchVideoToSavePatientText.text = "Um Ihren Patienten zu retten, schauen Sie sich das belohnte Video an.";
                TimeOutText.text = "Die Zeit ist um";
                BPText.text = "BLUTDRUCK-BERICHT";
                BPReportText.text = "Ihr Patient BP ist nicht stabil. Bitte behandeln Sie ihn richtig!";

                break;

            case (int)Language.Portuguese:
                ReplayText.text = "voltar a realizar";
                NextText.text = "Próximo";
                HomeText.text = "Casa";
                CongratulationsText.text = "Parabéns";
                GreatJobText.text = "Você fez um ótimo trabalho.";
                WatchVideoToSavePatientText.text = "Para salvar seu vídeo assistido pelo paciente.";
                TimeOutText.text = "Acabou o tempo";
                BPText.text = "RELATÓRIO DE PRESSÃO ARTERIAL";
                BPReportText.text = "Seu paciente BP não é estável.Por favor, trate-o corretamente!";

                break;

            case (int)Language.Russian:
                ReplayText.text = "переигровка";
                NextText.text = "следующий";
                HomeText.text = "Главная";
                CongratulationsText.text = "Поздравляю";
                GreatJobText.text = "Ты сделал отличную работу.";
                WatchVideoToSavePatientText.text = "Чтобы сохранить пациента, смотрите видео с вознаграждением.";
                TimeOutText.text = "Время вышло";
                BPText.text = "ОТЧЕТ КРОВЯНОГО ДАВЛЕНИЯ";
                BPReportText.text = "Ваш пациент АД не стабилен. Пожалуйста, относитесь к нему правильно!";

                break;
        }
    }
    public void NextButtonPressed()
    {
        // Loads the HeartMAInMENU scene with a black fade and does not reset Time.timeScale.
        Initiate.Fade("HeartMAInMENU", Color.black, 4f);
    }


}
