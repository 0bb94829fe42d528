/*
 * Runs the operation-selection screen, where a Container of four doors eases toward
 * DoorPosition[TargetNo] every frame unless the player is dragging it. OnScrolling marks a drag
 * has started, and OnPointerExit ends it and moves TargetNo by at most one door if the drag went
 * further than 1000 units. The arrow buttons step TargetNo through ChangingTargetWithButton, and
 * both paths then apply the same rule for which arrow is interactable. DoorOpen records the chosen
 * door in PlayerPrefs, plays that door's animation, logs an analytics event and after one second
 * calls ChangeScene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class SelectOperationManager : MonoBehaviour
{
    [SerializeField]
    private Button[] SelectButtons;
    /// <summary>
    /// Holds one anchored position per door, indexed by TargetNo from 0 to 3, so it needs at least
    /// four entries.
    /// </summary>
    [SerializeField]
    private Vector2[] DoorPosition;     
    [SerializeField]
    private bool isDragging;
    [SerializeField]
    private RectTransform Container;
    [SerializeField]
    private int TargetNo;
    [SerializeField]
    private Button NextButton, PreviousButton;
    [SerializeField]
    private float difference;

    void Start()
    {
        FindObjectOfType<AdsManager>().showBannerAd();
    }
    void Update()
    {
        if (!isDragging)
        {
            // Each frame this covers a fixed share of the remaining gap. At 60 fps that share is
            // 19 × 1/60 ≈ 0.32, so about a third of the distance closes per frame and the motion
            // slows as the door arrives.
            Container.anchoredPosition = Vector2.Lerp(Container.anchoredPosition, DoorPosition[TargetNo], 19 * Time.deltaTime);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Initiate.Fade("Menu", Color.black, 4.0f);
            FindObjectOfType<AdsManager>().ShowAds();
        }
    }
    public void DoorOpen(int whichDoor)
    {


        FindObjectOfType<SoundManager>().eye_buttonplay_fun();
        // The door number is stored three ways: as an int under selections, as an int under
        // OperationType, and as a name under SELECTION.
        PlayerPrefs.SetInt("selections", whichDoor);
        PlayerPrefs.Save();
        if (whichDoor == 1)
        {
            PlayerPrefs.SetString("SELECTION", "heart");
            PlayerPrefs.Save();
        }
        else if (whichDoor == 2)
        {
            PlayerPrefs.SetString("SELECTION", "eye");
            PlayerPrefs.Save();
        }
        else if (whichDoor == 3)
        {
            PlayerPrefs.SetString("SELECTION", "hand");
            PlayerPrefs.Save();
        }
        else if (whichDoor == 4)
        {
            PlayerPrefs.SetString("SELECTION", "dentist");
            PlayerPrefs.Save();
        }

        // whichDoor counts from 1, so door 1 animates SelectButtons[0].
        SelectButtons[whichDoor - 1].GetComponent<Animation>().Play();
        // The one-second delay lets the door animation play before ChangeScene runs.
        Invoke("ChangeScene", 1.0f);

        PlayerPrefs.SetInt("OperationType", whichDoor);
        PlayerPrefs.Save();
       
        string evtName = "Operation Gate Open";
        var evtParams = new Dictionary<string, object>
                {
                    { "Door Number", whichDoor }
                };
        Analytics.CustomEvent(evtName, evtParams);
    }
    void ChangeScene()
    {
        Initiate.Fade("LoadingGame", Color.black, 4.0f);

    }
    public void OnScrolling()
    {
        isDragging = true;
    }
    public void OnPointerExit()
    {
        Debug.Log("out");
        isDragging = false;
        // The difference is positive when the container sits left of the current door's position
        // and negative when it sits right. For example, a door at x -1500 with the container at x
        // -2700 gives 1200.
        difference = DoorPosition[TargetNo].x - Container.anchoredPosition.x;

        // Only a drag of more than 1000 units changes the target, and only by one door. At
        // TargetNo 1, a difference of 1200 gives 2, while 800 leaves it at 1 and the container
        // eases back. Doors 0 and 3 only accept the direction that stays within range.
        switch (TargetNo)
        {
            case 0:
                if (difference > 1000)
                    TargetNo = 1;
                break;
            case 1:
                if (difference > 0)
                {
                    if (difference > 1000)
                        TargetNo = 2;
                }
                else if (difference < 0)
                {
                    if (difference < -1000)
                        TargetNo = 0;
                }
                break;
            case 2:
                if (difference > 0)
                {
                    if (difference > 1000)
                        TargetNo = 3;
                }
                else if (difference < 0)
                {
                    if (difference < -1000)
                        TargetNo = 1;
                }
                break;
            case 3:
                if (difference < -1000)
                    TargetNo = 2;
                break;
        }
        // At TargetNo 0 only Previous changes, and at 3 only Next changes. The other arrow keeps
        // its last state, which the middle doors always set to enabled.
        if (TargetNo == 0)
            PreviousButton.interactable = false;
        else if (TargetNo > 0 && TargetNo < 3)
        {
            PreviousButton.interactable = true;
            NextButton.interactable = true;
        }
        else if (TargetNo == 3)
            NextButton.interactable = false;
    }
    public void ChangingTargetWithButton(int step)
    {
        FindObjectOfType<SoundManager>().eye_buttonplay_fun();
        // step is added as given. For example, +1 from door 2 gives 3 and disables Next.
        TargetNo = TargetNo + step;
        if (TargetNo == 0)
            PreviousButton.interactable = false;
        else if (TargetNo > 0 && TargetNo < 3)
        {
            PreviousButton.interactable = true;
            NextButton.interactable = true;
        }
        else if (TargetNo == 3)
            NextButton.interactable = false;
    }
}
