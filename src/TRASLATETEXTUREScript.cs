/*
 * Scrolls the main texture downward; the offset equals Time.time times scrollSpeed, half a tile
 * per second at 0.5.
 */
using UnityEngine;

public class TRASLATETEXTUREScript : MonoBehaviour {

    public float scrollSpeed = 0.5f;
    public Renderer rend;
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

     void Update()
    {
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
    }
}
