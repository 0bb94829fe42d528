/*
 * Gives each hand-treatment target its reaction to a tool. The reaction depends on this object's
 * own tag, and a tool only counts when its tag matches. Contact starts an effect in
 * OnTriggerEnter2D, and Update runs per-frame fades or fills while flags are set. OnTriggerExit2D
 * then checks whether the effect has finished and either reports to MainGameManagerScript through
 * compleat_game and CharacterEXP_fun or removes the target. Progress lives in this object's Image,
 * so a task cut short by lifting the tool continues from there on the next contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class backHandScript : MonoBehaviour
{

    public GameObject[] Spot;
    private bool LaserChk;
    private bool BandageChk;
    private bool CottonChk;
    private bool CottonsNailChk;
    private bool Scrapperchk;
    /// <summary>
    /// Starts true so the gel applies once; leaving a gel contact clears it.
    /// </summary>
    private bool gelChk = true;
    Color temp;

    /// <summary>
    /// Lets the drip reaction and its voice clip happen only on the first contact.
    /// </summary>
    private bool drip = true;

    void Start()
    {
        if (tag == "backHand")
        {
            // Random.Range with ints excludes the upper bound, so exactly one of the spots, at any
            // index, is shown.
            Spot[Random.Range(0, Spot.Length)].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (LaserChk)
        {
            temp = GetComponent<Image>().color;
            // Alpha drops 0.01 per frame, not per second, so from 1 it takes about 100 frames of
            // contact to reach zero, and it can go below zero.
            temp.a -= 0.01f;
            GetComponent<Image>().color = temp;
        }

        if (BandageChk)
        {
            
            // Image clamps fillAmount to 0..1, so the repeated 0.01 steps land on exactly 1 and
            // this check can match; from empty, a fill takes about 100 frames.
            GetComponent<Image>().fillAmount += 0.01f;
            if(GetComponent<Image>().fillAmount == 1){
                BandageChk = false;
                // The flag is cleared before the coroutine starts, so the coroutine runs only once
                // per fill.
                StartCoroutine(W8());
            }
        }

        if (CottonChk || CottonsNailChk || Scrapperchk)
        {
            temp = GetComponent<Image>().color;
            temp.a -= 0.01f;
            GetComponent<Image>().color = temp;
        }
    }


    IEnumerator W8()
    {
        // The finished bandage stays on screen for 2 seconds before it is animated away and
        // reported as task 4.
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("backHand").GetComponent<Animation>().Play("bandageGoneAnimation");
        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();
        GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().compleat_game(4);
    }

    void particalFUN(ParticleSystem particles)
    {
        particles.startColor = new Color(Random.value, Random.value, Random.value);
        particles.Play();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (tag == "Laser")
        {
            if (col.tag == "Laser")
            {
                LaserChk = true;
                transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            }
        }
        if (tag == "CottonsNail")
        {
            if (col.tag == "CottonsNail")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Scrapper_fun();
                CottonsNailChk = true;
            }
        }
        if (tag == "Scrapper 2")
        {
            if (col.tag == "Scrapper 2")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Scrapper_fun();
                Scrapperchk = true;
            }
        }

        if (tag == "Gel")
        {
            if (col.tag == "Gel" && gelChk)
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_tube_fun();
                // Shows the gel on the tool's own first child, not on this object.
                col.transform.GetChild(0).GetComponent<Image>().enabled = true;
            }
        }

        if (tag == "Bandage")
        {
            if (col.tag == "Bandage")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Scrapper_fun();
                BandageChk = true;
            }
        }
        if (tag == "Cotton")
        {
            if (col.tag == "Cotton")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Scrapper_fun();
                CottonChk = true;
            }
        }
        if (tag == "Drip")
        {
            if (col.tag == "Drip")
            {
                if (drip == true)
                {
                    // Only values 0 and 1 of cha have a voice clip; any other value plays no clip
                    // but still starts the drip animation.
                    switch (PlayerPrefs.GetInt("cha"))
                    {
                        case 0:
                            GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_male_sound_fun();
                            break;

                        case 1:
                            GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_Female_sound_fun();
                            break;

                    }
                    drip = false;
                    GameObject.FindWithTag("backHand").GetComponent<Animation>().Play("DripCameAnimation");
                }
            }
        }
        if (tag == "Nail Clipper")
        {
            if (col.tag == "Nail Clipper")
            {

                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_NailCutter_fun();
                col.GetComponent<Animation>().Play();
                transform.GetChild(0).GetComponent<Image>().enabled = false;
                transform.GetChild(1).GetComponent<Image>().enabled = true;
            }
        }
        if (tag == "Skin Remover")
        {
            if (col.tag == "Skin Remover")
            {

                GameObject.Find("SoundManager").GetComponent<SoundManager>().hand_ice_sound_FUN();
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().compleat_game(2);
                // The remover is made to fall slowly and is destroyed 2 seconds later; the task is
                // reported on contact, not on exit.
                col.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                Destroy(col.gameObject, 2);

            }
        }

        if (tag == "Glass")
        {
            if (col.tag == "Glass")
            {
                GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().Nail_funOpen();

            }
        }
    
    }



    private void OnTriggerExit2D(Collider2D col)
    {
        if (tag == "Laser")
        {
            if (col.tag == "Laser")
            {
                LaserChk = false;
                transform.GetChild(0).GetComponent<ParticleSystem>().Stop();

                // temp holds the colour last written by the Update fade, so this checks that the
                // fade reached zero or below; lifting the tool earlier leaves the target for
                // another pass.
                if (temp.a <= 0)
                {
                    GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();
                    GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().compleat_game(0);
                    Destroy(gameObject, 1);
                }
            }
        }
        if (tag == "Gel")
        {
            if (col.tag == "Gel" && gelChk)
            {
                // The tool's animation plays on the first exit only; after that, gelChk stops both
                // gel handlers.
                col.GetComponent<Animation>().Play();
                gelChk = false;
            }
        }
        if (tag == "Bandage")
        {
            if (col.tag == "Bandage")
            {
                // The fill amount is kept, so the next contact goes on from it.
                BandageChk = false;
            }
        }
        if (tag == "Cotton")
        {
            if (col.tag == "Cotton")
            {
                CottonChk = false;
                if (temp.a <= 0)
                {
                    particalFUN(transform.GetChild(0).GetComponent<ParticleSystem>());
                    GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().CharacterEXP_fun();
                    // Cotton reports task 1 and laser task 0; the nail cotton and scraper below
                    // only remove the target.
                    GameObject.Find("MainGameManager").GetComponent<MainGameManagerScript>().compleat_game(1);
                    Destroy(gameObject, 1);

                }
            }
        }
        if (tag == "Nail Clipper")
        {
            if (col.tag == "Nail Clipper")
            {
                // Restores the first child's image and hides the second, undoing the swap made on
                // contact.
                transform.GetChild(0).GetComponent<Image>().enabled = true;
                transform.GetChild(1).GetComponent<Image>().enabled = false;
                Destroy(col.gameObject, 2);
            }
        }
        if (tag == "CottonsNail")
        {
            if (col.tag == "CottonsNail")
            {
                CottonsNailChk = false;
                if (temp.a <= 0)
                {
                    Destroy(gameObject, 1);
                }
            }
        }
        if (tag == "Scrapper 2")
        {
            if (col.tag == "Scrapper 2")
            {
                Scrapperchk = false;
                if (temp.a <= 0)
                {
                    Destroy(gameObject, 1);
                }
            }
        }



    }
}
