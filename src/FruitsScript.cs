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
    bool chek, chek2;

    int[] scores = new int[21];
    int aa,bb;
    Queue<int> stack = new Queue<int>();
    int stackSTOR;

    GameObject itemIN, itemout;
	// Use this for initialization
	void Start ()
    {
        for (int a = 0; a < Container2.transform.childCount; a++)
        {

            scores[a] = Random.Range(0, Fruits.Length);
            Container2.transform.GetChild(a).GetComponent<Image>().sprite = Fruits[scores[a]];
            stack.Enqueue(scores[a]); // push to queue
        }

        stackSTOR = stack.Dequeue();



        ScaleOUT();
        function2();
	}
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

    Vector3[] pos = new Vector3[5];
    void function2()
    {
        List<int> numbers = new List<int>();
        for (int a = 0; a < BTNS.Length; a++)
        {
            numbers.Add(a);
        }
        numbers = ShuffleList(numbers);
        for (int a = 0; a < BTNS.Length; a++)
        {
            pos[a] = BTNS[a].transform.position;
        }
        for (int a = 0; a < BTNS.Length; a++)
        {
            BTNS[a].transform.position = pos[numbers[a]];
        }
    }


    // Update is called once per frame
    void Update ()
    {
        Burst.transform.Rotate(new Vector3(0, 0, 0.5f));
        if (chek)
        {
            if (itemIN.transform.localScale != obj)
            {
                itemIN.transform.localScale = Vector3.MoveTowards(itemIN.transform.localScale, obj, 0.05f);
            }
            else
            {
                itemout = itemIN;
                chek = false;
            }
            
        }
        if (chek2)
        {
           if (itemout.transform.localScale != objback)
            {
                itemout.transform.localScale = Vector3.MoveTowards(itemout.transform.localScale, objback, 0.05f);
            }
            else
            {
                itemout = null;
                chek2 = false;
                ScaleOUT();
            }
            
        }
        }
    // function called on button pressed
    public void BTNS_FUN(int score)
    {
        for (int a = 0; a < BTNS.Length; a++)
        {
            BTNS[a].GetComponent<Button>().interactable = false;
        }
        if (score == stackSTOR)
        {
            try
            {
                stackSTOR=stack.Dequeue();
            }
            catch (System.Exception)
            {
                if (bb>10)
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
            Container2.transform.GetChild(aa - 1).GetComponent<Animation>().Stop();
            BTNS[score].transform.GetChild(0).GetComponent<Image>().enabled = true;
            StartCoroutine(W8(BTNS[score], 0));
        }
        else
        {
            bb++;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().eye_incorrect_fun();
            Handheld.Vibrate();
            BTNS[score].transform.GetChild(1).GetComponent<Image>().enabled = true;
            StartCoroutine(W8(BTNS[score], 1));
        }
    }
    IEnumerator W8(GameObject _a,int _b)
    {
        yield return new WaitForSeconds(1.0f);
        switch (_b)
        {
            case 0:
                _a.transform.GetChild(0).GetComponent<Image>().enabled = false;
                chek2 = true;
                function2();
                break;
            case 1:
                _a.transform.GetChild(1).GetComponent<Image>().enabled = false;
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
    Vector3 obj,objback;
    void ScaleOUT()
    {
        try
        {
            itemIN = Container2.transform.GetChild(aa).gameObject;
            Container2.transform.GetChild(aa).GetComponent<Animation>().Play();
        }
        catch (System.Exception)
        {
            return;
        }
        obj = new Vector3(itemIN.transform.localScale.x + 0.3f, itemIN.transform.localScale.y + 0.3f, 0);
        objback= itemIN.transform.localScale;
        chek = true;
        aa++;
    }
    public ParticleSystem mypartical;
}
