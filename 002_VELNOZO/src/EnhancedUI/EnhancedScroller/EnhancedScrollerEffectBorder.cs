/*
 * Keeps each active scroller cell, or one chosen child of it, from moving past two border
 * transforms on the x axis. It re-runs on every scroll value change, at the end of the frame after
 * a data refresh finishes, and when a cell becomes visible. With a child index set, children
 * pinned at a border get a lower sorting order and a dimmed brightness, while children inside get
 * a higher order and full brightness. A Lua method can be told which side each child sits on, and
 * the child can also be lifted and tilted along two curves.
 */
using DG.Tweening;
using EnhancedUI.EnhancedScroller;
using Lua;
using System.Collections;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerEffectBorder : MonoBehaviour
    {
        public EnhancedScroller m_Scroller;

        public Transform m_LeftBorder;

        public Transform m_RightBorder;
        /// <summary>
        /// -1 根据cell体积中心确定位置。
        /// </summary>
        public int m_ChildIndex;

        public bool isChangeLayer;

        public string sortingLayerName;

        public int sortingOrder;

        public bool allowSetBrightness = true;

        public float fadeTime = 0.5f;

        public float fadeValue = 0.5f;

        public Ease fadeEase = Ease.OutQuad;

        public bool m_UseCurve = false;

        public AnimationCurve m_PositonCurve;

        public AnimationCurve m_RotationCurve;

        public bool IsOnSetBrightnessCall = false;

        public EnhancedScrollerLua m_ScrollerScript;

        public string setBrightnessCallName;

        /// <summary>
        /// Listeners added here are removed in OnDisable, so m_Scroller must be assigned before
        /// enabling and must stay the same object until disabling.
        /// </summary>
        private void OnEnable()
        {
            m_Scroller.scrollerDataRefreshFinish.AddListener(OnScrollerDataRefreshFinish);
            m_Scroller.ScrollRect.onValueChanged.AddListener(OnScrollValueChanged);
            m_Scroller.cellViewVisibilityChangedEvent.AddListener(OnCellViewVisibilityChanged);
        }

        private void OnDisable()
        {
            m_Scroller.scrollerDataRefreshFinish.RemoveListener(OnScrollerDataRefreshFinish);
            m_Scroller.ScrollRect.onValueChanged.RemoveListener(OnScrollValueChanged);
            m_Scroller.cellViewVisibilityChangedEvent.RemoveListener(OnCellViewVisibilityChanged);
        }

        private void OnScrollerDataRefreshFinish()
        {
            // Waiting for the end of the frame lets the scroller lay out the refreshed cells
            // before their positions are clamped.
            StartCoroutine(AllItemChangedEndOfFrame());
        }

        private void OnCellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            StartCoroutine(VisibilityChanged(cellView));
        }

        private void CalPosition(EnhancedScrollerCellView cellView)
        {
            var rect = cellView.rectTransform();
            // In whole-cell mode only x is clamped; layering, brightness, the Lua call and the
            // curves apply only in child mode.
            if (m_ChildIndex == -1)
            {
                //cell本身体积中心作为偏移
                if (rect.position.x <= m_LeftBorder.position.x)
                {
                    Vector3 posi = rect.position;
                    posi.x = m_LeftBorder.position.x;
                    rect.position = posi;
                }
                else if (rect.position.x >= m_RightBorder.position.x)
                {
                    Vector3 posi = rect.position;
                    posi.x = m_RightBorder.position.x;
                    rect.position = posi;
                }
            }
            else
            {
                // m_ChildIndex must be a valid child index of a RectTransform child, or the cast
                // yields null.
                var childRect = rect.GetChild(m_ChildIndex) as RectTransform;

                //子体积锚点置为(0.5f, 0.5f)，否则计算有问题
                var anchoredPosition = childRect.anchoredPosition;
                // Resetting the anchored x first puts the child back at its resting place in the
                // cell, so each pass clamps from the unshifted position instead of building on the
                // previous pass's offset.
                anchoredPosition.x = 0;
                childRect.anchoredPosition = anchoredPosition;
                var posi = childRect.position;
                // The comparisons are inclusive, so a child exactly on a border counts as pinned.
                if (childRect.position.x <= m_LeftBorder.position.x)
                {
                    posi.x = m_LeftBorder.position.x;
                    if (isChangeLayer)
                    {
                        // Pinned children get sortingOrder + 0 and inner ones get sortingOrder +
                        // 1, so inner children draw above the border ones.
                        ChangeLayerOrder(childRect, 0);
                    }
                    if (allowSetBrightness)
                    {
                        ChangeBrightness(childRect, fadeValue);
                        if (IsOnSetBrightnessCall)
                        {
                            // The last argument gives the side: -1 for left, 1 for right, 0 for
                            // inside. It is sent on every pass, including every scroll event.
                            m_ScrollerScript.Call(setBrightnessCallName, cellView.dataIndex, cellView.cellIndex, -1);
                        }
                    }
                }
                else if (childRect.position.x >= m_RightBorder.position.x)
                {
                    posi.x = m_RightBorder.position.x;
                    if (isChangeLayer)
                    {
                        ChangeLayerOrder(childRect, 0);
                    }
                    if (allowSetBrightness)
                    {
                        ChangeBrightness(childRect, fadeValue);
                        if (IsOnSetBrightnessCall)
                        {
                            m_ScrollerScript.Call(setBrightnessCallName, cellView.dataIndex, cellView.cellIndex, 1);
                        }
                    }
                }
                else
                {
                    if (isChangeLayer)
                    {
                        ChangeLayerOrder(childRect, 1);
                    }
                    if (allowSetBrightness)
                    {
                        ChangeBrightness(childRect, 1);
                        if (IsOnSetBrightnessCall)
                        {
                            m_ScrollerScript.Call(setBrightnessCallName, cellView.dataIndex, cellView.cellIndex, 0);
                        }
                    }
                }
                // Only x was changed on posi, so y and z keep the values read after the x reset.
                childRect.position = posi;

                if (m_UseCurve)
                {
                    float totalX = m_RightBorder.position.x - m_LeftBorder.position.x;
                    // Gives 0 at the left border and 1 at the right; e.g. with borders at 0 and 10
                    // and posi.x at 2.5, timeX is 0.25. Because posi was clamped, it stays within
                    // 0 to 1.
                    float timeX = (posi.x - m_LeftBorder.position.x) / totalX;
                    float positionY = m_PositonCurve.Evaluate(timeX);
                    float rotation = m_RotationCurve.Evaluate(timeX);
                    anchoredPosition = childRect.anchoredPosition;
                    // The curve value is scaled by the border distance; e.g. a curve value of 0.1
                    // with borders 10 apart sets y to 1.
                    anchoredPosition.y = positionY * totalX;
                    childRect.anchoredPosition = anchoredPosition;
                    // Sets the world rotation, replacing any x or y rotation with 0.
                    childRect.eulerAngles = new Vector3(0, 0, rotation);
                }
            }
        }

        private void ChangeLayerOrder(Transform trans, int order)
        {
            // The Canvas is added on first use and kept. overrideSorting lets this child use its
            // own order instead of the parent canvas's order.
            Canvas canvas = trans.GetComponent<Canvas>(); 
            if (canvas == null) canvas = trans.gameObject.AddComponent<Canvas>();

            canvas.overrideSorting = true; 

            canvas.sortingOrder = sortingOrder + order;
            // An empty name leaves the canvas's current sorting layer unchanged.
            if (!string.IsNullOrEmpty(sortingLayerName))
            {
                canvas.sortingLayerName = sortingLayerName;
            }
        }

        private void ChangeBrightness(Transform trans, float brightness)
        {
            UIBrightness brightnessComponment = trans.GetComponent<UIBrightness>();
            if (brightnessComponment == null) brightnessComponment = trans.gameObject.AddComponent<UIBrightness>();
            // Skips the tween when the component already reports the target value, so repeated
            // passes during scrolling do not restart the fade.
            if (brightnessComponment.GetBrightness() == brightness) return;
            brightnessComponment.SetBrightness(brightness, fadeTime).SetEase(fadeEase);
        }

        private IEnumerator VisibilityChanged(EnhancedScrollerCellView cellView)
        {
            CanvasGroup group = cellView.GetComponent<CanvasGroup>();
            // The CanvasGroup is added on first use and reused on later visibility changes.
            if (group == null) group = cellView.gameObject.AddComponent<CanvasGroup>();
            if (cellView.active)
            {
                // Hides the cell for the frame in which it may still show its unclamped position.
                // The alpha is restored at the end of the frame.
                group.alpha = 0f;
                CalPosition(cellView);
                yield return new WaitForEndOfFrame();
                group.alpha = 1;
            }
            else if (m_ChildIndex != -1)
            {
                // In child mode, a recycled cell's child has its x shift cleared so that it starts
                // clean when reused. Whole-cell mode does nothing here.
                Transform trans = cellView.transform.GetChild(m_ChildIndex);
                var anchoredPosition = trans.rectTransform().anchoredPosition;
                anchoredPosition.x = 0;
                trans.rectTransform().anchoredPosition = anchoredPosition;
            }
        }

        private void AllItemChanged()
        {
            // Only active cell views are adjusted; recycled ones are skipped.
            SmallList<EnhancedScrollerCellView> list = m_Scroller.GetActiveCellView();
            for (int i = 0; i < list.Count; i++)
            {
                CalPosition(list[i]);
            }
        }

        private void OnScrollValueChanged(Vector2 pos)
        {
            // The scroll position argument is ignored, and every change recomputes all active
            // cells.
            AllItemChanged();
        }

        private IEnumerator AllItemChangedEndOfFrame()
        {
            yield return new WaitForEndOfFrame();
            AllItemChanged();
        }
    }
}
