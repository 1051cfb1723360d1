/*
 * Shows the pointer-press part of the EventSystem's debug text in a Text each frame and logs it.
 * It stays off unless Start finds an object named EventSystem with that component and ShowText is
 * assigned.
 */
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
            string eventSystemText = m_System.ToString();
            // The text taken runs from "pointerPress" up to the start of "lastPointerPress". The
            // match is case-sensitive, so the first search does not land inside the second marker.
            int pressIndex = eventSystemText.IndexOf("pointerPress");
            int lastPressIndex = eventSystemText.IndexOf("lastPointerPress");
            if (pressIndex != -1 && lastPressIndex != -1)
            {
                st = eventSystemText.Substring(pressIndex, lastPressIndex - pressIndex);
                Debug.LogFormat("点击：{0}", st);
            }

            // When either marker is missing, the last text found stays on screen.
            ShowText.text = st;
        }
    }
}
