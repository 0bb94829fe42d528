/*
 * Lets a UI piece be dragged with the pointer after OneDown and drops it back on mouse release at
 * the position last stored by w8; before any w8 call, that position is the zero vector.
 */
using UnityEngine;
using UnityEngine.UI;

public class dRAGINGxRAYScript : MonoBehaviour
{
    private Vector3 startPosition;
    private bool dragging;
    private GameObject[] BonePos;

    public void w8()
    {
        startPosition = transform.position;
    }

    public void OneDown()
    {
        dragging = true;
    }

    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            transform.position = startPosition;
            dragging = false;
        }

        if (Input.GetButton("Fire1") && dragging)
        {
            // The z from ScreenToWorldPoint is dropped here and replaced by the start z.
            Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector3(pos.x, pos.y, startPosition.z);
        }



    }
}
