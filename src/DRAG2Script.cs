using UnityEngine;

public class DRAG2Script : MonoBehaviour
{
    private Vector3 startPosition;
    bool ABC;
    MainGameScript MAINSCRIPT;
    // Start is called before the first frame update
    void Start()
    { 
        MAINSCRIPT = GameObject.Find("MainGameMANAGER").GetComponent<MainGameScript>();

    }
    public void ONEDOWN()
    {
        startPosition = transform.position;
        ABC = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonUp(0) && ABC)
        {
            transform.position = startPosition;
            ABC = false;
        }
        

        if (Input.GetButton("Fire1")&& ABC)
        {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector3(mousePosition.x, mousePosition.y, startPosition.z);
        }
    }
}
