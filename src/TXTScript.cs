/*
 * Counts a UI Text up from 0 to a random target, one step every 0.05 seconds, once MyStart is
 * called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class TXTScript : MonoBehaviour
{
    int target;
    public bool AAA;

    public void MyStart()
    {
        StartCoroutine(W8());
    }

    public IEnumerator W8()
    {
        if (!AAA)
        {
            // Integer Random.Range excludes the upper bound: 80 to 105, or 180 to 199 when AAA is
            // set.
            target = UnityEngine.Random.Range(80, 106);
        }
        else
        {
            target = UnityEngine.Random.Range(180, 200);
        }

        for (int i = 0; i <= target; i++)
        {
            GetComponent<Text>().text = i.ToString();
            yield return new WaitForSeconds(0.05f);
        }
    }
}
