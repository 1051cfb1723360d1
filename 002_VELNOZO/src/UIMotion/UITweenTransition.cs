/*
 * Plays lists of DOTween tweens on its own RectTransform, Graphic or CanvasGroup for entry and
 * exit, each item pairing a config asset with a delay. Initialize runs from Awake when either list
 * is set. It ORs every configured tween type into one flag, captures the starting alpha, position,
 * rotation and size those types need, and derives killTime from the exit list. EntryTransition
 * first restores that captured state, then sets each property to the config's start value and
 * tweens it back. ExitTransition kills running tweens and tweens away from whatever the current
 * state is. Live tweens sit in m_Runner by list index, so StopTween can kill them.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace UIMotion
{
    public class UITweenTransition : UITransition
    {

        [SerializeField, HideInInspector]
        public UITweenTransitionData[] m_DataEntry;
        [SerializeField, HideInInspector]
        public UITweenTransitionData[] m_DataExit;

        //每个动画的可能会有延迟，只有记录每个动画的Tween时才可控，故有此数组
        protected DG.Tweening.Tweener[] m_Runner;

        /// <summary>
        /// The union of tween types across both lists. It decides what Initialize captures and what
        /// StopTransition restores.
        /// </summary>
        protected eTweenType m_InitialFlag;

        /// <summary>
        /// Shared by eFade and eFadeGroup. When both are present, the canvas group's alpha wins
        /// because it is read second.
        /// </summary>
        private float m_InitialAlpha;

        private Vector3 m_IntialLocalPosition;

        private Vector3 m_InitalRotation;

        /// <summary>
        /// Also captured for eMove, because GetOffsetPosition multiplies fractional offsets by this
        /// size.
        /// </summary>
        private Vector2 m_InitialSize;

        private RectTransform m_RectTransform;

        private bool m_HasInit;

        public CanvasGroup canvasGroupTarget { get; protected set; }

        public Graphic graphicTarget { get; protected set; }

        private void Awake()
        {
            // With both lists unset, nothing is captured; Initialize is public and guarded, so a
            // later call still runs it only once.
            if (m_DataEntry == null && m_DataExit == null)
            {
                return;
            }

            Initialize();
        }

        public void Initialize()
        {
            if (m_HasInit)
            {
                return;
            }
            m_HasInit = true;

            m_RectTransform = GetComponent<RectTransform>();

            // killTime ends as the longest exit duration plus delay, and entry tweens are not
            // counted. Example: exits of 0.5 + 0.2 and 0.3 + 0 give 0.7.
            killTime = 0;

            m_InitialFlag = eTweenType.eNone;
            foreach (var data in m_DataEntry)
            {
                if (data == null)
                {
                    continue;
                }

                if (data.Config != null)
                {
                    m_InitialFlag |= data.Config.TweenType;
                }
            }
            foreach (var data in m_DataExit)
            {
                if (data == null)
                {
                    continue;
                }

                if (data.Config != null)
                {
                    // Exit items of type eNone are skipped before they can raise killTime.
                    if (data.Config.TweenType == eTweenType.eNone)
                    {
                        continue;
                    }

                    m_InitialFlag |= data.Config.TweenType;

                    killTime = Mathf.Max(killTime, data.Config.TweenDuration + data.Delay);
                }
            }


            if ((m_InitialFlag & eTweenType.eFade) != 0)
            {
                graphicTarget = GetComponent<Graphic>();
                m_InitialAlpha = graphicTarget.color.a;
            }

            if ((m_InitialFlag & eTweenType.eFadeGroup) != 0)
            {
                canvasGroupTarget = GetComponent<CanvasGroup>();
                if (canvasGroupTarget == null)
                {
                    canvasGroupTarget = gameObject.AddComponent<CanvasGroup>();
                }
                m_InitialAlpha = canvasGroupTarget.alpha;
            }

            if ((m_InitialFlag & eTweenType.eMove) != 0)
            {
                m_IntialLocalPosition = m_RectTransform.anchoredPosition;
            }

            if ((m_InitialFlag & eTweenType.eRotate) != 0)
            {
                m_InitalRotation = m_RectTransform.localEulerAngles;
            }

            if ((m_InitialFlag & (eTweenType.eMove | eTweenType.eSize)) != 0)
            {
                m_InitialSize = m_RectTransform.sizeDelta;
            }

            // One slot per index up to the longer list. Entry item i and exit item i share a slot,
            // so each transition kills all slots before it fills them.
            m_Runner = new Tweener[Mathf.Max(m_DataEntry.Length, m_DataExit.Length)];
        }

        private void OnEntryTransition(int index)
        {
            var data = m_DataEntry[index];
            var config = data != null ? data.Config : null;
            var flag = config ? config.TweenType : eTweenType.eNone;
            // An exact match, so a config whose TweenType combines several flags hits default and
            // starts nothing.
            switch (flag)
            {
                case eTweenType.eFade:
                    var temp_graph = graphicTarget;
                    var graphcolor = temp_graph.color;
                    // The fade starts from alpha 0 and rises to the captured alpha.
                    graphcolor.a = 0;
                    temp_graph.color = graphcolor;
                    m_Runner[index] = temp_graph.DOFade(m_InitialAlpha, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eFadeGroup:
                    var tmp_canvasGroup = canvasGroupTarget;
                    tmp_canvasGroup.alpha = 0;
                    m_Runner[index] = tmp_canvasGroup.DOFade(m_InitialAlpha, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eScale:
                    // Scale starts at TweenValue and returns to one rather than to a captured
                    // scale; StopTransition also resets it to one.
                    m_RectTransform.localScale = config.TweenValue;
                    m_Runner[index] = m_RectTransform.DOScale(Vector3.one, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eMove:
                    // Move starts at the offset position and returns to the captured anchored
                    // position.
                    m_RectTransform.anchoredPosition = GetOffsetPosition(config.TweenValue);
                    m_Runner[index] = m_RectTransform.DOAnchorPos(m_IntialLocalPosition, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eSize:
                    m_RectTransform.sizeDelta = config.TweenValue;
                    m_Runner[index] = m_RectTransform.DOSizeDelta(m_InitialSize, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eRotate:
                    // Rotation starts at TweenValue as Euler angles and turns back to the captured
                    // angles.
                    m_RectTransform.rotation = Quaternion.Euler(config.TweenValue);
                    m_Runner[index] = m_RectTransform.DORotate(m_InitalRotation, config.TweenDuration).SetEase(config.TweenEase);
                    break;

                default:
                    m_Runner[index] = null;
                    return;
            }

            // A delay is applied only when it is positive.
            if (data.Delay > 0)
                m_Runner[index].SetDelay(data.Delay);

            // On completion the slot is cleared so StopTween skips it; the lambda keeps the index
            // it was created with.
            m_Runner[index].OnComplete(() => m_Runner[index] = null);
        }

        private void OnExitTransition(int index)
        {
            var data = m_DataExit[index];
            var config = data != null ? data.Config : null;
            var flag = config != null ? config.TweenType : eTweenType.eNone;
            switch (flag)
            {
                case eTweenType.eFade:
                    m_Runner[index] = graphicTarget.DOFade(0.0f, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eFadeGroup:
                    m_Runner[index] = canvasGroupTarget.DOFade(0.0f, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eScale:
                    // Exit scale snaps to one first, then shrinks to zero.
                    m_RectTransform.localScale = Vector3.one;
                    m_Runner[index] = m_RectTransform.DOScale(Vector3.zero, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eMove:
                    // Exit move heads for the offset target, while size and rotation tween
                    // straight to TweenValue.
                    m_Runner[index] = m_RectTransform.DOAnchorPos(GetOffsetPosition(config.TweenValue), config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eSize:
                    m_Runner[index] = m_RectTransform.DOSizeDelta(config.TweenValue, config.TweenDuration).SetEase(config.TweenEase);
                    break;
                case eTweenType.eRotate:
                    m_Runner[index] = m_RectTransform.DORotate(config.TweenValue, config.TweenDuration).SetEase(config.TweenEase);
                    break;

                default:
                    m_Runner[index] = null;
                    return;
            }

            if (data.Delay > 0)
                m_Runner[index].SetDelay(data.Delay);

            m_Runner[index].OnComplete(() => m_Runner[index] = null);
        }

        /// <summary>
        /// Kills all tweens, then puts every property named in the flag back to its captured value.
        /// EntryTransition calls it so each entry begins from the same state.
        /// </summary>
        public override void StopTransition()
        {
            if (!m_HasInit)
            {
                return;
            }

            StopTween();
            if ((m_InitialFlag & eTweenType.eFade) != 0)
            {
                var tmp_color = graphicTarget.color;
                tmp_color.a = m_InitialAlpha;
                graphicTarget.color = tmp_color;
            }

            if ((m_InitialFlag & eTweenType.eFadeGroup) != 0)
            {
                canvasGroupTarget.alpha = m_InitialAlpha;
            }

            if ((m_InitialFlag & eTweenType.eScale) != 0)
            {
                m_RectTransform.localScale = Vector3.one;
            }

            if ((m_InitialFlag & eTweenType.eMove) != 0)
            {
                m_RectTransform.anchoredPosition = m_IntialLocalPosition;
            }

            if ((m_InitialFlag & eTweenType.eSize) != 0)
            {
                m_RectTransform.sizeDelta = m_InitialSize;
            }

            if ((m_InitialFlag & eTweenType.eRotate) != 0)
            {
                m_RectTransform.localEulerAngles = m_InitalRotation;
            }
        }

        /// <summary>
        /// 计算偏移位置，配置值在(-5,5)之间且不为0时，则认为它是按照目标RectTransform的宽或高的倍数来计算的
        /// </summary>
        protected Vector3 GetOffsetPosition(Vector3 config)
        {
            // Example: with a size of 200×100, a start position of (10, 20) and a config of (0.5,
            // 0, 0), x becomes 100 and y stays 0. Since x changed, the result is (110, 20, 0). A
            // config of (30, 40, 0) is unchanged and is returned as an absolute position. Values
            // of exactly ±5 or more are absolute.
            float x = config.x;
            if (x != 0 && -5f < x && x < 5f)
            {
                x = m_InitialSize.x * x;
            }
            float y = config.y;
            if (y != 0 && -5f < y && y < 5f)
            {
                y = m_InitialSize.y * y;
            }


            // If either axis was scaled, both axes become offsets from the start position;
            // otherwise the config is used as is.
            if (x != config.x || y != config.y)
            {
                return new Vector3(x + m_IntialLocalPosition.x, y + m_IntialLocalPosition.y, config.z);
            }
            else
            {
                return config;
            }
        }

        public override void EntryTransition()
        {
            if (!m_HasInit)
            {
                return;
            }
            StopTransition();
            for (int i = 0; i < m_DataEntry.Length; i++)
            {
                OnEntryTransition(i);
            }
        }

        public override void ExitTransition()
        {
            if (!m_HasInit)
            {
                return;
            }
            // Exit only kills tweens without resetting, so it continues from wherever the entry
            // left the properties.
            StopTween();
            for (int i = 0; i < m_DataExit.Length; i++)
            {
                OnExitTransition(i);
            }
        }

        protected void StopTween()
        {
            if (m_Runner == null)
            {
                return;
            }

            // Killed tweens have their slots cleared, so a second call does nothing.
            var tmp_length = m_Runner.Length;
            for (int i = 0; i < tmp_length; i++)
            {
                if (m_Runner[i] != null)
                {
                    m_Runner[i].Kill(false);
                    m_Runner[i] = null;
                }
            }
        }

        public override void OnDestroy()
        {
            // Nothing was created before Initialize, so there is nothing to kill.
            if (!m_HasInit)
            {
                return;
            }
            StopTween();
        }
    }
}
