/*
 * Blocks pointer input while its graphic is a raycast target and forwards it only to registered
 * exclusive objects. On each down, up or click it raycasts everything under the pointer and skips
 * the object that received the event. Any hit that is an exclusive object, or a child of one, gets
 * the event re-sent through ExecuteEvents. Clicks also run the object's callback for its guide id
 * and report completion to NewBieManager. A click that reached no exclusive object is reported as
 * a blocked click at its screen position. Raycasting is off from Awake until EnableSelf.
 */
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using VELNOZO;
using UnityGameFramework.Runtime;
using Common;

namespace Framework
{
    public class NewBieUIBlocker : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
    {
        protected Graphic mGraphic;
        /// <summary>
        /// Maps each exclusive object to a callback that reports the click and returns its guide
        /// id.
        /// </summary>
        protected Dictionary<GameObject, Func<string>> mExclusives = new Dictionary<GameObject, Func<string>>();
        void Awake()
        {
            mGraphic = gameObject.GetComponent<Graphic>();
            DisableSelf();
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            PassDownEvent(eventData);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            PassUpEvent(eventData);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            PassEvent(eventData);
        }

        public void PassEvent(PointerEventData data)
        {
            var results = new List<RaycastResult>();
            VELNOZOUtils.RaycastAllBegin(data, results);
            // Hits on this object are skipped, so the event is not re-sent to the object that just
            // received it.
            GameObject current = data.pointerCurrentRaycast.gameObject;
            bool bNeedCheckPoint = true;
            // Fires each exclusive object once per click; if a button and its label are both hit,
            // the label matches the button through IsChildOf, and the button still clicks only
            // once.
            var clicked = new HashSet<GameObject>();
            for (int i = 0; i < results.Count; i++)
            {
                RaycastResult curRes = results[i];
                if (curRes.gameObject == null || current == null
                    || curRes.gameObject.GetInstanceID() == current.GetInstanceID())
                    continue;
                Func<string> func = null;
                if (mExclusives.TryGetValue(curRes.gameObject, out func))
                {
                    if (clicked.Add(curRes.gameObject))
                    {
                        string id = func();
                        ClickTarget(curRes.gameObject, id);
                    }
                    // Any hit on an exclusive object marks the click as handled, even one already
                    // fired, so no blocked-click report follows.
                    bNeedCheckPoint = false;
                }
                else
                {
                    // Linear scan for an exclusive ancestor; the first match wins.
                    foreach (KeyValuePair<GameObject, Func<string>> kv in mExclusives)
                    {
                        GameObject go = kv.Key;
                        var child = kv.Value;
                        if (go != null && go.transform != null && curRes.gameObject.transform.IsChildOf(go.transform))
                        {
                            if (clicked.Add(go))
                            {
                                string id = child();
                                ClickTarget(go, id);
                            }
                            bNeedCheckPoint = false;
                            break;
                        }
                    }
                }
            }
            // Closes the RaycastAllBegin call before the fallback report.
            VELNOZOUtils.RaycastAllEnd();
            if (bNeedCheckPoint)
                NewBieManager.Instance.ClickBloker(data.pointerCurrentRaycast.screenPosition);
        }

        public void PassDownEvent(PointerEventData data)
        {
            var results = new List<RaycastResult>();
            VELNOZOUtils.RaycastAllBegin(data, results);
            GameObject current = data.pointerCurrentRaycast.gameObject;
            for (int i = 0; i < results.Count; i++)
            {
                RaycastResult curRes = results[i];
                if (curRes.gameObject == null || current == null
                    || curRes.gameObject.GetInstanceID() == current.GetInstanceID())
                    continue;
                Func<string> func = null;
                if (mExclusives.TryGetValue(curRes.gameObject, out func))
                {
                    // Down and up events go to the hit object itself, while a click goes to the
                    // matched exclusive object.
                    ClickDownTarget(curRes.gameObject);
                }
                else
                {
                    foreach (KeyValuePair<GameObject, Func<string>> kv in mExclusives)
                    {
                        GameObject go = kv.Key;
                        if (go != null && go.transform != null && curRes.gameObject.transform.IsChildOf(go.transform))
                        {
                            ClickDownTarget(curRes.gameObject);
                            break;
                        }
                    }
                }
            }
            VELNOZOUtils.RaycastAllEnd();
        }

