/*
 * Base window with a show and close flow plus safe-area fitting. Show cancels any pending delayed
 * close, reapplies platform and notch anchor offsets, activates the object and starts the entry
 * transitions. Close either runs the exit transitions and destroys the object after WindowKillTime
 * through a coroutine, or closes at once. WindowAnimation guards against a repeated show or hide,
 * and mCurrentCloseState chooses between destroying and deactivating in CloseSelf. CSGUSpriteText,
 * also here, shows an integer as a row of pooled digit images.
 */
using System.Collections;
using System.Collections.Generic;
using UIMotion;
using UnityEngine;
using UnityEngine.Events;
using ApplicationSystem;

namespace VELNOZO
{
    public class VELNOZOWindowBase : VELNOZOWidgetBase
    {
        /// <summary>
        /// Seconds from the start of the close animation to the actual close. DoShowAnimation
        /// raises it to the longest transition killTime and never lowers it.
        /// </summary>
        public float WindowKillTime = 1.0f;

        /// <summary>
        /// Pixel rectangle shared by every window; it replaces Screen.safeArea only while
        /// s_UseCustomSafeArea is set.
        /// </summary>
        static protected Rect s_CustomSafeRect;
        internal string WindowName;
        /// <summary>
        /// Last animation direction started. DoShowAnimation and DoCloseAnimation do nothing when
        /// it already matches, and CloseSelfDelay checks it before closing.
        /// </summary>
        protected WindowBehaviorState WindowAnimation = WindowBehaviorState.eNone;
        /// <summary>
        /// When true, Close skips the exit animation and closes immediately.
        /// </summary>
        public bool OnlyHideExitTween = false;
        /// <summary>
        /// 动画列表
        /// </summary>
        public List<UITransition> TweenUITransitionList = null;
        /// <summary>
        /// 组件动画列表
        /// </summary>
        public List<UITransition> TweenComponentTransitionList = null;
        /// <summary>
        /// Close animates only while this is true.
        /// </summary>
        protected bool mIsVisible = true;

        /// <summary>
        /// Non-null while a delayed close is pending; IsKilling reads it.
        /// </summary>
        protected Coroutine mDelayKillCoroutine = null;
        /// <summary>
        /// Show sets eNone and Close sets eDestroy. CloseSelf destroys the object only for eDestroy
        /// and otherwise deactivates it.
        /// </summary>
        protected WindowCloseFlag mCurrentCloseState = WindowCloseFlag.eNone;
        protected bool mIsVisibleCull = false;

        /// <summary>
        /// Raised with true at the start of Show and with false at the start of Close;
        /// AddVisibleEventListener creates it on demand.
        /// </summary>
        [HideInInspector]
        public VisibleEvent m_OnVisible;

        [System.Serializable]
        public class VisibleEvent : UnityEvent<bool>
        {

        }

        protected static Vector3 OUT_OF_VIEW_3D = new (-10000, 0, 0);
        /// <summary>
        /// Written only by SetCustomSafeArea; because it is static, one call affects every window.
        /// </summary>
        protected static bool s_UseCustomSafeArea = false;
        /// <summary>
        /// Global switch: when true, SafeAreaApply returns before touching any anchors.
        /// </summary>
        [AppDataModelOption]
        public static bool ForbidApplySafeArea { set; get; } = false;
        /// <summary>
        /// Platform-specific anchor overrides, applied on every Show before the notch adjustment.
        /// </summary>
        [SerializeField]
        public List<SpecialPlatformScreenFit> specialPlatfromScreenFits = null;
        /// <summary>
        /// Turns on the notch adjustment in SafeAreaApply for this window.
        /// </summary>
        public bool applySafeArea = false;

        /// <summary>
        /// 设置自定义安全区域
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public static void SetCustomSafeArea(bool enable, float x, float y, float w, float h)
        {
            // Takes effect on the next Show of each window that has applySafeArea set; windows
            // already shown keep their anchors.
            s_UseCustomSafeArea = enable;
            s_CustomSafeRect.x = x;
            s_CustomSafeRect.y = y;
            s_CustomSafeRect.width = w;
            s_CustomSafeRect.height = h;
        }

        public bool IsKilling { get { return mDelayKillCoroutine != null; } }

        /// <summary>
        /// 适配节点
        /// </summary>
        public List<RectTransform> adaptationRoots;

        public int GetWindowAnimationState() {
            return (int)WindowAnimation;
        }

        protected virtual void Start()
        {
            
        }

