using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class TXTScript : MonoBehaviour
{
    int A;
    public bool AAA;

    public void MyStart()
    {
        StartCoroutine(W8());
    }

    public IEnumerator W8()
    {
        if (!AAA)
        {
            A = UnityEngine.Random.Range(80, 106);
        }
        else
        {
            A = UnityEngine.Random.Range(180, 200);
        }

        for (int i = 0; i <= A; i++)
        {
            GetComponent<Text>().text = i.ToString();
            yield return new WaitForSeconds(0.05f);
        }
    }
}
