/*
 * Lets an object be dragged with the mouse: ONEDOWN records where it started and begins the drag,
 * then Update makes it follow the pointer while the button is held and snaps it back to the start
 * on release.
 */
using UnityEngine;

public class DRAG2Script : MonoBehaviour
{
    private Vector3 startPosition;
    bool dragging;
    MainGameScript MAINSCRIPT;
    // Start is called before the first frame update
    void Start()
    { 
        MAINSCRIPT = GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>();

    }
    public void ONEDOWN()
    {
        startPosition = transform.position;
        dragging = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonUp(0) && dragging)
        {
            transform.position = startPosition;
            dragging = false;
        }
        

        if (Input.GetButton("Fire1")&& dragging)
        {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Keeps the starting z so only x and y follow the pointer.
            transform.position = new Vector3(mousePosition.x, mousePosition.y, startPosition.z);
        }
    }
}