        protected override void OnDestroy()
        {
            // Stops a pending CloseSelfDelay so that it cannot act after destruction.
            StopAllCoroutines();
            base.OnDestroy();
        }

        IEnumerator CloseSelfDelay()
        {
            yield return Yielders.GetWaitForSeconds(WindowKillTime);
            // If a show started during the wait, the state is no longer eHide and the window stays
            // open.
            if (WindowAnimation == WindowBehaviorState.eHide)
            {
                // Cleared before CloseSelf so that IsKilling is already false when the close
                // happens.
                mDelayKillCoroutine = null;
                CloseSelf();
            }
        }

        public virtual void DoShowAnimation()
        {
            if (WindowAnimation != WindowBehaviorState.eShow)
            {
                WindowAnimation = WindowBehaviorState.eShow;
                if (TweenUITransitionList != null)
                {
                    for (int i = 0; i < TweenUITransitionList.Count; i++)
                    {
                        var tx = TweenUITransitionList[i];
                        if (tx == null)
                        {
                            continue;
                        }
                        tx.EntryTransition();
                        // For example, WindowKillTime 1.0 with transitions of killTime 0.5 and 1.5
                        // ends at 1.5.
                        if (WindowKillTime < tx.killTime)
                        {
                            WindowKillTime = tx.killTime;
                        }
                    }
                }
            }
        }

        public virtual void DoShow()
        {
            // Reactivates a window that CloseSelf only hid.
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            DoShowAnimation();
        }

        /// <summary>
        /// 窗口显示时调用此接口
        /// </summary>
        public bool Show()
        {
            if (m_OnVisible != null)
            {
                m_OnVisible.Invoke(true);
            }
            // Cancelling first stops an earlier Close from destroying the window after it has been
            // shown again.
            if (IsKilling)
            {
                CancelKillSelf();
            }
            // Clears the eDestroy set by Close, so a later CloseSelf without a Close only
            // deactivates the window.
            mCurrentCloseState = WindowCloseFlag.eNone;
            SafeAreaApply();
            DoShow();
            return true;
        }

        public void Close()
        {
            if (m_OnVisible != null)
            {
                m_OnVisible.Invoke(false);
            }
            mCurrentCloseState = WindowCloseFlag.eDestroy;
            // With no animation time, an inactive object, mIsVisible false or OnlyHideExitTween
            // set, the close happens now. Because the flag is already eDestroy, the object is
            // destroyed.
            if (mIsVisible && WindowKillTime > 0.0f && gameObject.activeSelf&& !OnlyHideExitTween)
            {
                DoCloseAnimation();
            }
            else
            {
                CloseSelf();
            }
        }

        public virtual void DoCloseAnimation()
        {
            if (WindowAnimation != WindowBehaviorState.eHide)
            {
                WindowAnimation = WindowBehaviorState.eHide;
                if (TweenUITransitionList != null)
                {
                    for (int i = 0;i < TweenUITransitionList.Count;i++)
                    {
                        var tx = TweenUITransitionList[i];
                        if (tx == null)
                        {
                            continue;
                        }
                        tx.ExitTransition();
                    }
                }
                //确认窗口是否已经被关闭，未关闭则开始倒计时执行关闭
                if (gameObject.activeSelf)
                {
                    // Unity cannot start a coroutine on an inactive object. In that case no close
                    // is scheduled and WindowAnimation stays eHide.
                    mDelayKillCoroutine = StartCoroutine(CloseSelfDelay());
                }
            }
        }

        public void CancelKillSelf()
        {
            if (mDelayKillCoroutine != null)
            {
                // Stops the delayed close and then every UI transition, whether it is entering or
                // exiting.
                StopCoroutine(mDelayKillCoroutine);
                mDelayKillCoroutine = null;
            }
            if (TweenUITransitionList != null)
            {
                for (int i = 0; i < TweenUITransitionList.Count; i++)
                {
                    if (TweenUITransitionList[i] != null)
                    {
                        TweenUITransitionList[i].StopTransition();
                    }
                }
            }
        }

        public static string VELNOZOClickEvent(string windowName, string msg)
        {
            // For example, ("Bag", "Close") gives "Bag@Close_Click".
            return string.Format("{0}@{1}_Click", windowName, msg);
        }

        public virtual void OnBoundEvents()
        {

        }

