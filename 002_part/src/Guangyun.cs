/*
 * Each frame, moves one object to one of six spots on a two-by-three grid at height -7.3, chosen
 * by which static ballzizhuan flag is false.
 */
using System;
using UnityEngine;

[Serializable]
public class Guangyun : MonoBehaviour
{
    public GameObject @object;

    public virtual void Update()
    {
        // The checks run in order and each overwrites the previous one, so the highest-numbered
        // false flag wins. If all six flags are true, the object stays where it is.
        if (!ballzizhuan1.flag1)
            @object.transform.position = new Vector3(-1.42849f, -7.3f, -1.5f);
        if (!ballzizhuan2.flag2)
            @object.transform.position = new Vector3(-1.42849f, -7.3f, 0f);
        if (!ballzizhuan3.flag3)
            @object.transform.position = new Vector3(-1.42849f, -7.3f, 1.5f);

        if (!ballzizhuan4.flag4)
            @object.transform.position = new Vector3(0.1715096f, -7.3f, -1.5f);
        if (!ballzizhuan5.flag5)
            @object.transform.position = new Vector3(0.1715096f, -7.3f, 0f);
        if (!ballzizhuan6.flag6)
            @object.transform.position = new Vector3(0.1715096f, -7.3f, 1.5f);
    }

    public virtual void Main()
    {
    }
}
