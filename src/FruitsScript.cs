/*
 * Runs a fruit-sequence matching round: a row of fruit images is filled at random, and the player
 * must press the buttons for those fruits in the same order. A queue holds the row's fruit
 * indices, and each correct press dequeues the next expected one. Meanwhile Update enlarges the
 * current row item, shrinks it back after a one-second delay, and ScaleOUT then enlarges the
 * following item. Buttons stay locked during each feedback pause and are shuffled after every
 * correct answer. Emptying the queue ends the round, with a sound chosen by the mistake count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FruitsScript : MonoBehaviour
{
    public GameObject Container2,Burst;
    public GameObject ArrowBTN;
    public GameObject[] BTNS;
    public Sprite[] Fruits;
    bool growing, shrinking;

    /// <summary>
    /// Fruit index chosen for each row slot. BTNS_FUN compares the pressed button index to these
    /// values, so each button's index must match its fruit's index in Fruits.
    /// </summary>
    int[] shownFruits = new int[21];
    /// <summary>
    /// nextItem is the slot ScaleOUT will enlarge next, so nextItem - 1 is the slot currently
    /// highlighted. mistakes counts wrong presses over the whole round.
    /// </summary>
    int nextItem,mistakes;
    Queue<int> fruitQueue = new Queue<int>();
    int expectedFruit;

    GameObject itemIN, itemout;
	// Use this for initialization
	void Start ()
    {
        for (int a = 0; a < Container2.transform.childCount; a++)
        {

            shownFruits[a] = Random.Range(0, Fruits.Length);
            Container2.transform.GetChild(a).GetComponent<Image>().sprite = Fruits[shownFruits[a]];
            fruitQueue.Enqueue(shownFruits[a]); // push to queue
        }

        // The first fruit becomes the expected answer at once, so afterwards the queue holds only
        // the fruits still to come.
        expectedFruit = fruitQueue.Dequeue();



        ScaleOUT();
        ShuffleButtons();
	}
    /// <summary>
    /// Builds a random permutation by repeatedly moving a randomly chosen element out of inputList.
    /// The caller's list is left empty, and every element appears exactly once in the result.
    /// </summary>
    List<E> ShuffleList<E>(List<E> inputList)
    {
        List<E> randomList = new List<E>();

        int randomIndex = 0;
        while (inputList.Count > 0)
        {
            randomIndex = Random.Range(0, inputList.Count); //Choose a random object in the list
            randomList.Add(inputList[randomIndex]); //add it to the new, random list
            inputList.RemoveAt(randomIndex); //remove to avoid duplicates
        }

        return randomList; //return the new random list.
    }

    Vector3[] buttonPositions = new Vector3[5];
    void ShuffleButtons()
    {
        List<int> numbers = new List<int>();
        for (int a = 0; a < BTNS.Length; a++)
        {
            numbers.Add(a);
        }
        numbers = ShuffleList(numbers);
        // All positions are copied before any button moves, so each button takes another button's
        // old spot without reading a position already overwritten.
        for (int a = 0; a < BTNS.Length; a++)
        {
            buttonPositions[a] = BTNS[a].transform.position;
        }
        for (int a = 0; a < BTNS.Length; a++)
        {
            BTNS[a].transform.position = buttonPositions[numbers[a]];
        }
    }


    // Update is called once per frame
    void Update ()
    {
        Burst.transform.Rotate(new Vector3(0, 0, 0.5f));
        // Growing and shrinking pass the same item along: once itemIN reaches grownScale it is
        // stored as itemout, which is shrunk after W8 sets shrinking.
        if (growing)
        {
            if (itemIN.transform.localScale != grownScale)
            {
                // Moves at most 0.05 per frame. A slot at scale (1,1,0) grows to (1.3,1.3,0), a
                // distance of about 0.42, so it takes 9 frames.
                itemIN.transform.localScale = Vector3.MoveTowards(itemIN.transform.localScale, grownScale, 0.05f);
            }
            else
            {
                itemout = itemIN;
                growing = false;
            }
            
        }
        if (shrinking)
        {
           if (itemout.transform.localScale != normalScale)
            {
                itemout.transform.localScale = Vector3.MoveTowards(itemout.transform.localScale, normalScale, 0.05f);
            }
            else
            {
                itemout = null;
                shrinking = false;
                // The next slot is highlighted only after the shrink finishes, so one slot is
                // enlarged at a time.
                ScaleOUT();
            }
            
        }
        }
    // function called on button pressed
    public void BTNS_FUN(int score)
    {
        // score is both the pressed fruit index and the button index. All buttons stay locked
        // until W8 releases them, so presses during the feedback pause are ignored.
        for (int a = 0; a < BTNS.Length; a++)
        {
            BTNS[a].GetComponent<Button>().interactable = false;
        }
        if (score == expectedFruit)
        {
            // Dequeue throws once the queue is empty, meaning this press matched the last fruit.
            // The catch block ends the round, and more than 10 mistakes gives the wrong sound
            // instead of the particles and win sound.
            try
            {
                expectedFruit=fruitQueue.Dequeue();
            }
            catch (System.Exception)
            {
                if (mistakes>10)
                {
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_Wrong_fun();
                }
                else
                {
                    mypartical.Play();
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_winningSOUND_fun();
                }
                
                StartCoroutine(GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().Board_test(false));                

                ArrowBTN.SetActive(true);
                GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().renrevik = 6;
          }
            // Stops the animation that ScaleOUT started on the slot just answered.
            Container2.transform.GetChild(nextItem - 1).GetComponent<Animation>().Stop();
            // Child 0 of a button is the correct mark and child 1 the wrong mark; W8 hides the
            // same child after its delay.
            BTNS[score].transform.GetChild(0).GetComponent<Image>().enabled = true;
            StartCoroutine(W8(BTNS[score], 0));
        }
        else
        {
            mistakes++;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_incorrect_fun();
            Handheld.Vibrate();
            BTNS[score].transform.GetChild(1).GetComponent<Image>().enabled = true;
            StartCoroutine(W8(BTNS[score], 1));
        }
    }
    /// <summary>
    /// Waits one second, then hides the mark chosen by mark (0 correct, 1 wrong). Only a correct
    /// answer starts shrinking the highlighted slot and reshuffles the buttons. Buttons are
    /// re-enabled unless ArrowBTN was activated at the end of the round.
    /// </summary>
    IEnumerator W8(GameObject button,int mark)
    {
        yield return new WaitForSeconds(1.0f);
        switch (mark)
        {
            case 0:
                button.transform.GetChild(0).GetComponent<Image>().enabled = false;
                shrinking = true;
                ShuffleButtons();
                break;
            case 1:
                button.transform.GetChild(1).GetComponent<Image>().enabled = false;
                break;
            default:
                break;
        }
        for (int a = 0; a < BTNS.Length; a++)
        {
            BTNS[a].GetComponent<Button>().interactable = !ArrowBTN.activeSelf;
        }
    }
    // to make animation for the container that shows the fruits
    Vector3 grownScale,normalScale;
    void ScaleOUT()
    {
        try
        {
            // GetChild throws once nextItem passes the last slot. The catch leaves growing off and
            // nextItem unchanged, so the highlight cycle stops after the final fruit.
            itemIN = Container2.transform.GetChild(nextItem).gameObject;
            Container2.transform.GetChild(nextItem).GetComponent<Animation>().Play();
        }
        catch (System.Exception)
        {
            return;
        }
        // The grown scale sets z to 0 while normalScale keeps the original z, so the shrink also
        // restores z.
        grownScale = new Vector3(itemIN.transform.localScale.x + 0.3f, itemIN.transform.localScale.y + 0.3f, 0);
        normalScale= itemIN.transform.localScale;
        growing = true;
        nextItem++;
    }
    public ParticleSystem mypartical;
}