        internal virtual void CloseSelf()
        {
            // Reached from Close either directly or after the delay. After Show the flag is eNone,
            // so a direct call at that point hides the window instead of destroying it.
            if (mCurrentCloseState == WindowCloseFlag.eDestroy)
            {
                Destroy(gameObject);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        public void UITransitionStart(int index)
        {
            // These three methods index TweenComponentTransitionList without checks; that list is
            // separate from the one Show and Close drive.
            TweenComponentTransitionList[index].EntryTransition();
        }
        public void UITransitionExit(int index)
        {
            TweenComponentTransitionList[index].ExitTransition();
        }
        public void UITransitionStop(int index)
        {
            TweenComponentTransitionList[index].StopTransition();
        }

        public void AddVisibleEventListener(UnityAction<bool> call)
        {
            // The event is created lazily, so a window with no listeners holds none.
            if (m_OnVisible == null)
            {
                m_OnVisible = new VisibleEvent();
            }
            m_OnVisible.AddListener(call);
        }

        public void RemoveVisibleEventListen(UnityAction<bool> call)
        {
            if (m_OnVisible != null)
            {
                // Does nothing when no listener was ever added.
                m_OnVisible.RemoveListener(call);
            }
        }

        /// <summary>
        /// 设置安全区域
        /// </summary>
        protected void SafeAreaApply()
        {
            if (ForbidApplySafeArea)
            {
                return;
            }
            //平台安全区域
            if (specialPlatfromScreenFits != null)
            {
                // The window's own RectTransform is the fallback target for entries that list no
                // roots of their own.
                var thisRect = GetComponent<RectTransform>();
                foreach (var spf in specialPlatfromScreenFits)
                {
                    if (spf != null)
                    {
                        spf.Apply(thisRect);
                    }
                    else
                    {
                        Debug.LogError(name + " 平台窗口适配节点为空");
                    }
                }
            }
            //刘海安全区域
            if (applySafeArea)
            {
                Rect safeArea = Screen.safeArea;

                // When enabled, s_CustomSafeRect replaces the device safe area entirely.
                if (s_UseCustomSafeArea)
                {
                    safeArea = s_CustomSafeRect;
                }
                //启用安全区
                if (safeArea.width != Screen.currentResolution.width)
                {
                    // Runs only when the safe width differs from the full resolution width.
                    // LandscapeRight keeps the left edge at 0 and moves the right edge; other
                    // orientations move the left edge and keep the right edge at 1. For example,
                    // width 2400, safe x 100, safe width 2200 and offset 0 give 100/2400 ≈ 0.042
                    // for the left edge, or (2200 + 100)/2400 ≈ 0.958 for the right.
                    switch (Screen.orientation)
                    {
                        case ScreenOrientation.LandscapeLeft:
                            ApplySafeAreaImp((safeArea.x + Lua.UIManager.safeAreaOffset) / Screen.currentResolution.width, 1.0f);
                            break;
                        case ScreenOrientation.LandscapeRight:
                            ApplySafeAreaImp(0, (safeArea.width + (safeArea.x - Lua.UIManager.safeAreaOffset)) / Screen.currentResolution.width);
                            break;
                        default:
                            ApplySafeAreaImp((safeArea.x + Lua.UIManager.safeAreaOffset) / Screen.currentResolution.width, 1.0f);
                            break;
                    }
                }
            }
        }

        internal void ApplySafeAreaImp(float minOffset, float maxOffset)
        {
            // Only the x components of the anchors change. y values, including any set by a
            // platform fit, are kept, while x values from a platform fit are overwritten.
            Vector2 anchorMax;
            // Listed roots take priority; the window's own RectTransform is used only when the
            // list is empty or missing.
            if (adaptationRoots != null && adaptationRoots.Count > 0)
            {
                for (int i = 0; i < adaptationRoots.Count; i++)
                {
                    RectTransform root = adaptationRoots[i];
                    if (root != null)
                    {
                        anchorMax = root.anchorMin;
                        anchorMax.x = minOffset;
                        root.anchorMin = anchorMax;

                        anchorMax = root.anchorMax;
                        anchorMax.x = maxOffset;
                        root.anchorMax = anchorMax;
                    }
                    else
                    {
                        Debug.LogError($"{name} 窗口适配节点 {i} 为空");
                    }
                }
            }
            else
            {
                RectTransform thisTransform = GetComponent<RectTransform>();
                if (thisTransform != null)
                {
                    anchorMax = thisTransform.anchorMin;
                    anchorMax.x = minOffset;
                    thisTransform.anchorMin = anchorMax;

                    anchorMax = thisTransform.anchorMax;
                    anchorMax.x = maxOffset;
                    thisTransform.anchorMax = anchorMax;
                }
            }
        }
    }

    /// <summary>
    /// Adds no members, so it behaves exactly as VELNOZOWindowBase.
    /// </summary>
    public class VELNOZOWindowBaseTweened : VELNOZOWindowBase
    {

    }

    public class CSGUSpriteText : MonoBehaviour
    {
        /// <summary>
        /// Template cloned once for each digit slot.
        /// </summary>
        public GameObject o;
        /// <summary>
        /// Shared by every CSGUSpriteText. Each Awake overwrites it, so the last instance to wake
        /// decides which sprites all instances show.
        /// </summary>
        static Sprite[] _Srites = new Sprite[10];
        [SerializeField]
        public Sprite[] Srites = new Sprite[10];
        int _value;

        List<SriteText> _spriteTexts = new List<SriteText>();

        void Awake()
        {
            // Srites must hold at most 10 entries, the size of the static array.
            for (int i = 0; i < Srites.Length; i++)
            {
                _Srites[i] = Srites[i];
            }
        }

        /// <summary>
        /// Setting the value rebuilds the digits when it changes or when none exist yet, and it
        /// expects a non-negative value. For 305 there are three digits: 305/100 = 3 remainder 5,
        /// 5/10 = 0 remainder 5, and 5/1 = 5.
        /// </summary>
        [SerializeField]
        public int text
        {
            set
            {
                if (value != _value || _spriteTexts.Count == 0)
                {
                    _value = value;
                    int digitCount = _value.ToString().Length;
                    int digitsLeft = digitCount;
                    int textTo = _value;

                    int lookIndex = 0;
                    int digit = 0;
                    // Surplus digit objects left from a longer previous value go back to the
                    // shared pool.
                    while (_spriteTexts.Count > digitCount)
                    {
                        _spriteTexts[digitCount].DeleSelf();
                        _spriteTexts.RemoveAt(digitCount);
                    }

                    while (digitsLeft > 0)
                    {
                        digit = textTo / (int)Mathf.Pow(10, digitsLeft - 1);
                        textTo = textTo % (int)Mathf.Pow(10, digitsLeft - 1);
                        SriteText spriteText = null;
                        // Existing slots are reused in place; new slots come from the pool or are
                        // created.
                        if (_spriteTexts.Count > lookIndex)
                        {
                            spriteText = _spriteTexts[lookIndex];
                            spriteText.Init(o, transform, digit);
                        }
                        else
                        {
                            spriteText = SriteText.CreatSriteText(o, transform, digit);
                            _spriteTexts.Add(spriteText);
                        }
                        digitsLeft--;
                        lookIndex++;
                    }
                }
            }
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// One digit image. Instances are pooled in a static queue shared by all CSGUSpriteText
        /// objects and keep their instantiated object between uses.
        /// </summary>
        class SriteText
        {
            GameObject _obj;
            /// <summary>
            /// -1 makes the first SetValue always assign a sprite.
            /// </summary>
            int _value = -1;
            void Creat(GameObject o, Transform t)
            {
                // Instantiates only once per SriteText; reuse just reparents and reactivates the
                // existing object.
                if (_obj == null)
                {
                    _obj = Object.Instantiate(o);
                }
                _obj.transform.SetParent(t, false);
                _obj.SetActive(true);
            }

            void SetValue(int value)
            {
                // Skips values beyond the sprite array and values already shown. The template
                // object must carry an Image component, because its overrideSprite is set.
                if (_Srites.Length > value && value != _value)
                {
                    _obj.gameObject.GetComponent<UnityEngine.UI.Image>().overrideSprite = _Srites[value];
                    _value = value;
                }
            }

            public void Init(GameObject o, Transform t, int value)
            {
                Creat(o, t);
                SetValue(value);
            }


            public void DeleSelf()
            {
                _obj.gameObject.SetActive(false);
                _obj.transform.SetParent(null, false);
                spriteList.Enqueue(this);
            }

            /// <summary>
            /// Pool that DeleSelf fills and CreatSriteText drains.
            /// </summary>
            static Queue<SriteText> spriteList = new Queue<SriteText>();
            public static SriteText CreatSriteText(GameObject o, Transform t, int value)
            {
                SriteText s;
                if (spriteList.Count > 0)
                {
                    s = spriteList.Dequeue();
                }
                else
                {
                    s = new SriteText();
                }
                s.Init(o, t, value);
                return s;
            }
        }
    }

}
