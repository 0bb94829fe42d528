/*
 * Shows the scene's popup panel; callers fill its heading and message texts right after.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpManager : MonoBehaviour
{
    [SerializeField]
    private GameObject popUpPanel;
    public Text popUpHeadingText;
    public Text popUpMessageText;

    public void DisplayPopUp()
    {
        popUpPanel.SetActive(true);
    }
}
