/*
 * Turns a scroll view into a combo box list: Init gives the scroll view its own sorting canvas,
 * raycaster and canvas group, SetOption fills one row per string and applies a first selection,
 * and clicks on this control open and close the list. Opening adds a full-screen blocker just
 * under the list so a click elsewhere closes it. A picked row goes through OnItemTouch, which an
 * optional check can veto, then moves the marker, sets the label, reports the index and closes.
 * Init must run before SetOption, Show or Hide, since they use the canvases and canvas group it
 * sets up.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VELNOZO
{
    [RequireComponent(typeof(RectTransform))]
    public class UIComboBox : Selectable,IPointerClickHandler
    {
        /// <summary>
        /// When true, Show and Hide fade the list's canvas group over tweenTime seconds; when
        /// false, alpha is set at once.
        /// </summary>
        public bool useTween = true;
        public float tweenTime = 0.2f;
        /// <summary>
        /// Copied to the scroll view in Awake, and it also picks how SetSelect applies a selection.
        /// </summary>
        public bool autoRect = true;
        
        public VELNOZOScrollViewBase scrollView;
        public Text label;
  
        /// <summary>
        /// Only used with tweens on: the list scales back to one on show and is squashed along its
        /// scroll axis on hide.
        /// </summary>
        public bool withScale;
        
        /// <summary>
        /// When set, the list's sorting order is the parent canvas order plus panelOrder; otherwise
        /// it is panelOrder alone.
        /// </summary>
        public bool addOrderOnParent;
        public int panelOrder = 30000;
        
        public float maxSize;
        
        /// <summary>
        /// True while the list counts as open; OnItemTouch ignores touches while it is false.
        /// </summary>
        private bool m_IsShow;
        private string[] m_OptionArray;
        
        private GameObject m_Blocker;
        private Canvas m_Canvas;
        private CanvasGroup m_CanvasGroup;
        private Tweener m_Tweener;
        private Tweener m_ScaleTweener;

        private Action<int> m_ChangeDelegate;
        private Action<bool> m_ClickDelegate;
        private Func<int,bool> m_SelectCheck;
        private Func<bool> m_ShowCheck;

        protected override void Awake()
        {
            // scrollView must be assigned before Awake, because its settings are copied here.
            base.Awake();
            scrollView.autoRect = autoRect;
            scrollView.maxSize = maxSize;
            
        }

        /// <summary>
        /// Index of the row whose marker child is on, or -1 for none.
        /// </summary>
        private int currSelect = -1;
        
        
        private bool isInit;
        public void Init(Action<int> onChange, Action<bool> onClick, Func<int,bool> onSelectCheck,Func<bool> onShowCheck)
        {
            // Repeat calls return early, so the callbacks from the first call stay in place.
            if (isInit)
            {
                return;
            }
            m_SelectCheck = onSelectCheck;
            m_ShowCheck = onShowCheck;
            m_ClickDelegate = onClick;
            scrollView.Init(0.5f,true,OnItemTouch,null);
            m_ChangeDelegate = onChange;

            // Nearest canvas above this control; it gives the list its sorting layer and base
            // order and becomes the blocker's parent.
            m_Canvas = GetComponentInParent<Canvas>();
            var scrollGo = scrollView.gameObject;
            scrollView.gameObject.SetActive(true);
            var canvas = GetOrAddComponent<Canvas>(scrollGo);
            canvas.overrideSorting = true;
            // Example: a parent order of 5 with panelOrder 30000 gives 30005 when addOrderOnParent
            // is set, else 30000.
            canvas.sortingOrder = addOrderOnParent? m_Canvas.sortingOrder + panelOrder : panelOrder;
            canvas.sortingLayerID = m_Canvas.sortingLayerID;
            GetOrAddComponent<GraphicRaycaster>(scrollGo);
            m_CanvasGroup = GetOrAddComponent<CanvasGroup>(scrollGo);

            isInit = true;
        }


        public void SetOption(int select, string[] optionArray)
        {
            m_OptionArray = optionArray;
            var max = optionArray.Length;
            // One column of rows, one per option; each row's child 0 (the marker) is switched off
            // and child 1 gets the text.
            scrollView.CreateCrids(max, 1, false);
            var girds = scrollView.GetGridWidgetList();
            for (int i = 0; i < max; i++)
            {
                var grid = girds[i];
                grid.SetChildActive(0, false);
                grid.SetChildText(1,optionArray[i]);
            }

            // A remembered index past the new row count would point at a missing row, so it resets
            // to none.
            if (currSelect >= max)
            {
                currSelect = -1;
            }

            // Marks the list open so OnItemTouch accepts the first selection, and turns tweens off
            // so the close it ends with is instant; useTween is restored afterwards.
            m_IsShow = true;
            var tween = useTween;
            useTween = false;
            SetSelect(select);
            useTween = tween;
        }

        public void SetSelect(int index)
        {
            // With autoRect the row is selected directly through OnItemTouch; otherwise the scroll
            // view is asked to select it.
            if (scrollView.autoRect)
            {
                OnItemTouch(1,index);
            }
            else
            {
                scrollView.SelectItemByIndex(index, useTween, true);
            }
        }
        
        


        private void OnItemTouch(int clickNum,int index)
        {
            if (!m_IsShow)
            {
                return;
            }

            if (m_SelectCheck != null)
            {
                // A false result vetoes the choice, leaving the selection, label and open list
                // unchanged.
                if (!m_SelectCheck.Invoke(index))
                {
                    return;
                }
            }

            if (currSelect >= 0)
            {
                // The old row's widget may be null, so its marker is cleared only when the widget
                // exists.
                var currWidget = scrollView.GetItemWidget(currSelect);
                if (currWidget != null)
                {
                    currWidget.SetChildActive(0,false);
                }
            }

            currSelect = index;
            // index must be a valid row and option index here, as nothing checks its range.
            scrollView.GetItemWidget(currSelect).SetChildActive(0,true);
            label.text = m_OptionArray[index];
            m_ChangeDelegate?.Invoke(index);
            Hide();

        }

        private void Show()
        {
            m_IsShow = true;
            m_Blocker = CreateBlocker(m_Canvas);
            scrollView.gameObject.SetActive(true);
            if (useTween)
            {
                if (withScale)
                {
                    m_ScaleTweener?.Kill();
                    m_ScaleTweener = scrollView.transform.DOScale(Vector3.one, tweenTime);
                }
                // Killing the running fade first stops a half-finished hide from deactivating the
                // list after it reopens.
                m_Tweener?.Kill();
                m_Tweener = m_CanvasGroup.DOFade(1, tweenTime);
            }
            else
            {
                m_CanvasGroup.alpha = 1;
            }
            
            m_ClickDelegate?.Invoke(true);
        }

        private void Hide()
        {
            m_IsShow = false;
            Destroy(m_Blocker);
            
            
            if (useTween)
            {
                if (withScale)
                {
                    m_ScaleTweener?.Kill();
                    // A near-zero scale on the scrolling axis flattens the list, e.g. a vertical
                    // list shrinks to a height scale of 0.000001.
                    var newScale = scrollView.scrollRect.vertical
                        ? new Vector3(1, 0.000001f, 1)
                        : new Vector3(0.000001f, 1, 1);
                    m_ScaleTweener = m_ScaleTweener = scrollView.transform.DOScale(newScale, tweenTime);
                }
                
                m_Tweener?.Kill();
                m_Tweener = m_CanvasGroup.DOFade(0, tweenTime);
                // The list is deactivated only after the fade ends, so it stays visible while
                // fading out.
                m_Tweener.OnComplete(delegate(){ scrollView.gameObject.SetActive(false);});
            }
            else
            {
                m_CanvasGroup.alpha = 0;
                scrollView.gameObject.SetActive(false);
            }
            m_ClickDelegate?.Invoke(false);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // A false show check blocks both opening and closing by click.
            if (m_ShowCheck != null)
            {
                if (!m_ShowCheck.Invoke())
                {
                    return;
                }
            }
            if (m_IsShow)
            {
                Hide();
                return;
            }
            Show();
        }
        

        /// <summary>
        /// Opens or closes from code, doing nothing if the list is already in the requested state.
        /// </summary>
        public void ChangeShow(bool bShow)
        {
            if (bShow)
            {
                if (m_IsShow == false)
                {
                    Show();
                }
            }
            else
            {
                if (m_IsShow)
                {
                    Hide();
                }
            }
        }

        private GameObject CreateBlocker(Canvas rootCanvas)
        {
            // 创建遮罩层
            var blocker = new GameObject("Blocker");
            
            // 遮罩层属性
            var blockerRect = blocker.AddComponent<RectTransform>();
            // Anchored to stretch over the whole parent canvas with no size offset.
            blockerRect.SetParent(rootCanvas.transform, false);
            blockerRect.anchorMin = Vector2.zero;
            blockerRect.anchorMax = Vector2.one;
            blockerRect.sizeDelta = Vector2.zero;
            var canvas = blocker.AddComponent<Canvas>();
            canvas.overrideSorting = true;
            var parentCanvas = scrollView.GetComponent<Canvas>();
            canvas.sortingLayerID = parentCanvas.sortingLayerID;
            // One below the list canvas, so the blocker covers everything beneath the list but not
            // the list itself.
            canvas.sortingOrder = parentCanvas.sortingOrder-1;
            blocker.AddComponent<GraphicRaycaster>();
            blocker.AddComponent<CanvasRenderer>();
            blocker.AddComponent<VELNOZORect>();
            
            
            // 设置点击事件
            var blockerButton = blocker.AddComponent<Button>();
            // A click anywhere outside the list lands on this button and closes the list.
            blockerButton.onClick.AddListener(Hide);

            return blocker;
        }

        /// <summary>
        /// Reuses a component already on the object instead of adding a second one.
        /// </summary>
        private T GetOrAddComponent<T>(GameObject go) where T : Component
        {
            var component = go.GetComponent<T>();
            if (component != null)
            {
                return component;
            }
            return go.AddComponent<T>();
        }

        protected override void OnDestroy()
        {
            // Stops both tweens when this control is destroyed.
            m_Tweener?.Kill();
            m_ScaleTweener?.Kill();
        }
    }
}
