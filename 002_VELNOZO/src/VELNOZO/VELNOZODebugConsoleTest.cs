/*
 * When the app config flag "show_gui_log" is on, Init builds an on-screen log panel under
 * GUI_ROOT/SystemTipContain and subscribes ShowErrorBox to Unity's log callback. The panel has
 * maxCount text rows that move between two stacks: InPoolStack holds blank rows and list holds
 * rows showing a message. Each message takes one blank row. Once all rows are in use, the next
 * message clears every row back to the pool, and that message itself is not shown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 抛出玩家指定的日志信息，默认警告和报错信息
/// </summary>
namespace VELNOZO
{
    public class VELNOZODebugConsoleTest : MonoBehaviour
    {

        //debuglog预置体
        [SerializeField]
        public Transform logPrefab;
        //公用池
        private Stack<GameObject> list = new Stack<GameObject>();

        private Stack<GameObject> InPoolStack = new Stack<GameObject>();

        private int maxCount = 30;
        private bool isDebugLog;

        public void Init()
        {
            isDebugLog = AppDataModel.AppConfig_GetBool("show_gui_log", false);
            if (!isDebugLog)
            {
                // With the flag off, nothing is built or subscribed, so ShowErrorBox is never
                // called by Unity.
                return;
            }

            GameObject backGroudGo = GameObject.Find("GUI_ROOT/SystemTipContain");
            GameObject clone = GameObject.Instantiate(logPrefab.gameObject);
            clone.transform.SetParent(backGroudGo.transform, false);
            clone.transform.localScale = Vector3.one;
            Transform logTran = clone.transform.Find("debugLog");
            Vector3 v3 = new Vector3(0, 380, 0);
            for (int i = 0; i < maxCount; i++)
            {
                GameObject go = GameObject.Instantiate(logTran.gameObject);
                go.GetComponent<Text>().text = "";
                go.transform.SetParent(clone.transform, false);
                go.SetActive(true);
                go.transform.localPosition = v3;
                go.transform.localScale = Vector3.one;
                // Rows step down 20 units from y = 380, so the 30th row sits at y = -200. That row
                // is pushed last, so the first message lands on the bottom row and later ones fill
                // upward.
                v3.y -= 20;
                InPoolStack.Push(go);
            }
            Application.logMessageReceived += ShowErrorBox;
        }

        //出错时显示内容
        public void ShowErrorBox(string condition, string stackTrace, LogType type)
        {

            if (InPoolStack.Count > 0)
            {
                GameObject go = InPoolStack.Pop();
                Text textCom = go.GetComponent<Text>();
                textCom.text = condition;
                // Only LogType.Error is red; warnings, plain logs, asserts and exceptions all show
                // in yellow.
                textCom.color = type == LogType.Error ? Color.red : Color.yellow;
                list.Push(go);
            }
            else
            {
                // This branch runs only when the pool is empty, at which point all maxCount rows
                // are in list, so popping maxCount times empties it.
                for (int i = 0; i < maxCount; i++)
                {
                    GameObject go = list.Pop();
                    Text textCom = go.GetComponent<Text>();
                    textCom.text = "";
                    InPoolStack.Push(go);
                }

            }
        }


    }
}
