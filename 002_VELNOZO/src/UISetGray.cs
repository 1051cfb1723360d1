/*
 * Toggles gray on every ImageEx in this object's hierarchy, the object itself included. With
 * bRecord, Awake collects the images once by a depth-first walk and SetGray reuses that list;
 * otherwise each SetGray call walks the hierarchy again.
 */
using System.Collections.Generic;
using UnityEngine;

public class UISetGray : MonoBehaviour
{
    public bool bRecord = true;
    List<ImageEx> m_ImageList;
    // Use this for initialization
    void Awake()
    {
        Init();
    }

    void Init()
    {
        // The list is built once, so children added after Awake are not affected in record mode.
        if (bRecord && m_ImageList == null)
        {
            m_ImageList = new List<ImageEx>();
            RecordData(transform);
        }
    }

    void RecordData(Transform tran)
    {
        var image = tran.GetComponent<ImageEx>();
        if (image != null)
        {
            m_ImageList.Add(image);
        }

        int count = tran.childCount;
        for (int i = 0; i < count; i++)
        {
            Transform child = tran.GetChild(i);
            RecordData(child);
        }
    }

    public void SetGray(bool bGray)
    {
        if (bRecord)
        {
            foreach (var image in m_ImageList)
            {
                image.SetGray(bGray);
            }
        }
        else
        {
            // Without recording, SetGray reaches children added at any time, at the cost of a full
            // walk on each call.
            SetGrayByTranform(transform, bGray);
        }
    }

    void SetGrayByTranform(Transform tran, bool bGray)
    {
        var image = tran.GetComponent<ImageEx>();
        if (image != null)
        {
            image.SetGray(bGray);
        }

        int count = tran.childCount;
        for (int i = 0; i < count; i++)
        {
            Transform child = tran.GetChild(i);
            SetGrayByTranform(child, bGray);
        }
    }
}
