/*
 * Counts taps on an object tagged "03". Each early tap swaps to a sibling sprite for half a
 * second, plays a sound and rotates Body_00, while a tap during that half second shows a warning
 * for two seconds. Once enough taps are counted, it disables its collider, calls the parent's
 * DragingScript.bACK and MOVEOBJECT, then plays and hides the clock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpriteBTNScript : MonoBehaviour
{
    bool overSprite = true;
    Vector2 mousePosition;
    int pressCount = 0;
    public GameObject Body_00;
    public GameObject warning;
    public GameObject cLOCK;
    void Start()
    {

    }

    void OnMouseDown()
    {
        if (tag == "03")
        {
            // W8 runs up to its first yield before pressCount++ executes, so the check sees the
            // old count. Taps 1 to 6 (counts 0 to 5) take the first branch, and tap 7 ends the
            // sequence.
            StartCoroutine(W8(0));
            pressCount++;
        }
    }

    IEnumerator W8(int step = 0)
    {
        switch (step)
        {
            case 0:
                if (pressCount <= 5)
                {
                    if (overSprite)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().heart_blood_pressure_FUN();
                        transform.parent.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
                        GetComponent<SpriteRenderer>().enabled = false;
                        StartCoroutine(W8(1));
                        // Rotates by 0, -1, ..., -9 degrees on successive steps, -45 degrees in
                        // total about z.
                        for (int i = 0; i < 10; i++)
                        {
                            Body_00.transform.Rotate(new Vector3(0, 0, -i));
                            yield return new WaitForSeconds(0.006f);
                        }
                    }
                    else
                    {
                        warning.SetActive(true);
                        yield return new WaitForSeconds(2f);
                        warning.SetActive(false);
                        overSprite = true;
                    }

                }
                else
                {
                    GetComponent<CircleCollider2D>().enabled = false;
                    transform.parent.GetComponent<DragingScript>().bACK();
                    GameObject.Find("GAMEMANAGER").GetComponent<GAMEMANAGERScript>().MOVEOBJECT();
                    cLOCK.GetComponent<Animation>().Play("Pressure_01Animation");
                    yield return new WaitForSeconds(1f);
                    cLOCK.SetActive(false);
                }




                break;

            case 1:
                // Set before the first yield, so overSprite is already false when case 0 starts
                // its rotation.
                overSprite = false;
                yield return new WaitForSeconds(0.5f);
                overSprite = true;
                transform.parent.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                GetComponent<SpriteRenderer>().enabled = true;
                overSprite = true;
                break;
        }
    }
}