        public void PassUpEvent(PointerEventData data)
        {
            var results = new List<RaycastResult>();
            VELNOZOUtils.RaycastAllBegin(data, results);
            GameObject current = data.pointerCurrentRaycast.gameObject;
            for (int i = 0; i < results.Count; i++)
            {
                RaycastResult curRes = results[i];
                if (curRes.gameObject == null || current == null
                    || curRes.gameObject.GetInstanceID() == current.GetInstanceID())
                    continue;
                Func<string> func = null;
                if (mExclusives.TryGetValue(curRes.gameObject, out func))
                {
                    ClickUpTarget(curRes.gameObject);
                }
                else
                {
                    foreach (KeyValuePair<GameObject, Func<string>> kv in mExclusives)
                    {
                        GameObject go = kv.Key;
                        if (go != null && go.transform != null && curRes.gameObject.transform.IsChildOf(go.transform))
                        {
                            ClickUpTarget(curRes.gameObject);
                            break;
                        }
                    }
                }
            }
            VELNOZOUtils.RaycastAllEnd();
        }

        /// <summary>
        /// Programmatic click; objects without a registered callback are ignored.
        /// </summary>
        public void OnClick(GameObject target)
        {
            if (mExclusives.ContainsKey(target))
            {
                Func<string> func = null;
                if (mExclusives.TryGetValue(target, out func))
                {
                    string id = func();
                    ClickTarget(target, id);
                }
            }
        }

        private void ClickDownTarget(GameObject target)
        {
            // A fresh PointerEventData carries no pointer position.
            ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerDownHandler);
        }

        private void ClickUpTarget(GameObject target)
        {
            ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
        }

        /// <summary>
        /// A missing id is logged but the click still goes out. If no click handler runs, the log
        /// says whether the graphic accepts raycasts. onClickFinished is reported in every case.
        /// </summary>
        private void ClickTarget(GameObject target, string id)
        {
            if (!NewBieManager.Instance.HasNewBieComponent(id))
            {
                Debug.LogErrorFormat("不能在删除控件{0}后再调用事件，此事件无效", id);
            }
            // 如果事件没有触发成功，统一给出错误日志
            if (!ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler))
            {
                Graphic grap = target.GetComponent<Graphic>();
                if (grap == null || !grap.raycastTarget)
                {
                    Debug.LogErrorFormat("指引ID{0}点击失效，请检查点击对象是否启用点击", id);
                }
                else
                {
                    Debug.LogErrorFormat("指引ID{0}点击失效，请检查点击事件", id);
                }
            }
            NewBieManager.Instance.OnClickFinishComponent(id);
        }

        public void EnableSelf()
        {
            mGraphic.raycastTarget = true;
        }

        public void DisableSelf()
        {
            mGraphic.raycastTarget = false;
        }

        /// <summary>
        /// An existing entry is kept, so a second add cannot replace the callback.
        /// </summary>
        public void AddExclusive(GameObject go, Func<string> onClick)
        {
            if (mExclusives.ContainsKey(go.gameObject))
            {
                return;
            }
            mExclusives.Add(go.gameObject, onClick);
        }

        public void RemoveExclusive(GameObject go)
        {
            if (mExclusives.ContainsKey(go))
            {
                mExclusives.Remove(go);
            }
        }

        /// <summary>
        /// Drops every exclusive object and stops blocking input.
        /// </summary>
        public void Cleanup()
        {
            mExclusives.Clear();
            this.DisableSelf();
        }
    }
}
