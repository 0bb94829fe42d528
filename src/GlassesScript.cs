/*
 * Handles glasses and lens items dropped onto the face through 2D trigger events, either switching
 * on the matching glasses object or copying a lens sprite onto an eye image. Behaviour depends on
 * this object's own tag: "Glasses0" accepts the glasses tags, and "LENS0" and "LENS1" accept items
 * tagged "LENS1". Each accepted drop calls GALSSESclose on the MainGameMANAGER's MainGameScript.
 * shownGlasses remembers the last glasses entered, so OnDisable can show them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlassesScript : MonoBehaviour
{
    public GameObject[] glasses, EYEs;
    Color temp;
    public GameObject arrow;

    public bool A, B, C;
    int shownGlasses;

    /// <summary>
    /// tag is this object's tag and col.tag is the incoming item's. Tags Glasses0 to Glasses5 map
    /// to glasses[0] to glasses[5], so glasses needs at least six entries.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (tag == "Glasses0")
        {
            if (col.tag == "Glasses0" || col.tag == "Glasses1" || col.tag == "Glasses2" || col.tag == "Glasses3" || col.tag == "Glasses4" || col.tag == "Glasses5")
            {
                GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().GALSSESclose();

                foreach (GameObject g in glasses)
                {
                    g.SetActive(false);
                }
                switch (col.tag)
                {
                    case "Glasses0":
                        glasses[0].SetActive(true);
                        shownGlasses = 0;
                        break;
                    case "Glasses1":
                        glasses[1].SetActive(true);
                        shownGlasses = 1;
                        break;
                    case "Glasses2":
                        glasses[2].SetActive(true);
                        shownGlasses = 2;
                        break;
                    case "Glasses3":
                        glasses[3].SetActive(true);
                        shownGlasses = 3;
                        break;
                    case "Glasses4":
                        glasses[4].SetActive(true);
                        shownGlasses = 4;
                        break;
                    case "Glasses5":
                        glasses[5].SetActive(true);
                        shownGlasses = 5;
                        break;
                    default:
                        break;
                }
                // The dragged item is made invisible while it is over the face, so only the worn
                // copy shows. A Glasses0 item is left visible.
                if (col.tag != "Glasses0")
                {
                    temp = col.GetComponent<Image>().color;
                    temp.a = 0f;
                    col.GetComponent<Image>().color = temp;
                }
            }
        }
        // LENS
        if (tag == "LENS0")
        {
            if (col.tag == "LENS1")
            {
                // A LENS0 target puts the sprite on EYEs[1], while a LENS1 target puts it on
                // EYEs[0].
                EYEs[1].GetComponent<Image>().sprite = col.GetComponent<Image>().sprite;

                GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().GALSSESclose();
            }
        }
        // LENS
        if (tag == "LENS1")
        {
            if (col.tag == "LENS1")
            {
                EYEs[0].GetComponent<Image>().sprite = col.GetComponent<Image>().sprite;

                GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>().GALSSESclose();
            }
        }
    }
    /// <summary>
    /// Leaving the face hides every worn glasses object and raises the dragged item's alpha again.
    /// shownGlasses keeps its last value, which OnDisable relies on.
    /// </summary>
    void OnTriggerExit2D(Collider2D col)
    {
        if (tag == "Glasses0")
        {
            if (col.tag == "Glasses0" || col.tag == "Glasses1" || col.tag == "Glasses2" || col.tag == "Glasses3" || col.tag == "Glasses4" || col.tag == "Glasses5")
            {
                foreach (GameObject g in glasses)
                {
                    g.SetActive(false);
                }
                if (col.tag != "Glasses0")
                {
                    temp = col.GetComponent<Image>().color;
                    temp.a = 255f;
                    col.GetComponent<Image>().color = temp;
                }
            }
        }
    }
    // Use this for initialization
    void Start ()
    {
		
	}

    // Update is called once per frame
    void Update ()
    {
	}
    public bool d = true;
    /// <summary>
    /// When this face object is disabled, shows the last glasses entered, even if that item was
    /// later dragged away. An out-of-range shownGlasses falls back to glasses[0].
    /// </summary>
    void OnDisable()
    {
        if (tag == "Glasses0")
        {
            try
            {
                glasses[shownGlasses].SetActive(true);
            }
            catch (System.Exception)
            {
                glasses[0].SetActive(true);
            }

        }
    }
}
