/*
 * Lets a tagged white spot be pulled toward a suction tool. While the spot overlaps a WhiteSpot
 * collider, it slides toward that collider's first child and loses 0.4 alpha per contact; on
 * leaving, it snaps back. Once its alpha is below zero, it is removed and the main game manager is
 * told which spot went and that stage 2 is done.
 */
using UnityEngine;
using UnityEngine.UI;

public class SuctionScript : MonoBehaviour
{
    private Vector3 PRE_POS;
    private GameObject suctionPoint;
    private bool sucking;
    Color temp;

    void Update()
    {


        if (sucking)
        {
            // Moves at 0.5 world units per second, independent of frame rate.
            transform.position = Vector3.MoveTowards(transform.position, suctionPoint.transform.position, 0.5f * Time.deltaTime);
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "WhiteSpot")
        {

            if (this.tag == "WhiteSpot" || this.tag == "WhiteSpot2")
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_Vacuum_Suction_fun();
                PRE_POS = this.transform.position;
                suctionPoint = col.transform.GetChild(0).gameObject;
                sucking = true;
                temp = this.GetComponent<Image>().color;
                // Alpha is read back from the Image on each entry, so the fade adds up: from 1 it
                // goes to 0.6, then 0.2, then -0.2 on the third contact.
                temp.a -= 0.4f;
                this.GetComponent<Image>().color = temp;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "WhiteSpot")
        {
            if (this.tag == "WhiteSpot" || this.tag == "WhiteSpot2")
            {
                sucking = false;
                transform.position = PRE_POS;
                suctionPoint = null;
                if (temp.a < 0)
                {
                    // Destroy takes effect at the end of the frame, so the tag is still readable
                    // in the switch below.
                    Destroy(this.gameObject);
                    switch (this.tag)
                    {
                        case "WhiteSpot":
                            GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().EYE_Partical_fun(0);
                            break;

                        case "WhiteSpot2":
                            GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().EYE_Partical_fun(1);
                            break;
                    }
                    GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().NXTSEEN_FUN(2);

                }
            }
        }
    }

}
