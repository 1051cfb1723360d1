using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIEventLog : MonoBehaviour
{
    public Text ShowText;
    bool enableText = false;
    private EventSystem m_System;
    string st = string.Empty;

    void Start()
    {
        // Looks the system up by object name, so a renamed EventSystem object leaves logging off.
        GameObject esGameObject = GameObject.Find("EventSystem");
        if (esGameObject != null)
        {
            m_System = esGameObject.GetComponent<EventSystem>();
            if (ShowText != null && m_System != null)
            {
                enableText = true;
            }
        }
    }

    void Update()
    {
        if (enableText)
        {
            // Reads the pointer-press text from the EventSystem's debug string, between the
            // pointerPress and lastPointerPress labels.
            string tmp = m_System.ToString();
            int index1 = tmp.IndexOf("pointerPress");
            int index2 = tmp.IndexOf("lastPointerPress");
            // If either label is missing, the last captured text stays on screen.
            if (index1 != -1 && index2 != -1)
            {
                st = tmp.Substring(index1, index2 - index1);
                Debug.LogFormat("点击：{0}", st);
            }

            ShowText.text = st;
        }
    }
}
