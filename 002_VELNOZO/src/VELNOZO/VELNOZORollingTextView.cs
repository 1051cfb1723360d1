/*
 * Shows queued messages as text items that rise from the bottom of this RectTransform, fading and
 * scaling along curves. ReciveMessage only queues a string. Update creates at most one item per
 * frame while fewer than maxMessgeDisplay are shown, then moves each item along posCurve over
 * duration seconds. Items are kept oldest first, and each newer item is held below the bottom edge
 * of the one above it. Expired items return to a pool of FlowText wrappers, which CreateText
 * reuses before instantiating textPrefab.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZORollingTextView : MonoBehaviour
    {
        /// <summary>
        /// Must carry an ITextArea component. Instances are parented under this object and are
        /// never destroyed by this class.
        /// </summary>
        public GameObject textPrefab;
        public AnimationCurve fadeCurve;
        public AnimationCurve posCurve;
        public AnimationCurve scaleCurve;
        public int maxMessgeDisplay = 1;     // 最大显示条数
        /// <summary>
        /// Vertical space between a new item and the newest item above it, used only when spawning.
        /// </summary>
        public float gap;
        /// <summary>
        /// Seconds an item takes to travel the whole posCurve; elapsed time is divided by it.
        /// </summary>
        public float duration;

        private Queue<FlowText> m_TextPool = new Queue<FlowText>();
        private Queue<string> m_MessageQueue = new Queue<string>();
        /// <summary>
        /// Items on screen, oldest first. CreateText appends, and Update relies on this order for
        /// stacking.
        /// </summary>
        private List<FlowText> m_TextList = new List<FlowText>();
        private RectTransform m_RectTransform;

        public class FlowText
        {
            public ITextArea text;
            /// <summary>
            /// Elapsed time, advanced only in frames where the item is free to move.
            /// </summary>
            public float timePass;
        }

        private void Test()
        {
            ReciveMessage("hello world");
        }

        private void Awake()
        {
            m_RectTransform = GetComponent<RectTransform>();
        }

        private void Update()
        {
            if (m_MessageQueue.Count > 0 && m_TextList.Count < maxMessgeDisplay)
            {
                CreateText();
            }

            if (m_TextList.Count == 0)
            {
                return;
            }
            // Bounds are taken as plus or minus half the rect height.
            float posBottom = m_RectTransform.sizeDelta.y * -0.5f;
            float posTop = m_RectTransform.sizeDelta.y * 0.5f;
            float posHeight = m_RectTransform.sizeDelta.y;

            // Bottom edge of the previously processed, older item. It starts unbounded, so the
            // oldest item is never held.
            float spacingBottom = float.MaxValue;
            bool isDirty = false;

            for (int i = 0; i < m_TextList.Count; i++)
            {
                FlowText flowText = m_TextList[i];
                ITextArea textArea = flowText.text;

                Vector2 currentPos = textArea.anchoredPosition;
                float timePass = flowText.timePass;
                timePass += Time.deltaTime;

                // Expiry tests the stored time, so an item held below another is not recycled
                // while it waits.
                if (flowText.timePass > duration)
                {
                    RecycleText(flowText);
                    // The slot is nulled instead of removed so the loop's indices stay valid; the
                    // nulls go to CommonHelper.RemoveNull after the loop.
                    m_TextList[i] = null;
                    isDirty = true;
                    continue;
                }

                var percent = Mathf.Clamp01(timePass / duration);
                // Curve value 0 places the item at the bottom and 1 at the top of the rect.
                var pos = new Vector2(currentPos.x, posBottom + posCurve.Evaluate(percent) * posHeight);

                var pivotSpacing = flowText.text.preferredHeight * 0.5f;
                // If the item would rise past the bottom of the one above, it is pushed down and
                // its time is not advanced, so it later resumes from the same progress.
                if (pos.y + pivotSpacing > spacingBottom)
                {
                    pos.y = spacingBottom - pivotSpacing;
                }
                else
                {
                    flowText.timePass = timePass;
                }
                // Fade and scale follow the actual position, not time: (posTop + y) / height maps
                // the bottom to 0 and the top to 1. With a height of 200, y = 0 gives 0.5.
                percent = (posTop + pos.y) / posHeight;

                textArea.anchoredPosition = pos;
                spacingBottom = pos.y - pivotSpacing;

                var alpha = textArea.alpha;
                alpha = fadeCurve.Evaluate(percent);
                var scale = scaleCurve.Evaluate(percent);

                textArea.localScale = new Vector3(scale, scale, scale);
                textArea.alpha = alpha;
                textArea.anchoredPosition = pos;
            }


            if (isDirty)
            {
                CommonHelper.RemoveNull(m_TextList);
            }
        }

        /// <summary>
        /// 创建并显示
        /// </summary>
        private void CreateText()
        {
            FlowText lastText = null;
            // Despite its name, posTop here holds the rect's bottom (-height/2), where new items
            // start.
            float posTop = m_RectTransform.sizeDelta.y * -0.5f;
            Vector2 currentPos = new Vector2(0, posTop);
            if (m_TextList.Count > 0)
            {
                lastText = m_TextList[m_TextList.Count - 1];
                var posLast = lastText.text.anchoredPosition;
                // Spawning waits while the newest item is still below the bottom, so items enter
                // one after another.
                if (posLast.y < posTop)
                {
                    return;
                }
                // The new item goes below the newest one by that item's preferred height plus gap,
                // but never above the bottom. Example: with a height of 200, the newest item at
                // -50, a preferred height of 30 and a gap of 10, -90 is clamped to -100. With the
                // newest item at -100, the result is -140 and is kept.
                currentPos = new Vector2(posLast.x, posLast.y - lastText.text.preferredHeight - gap);
                if (currentPos.y > posTop)
                {
                    currentPos.y = posTop;
                }
            }

            FlowText flowText = null;
            if (m_TextPool.Count > 0)
            {
                flowText = m_TextPool.Dequeue();
                // A reused wrapper keeps the zero scale from RecycleText until Update sets a curve
                // scale.
                flowText.timePass = 0;
            }
            else
            {
                GameObject gameObject = Instantiate(textPrefab, transform);
                gameObject.SetActive(true);
                var text = gameObject.GetComponent<ITextArea>();
                flowText = new FlowText()
                {
                    text = text,
                    timePass = 0,
                };
            }

            var message = m_MessageQueue.Dequeue();
            flowText.text.text = message;
            flowText.text.anchoredPosition = currentPos;
            m_TextList.Add(flowText);
        }

        private void RecycleText(FlowText rt)
        {
            rt.text.text = "";
            rt.text.localScale = Vector3.zero;
            m_TextPool.Enqueue(rt);
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        /// <param name="text"></param>
        public void ReciveMessage(string text)
        {
            m_MessageQueue.Enqueue(text);
        }

        public void Reset()
        {
            m_MessageQueue.Clear();

            // The loop runs backwards so RemoveAt never shifts entries that have not been visited
            // yet.
            for (int i = m_TextList.Count - 1; i >= 0; i--)
            {
                FlowText flowText = m_TextList[i];
                RecycleText(flowText);
                m_TextList.RemoveAt(i);
            }
        }
    }
}
