/*
 * A Lua-driven UI window. A script table bound through SetScriptObject receives Start, OnEnable
 * and OnDisable callbacks when SetupMonoEvent enables them, and named calls from C#; these calls
 * are dropped while the window is closing or no table is bound. The window also serves prefabs and
 * sprites from inspector arrays, fills dropdowns, runs timers and behavior-tree groups, and hides
 * itself in one of four ways chosen by hideType. SetVisible, CloseSelf and the close-state flag
 * work together: hiding sets the state, then animates or closes at once, and showing undoes the
 * hide and resets the state. Instances sit in a static lookup between Awake and OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using VELNOZO;
using Common;
using EffectSystem;
using UnityEngine.Events;
using AssetBundleSystem;
using BehaviorDesigner.Runtime;
using DG.Tweening;
using MessageSystem;
using UnityEngine.EventSystems;

namespace Lua
{
    public class VELNOZOWindowLua : VELNOZOWindowBase, IObjectLookupItem
    {
        public int CanvasIndex = 0;

        [SerializeField]
        public WindowPositionStyle windowPositionStyle = WindowPositionStyle.FullScreen;

        /// <summary>
        /// Names of the script-table functions invoked by the Unity lifecycle callbacks below.
        /// </summary>
        private const string keyOnStartEvent = "Start";

        private const string keyOnDisableEvent = "OnDisable";
        private const string keyOnEnableEvent = "OnEnable";

        /// <summary>
        /// Selects how CloseSelf hides the window in the eVisible case and how SetVisible(true)
        /// reverses it: disable a Canvas, deactivate the GameObject, shift localPosition by
        /// OUT_OF_VIEW_3D, or set localScale to hideScale.
        /// </summary>
        public enum HideType
        {
            scale,
            position,
            canvas,
            active,
        }

        public HideType hideType = HideType.active;
        /// <summary>
        /// Scale applied when hideType is scale; showing again restores Vector3.one, not the scale
        /// the window had before hiding.
        /// </summary>
        public Vector3 hideScale = Vector3.zero;

        /// <summary>
        /// Prefabs indexed by GetPrefabTransform and the CreateFrom helpers; OnDestroy clears this
        /// array and SpritePrefabArray.
        /// </summary>
        [SerializeField]
        public Transform[] TransformPrefabArray;
        [SerializeField]
        public Sprite[] SpritePrefabArray;
        /// <summary>
        /// Indexed directly by SetChildSpriteAnimationPrefabIndex, so the index passed there must
        /// be in range.
        /// </summary>
        [SerializeField]
        public SpriteAnimation[] SpriteAnimationPrefabArray;
        /// <summary>
        /// Indexed by SetChildAnimator.
        /// </summary>
        public Animator[] ChildAnimatorArray;

        /// <summary>
        /// Name of the script function that every CallLuaEvent overload invokes with its single
        /// argument.
        /// </summary>
        public string LuaEventName = "OnEvent";

        /// <summary>
        /// Script-side object the window forwards calls to; null until SetScriptObject, and again
        /// after UnBindLua or destruction, and while null every call and lifecycle forward is
        /// skipped.
        /// </summary>
        protected IScriptStringKeyObject _luaRefTable;
        /// <summary>
        /// Shared registry of live windows: Awake adds this instance and OnDestroy removes it, so
        /// GetObject finds a window only between those two points.
        /// </summary>
        private static ObjectLookup<VELNOZOWindowLua> sLookup = new ObjectLookup<VELNOZOWindowLua>();

        /// <summary>
        /// Set by SetupMonoEvent; each flag gates whether the matching lifecycle callback is
        /// forwarded to the script table.
        /// </summary>
        private bool _startEventFlag = false;
        private bool _onEnableEventFlag = false;
        private bool _onDisableEventFlag = false;

        /// <summary>
        /// Created on the first StartTimer call and reused afterwards; while it is null the stop,
        /// pause and continue methods do nothing.
        /// </summary>
        protected TimerComponent mTimerObject;

        /// <summary>
        /// Holds the asset reference exposed by assetRef; disposed in OnDestroy.
        /// </summary>
        [NonSerialized]
        protected AssetRefHolder m_assetRef = new AssetRefHolder();
        /// <summary>
        /// GetObject by windowId
        /// </summary>
        /// <param name="id">windowUid</param>
        /// <param name="result">result</param>
        public static bool GetObject(int id, out VELNOZOWindowLua result)
        {
            if (sLookup.Get(id, out result))
            {
                return true;
            }

            return false;
        }


        #region IObjectLookup 
        public int objectLookupID { get; set; }
        #endregion
        public bool fullScreen
        {
            get { return windowPositionStyle == WindowPositionStyle.FullScreen; }
            set
            {
                windowPositionStyle = WindowPositionStyle.FullScreen;
            }
        }

        public IAssetRef assetRef
        {
            get { return m_assetRef.assetRef;}
            set { m_assetRef.assetRef = value; }
        }

        public string assetBundleName { get; set; }

        /// <summary>
        /// A negative spid clears the override sprite; a non-negative one must be a valid index
        /// into SpritePrefabArray.
        /// </summary>
        public void SetChildSpriteByPrefabIndex(int index, int spid, bool native)
        {
            SetChildSprite(index, spid < 0 ? null : SpritePrefabArray[spid], native);
        }

        public void SetChildSpriteAnimationPrefabIndex(int index, int spid, bool loop)
        {
            // Does nothing if the child has no SpriteAnimationPlayer; the loop flag is set on the
            // current frames after PlayAnimation has started them.
            SpriteAnimationPlayer sap = GetChildTransform(index).GetComponent<SpriteAnimationPlayer>();
            if (sap != null)
            {
                sap.PlayAnimation(SpriteAnimationPrefabArray[spid]);
                sap.currentFrames.loop = loop;
            }
        }

        public void StopChildSpriteAnimation(int index)
        {
            SpriteAnimationPlayer sap = GetChildTransform(index).GetComponent<SpriteAnimationPlayer>();
            if (sap != null)
            {
                sap.DisableVisible();
            }
        }

        public void SetChildSprite(int index, Sprite sp, bool native)
        {
            Image img = GetChildImage(index);
            // overrideSprite takes precedence over the Image's own sprite, so passing null falls
            // back to that sprite.
            img.overrideSprite = sp;
            if (native)
                img.SetNativeSize();
        }

        public void SetChildSizeDelta(int index, float x, float y)
        {
            // The child must be a RectTransform.
            RectTransform t = GetChildTransform(index) as RectTransform;
            t.sizeDelta = new Vector2(x, y);
        }

        public void SetChildAnimator(int index, int nStateID)
        {
            Animator anim = ChildAnimatorArray[index];
            // Enables the animator, then raises the break trigger and sets the target state id,
            // both through hashes shared with ActorStateMachineControllerBase.
            anim.enabled = true;
            anim.SetTrigger(ActorStateMachineControllerBase.triggerBreakHash);
            anim.SetInteger(ActorStateMachineControllerBase.stateIDHash, nStateID);
        }

        public virtual void SetScriptObject(IScriptStringKeyObject table)
        {
            // Binding is separate from creation; until this runs, every script call and lifecycle
            // forward is skipped.
            _luaRefTable = table;
        }

        #region 窗体生命周期回调
        protected override void Awake()
        {
            // Without tween transitions there is no close animation, so a kill time of 0 makes
            // SetVisible(false) close immediately through CloseSelf instead of DoCloseAnimation.
            if (TweenUITransitionList == null || TweenUITransitionList.Count == 0)
            {
                WindowKillTime = 0;
            }

            // Paired with sLookup.OnDestroy and UnRegisterFitScreenEvent in OnDestroy.
            sLookup.OnAwake(this);
            // 监听屏幕适配事件
            RegisterFitScreenEvent();
        }

        protected override void Start()
        {
            // Fires the script Start only if SetupMonoEvent enabled it and a table is already
            // bound; a table bound after Start does not receive it.
            if (!_startEventFlag)
                return;
            if (_luaRefTable == null)
                return;
            _luaRefTable.Call(keyOnStartEvent);
        }

        protected override void OnDestroy()
        {
            // Unregisters the resolution listener, releases the asset reference and leaves the
            // lookup before the base class tears down.
            UnRegisterFitScreenEvent();
            m_assetRef.Dispose();
            sLookup.OnDestroy(this);
            TransformPrefabArray = null;
            SpritePrefabArray = null;
            base.OnDestroy();
            // With no bound table the method returns here, so the GENERATE_UUID message is sent
            // only when a table was bound.
            if(_luaRefTable == null)
                return;
            // The table is disposed only while the Lua client still exists; the message below is
            // sent either way once a table was bound.
            if (LuaClient.Instance != null)
            {
                _luaRefTable.Dispose();
                _luaRefTable = null;
            }

            MsgDispatcher.SendMessage(GlobalEventType.GENERATE_UUID);
        }

        protected override void OnEnable()
        {
            if (!_onEnableEventFlag)
                return;
            if (_luaRefTable == null)
                return;
            _luaRefTable.Call(keyOnEnableEvent);
        }

        protected override void OnDisable()
        {
            // When the Lua client instance is gone, no OnDisable is forwarded.
            if (LuaClient.Instance != null)
            {
                if (!_onDisableEventFlag)
                    return;
                if (_luaRefTable == null)
                    return;
                _luaRefTable.Call(keyOnDisableEvent);
            } 
        }

        /// <summary>
        /// Sets the lifecycle forwarding flags read by Start, OnEnable and OnDisable; it must run
        /// before those callbacks to affect them.
        /// </summary>
        public void SetupMonoEvent(bool _start, bool _destroy, bool _enable, bool _disable)
        {
            _startEventFlag = _start;
            _onEnableEventFlag = _enable;
            _onDisableEventFlag = _disable;
        }
        #endregion
        #region CS和lua交互
        /// <summary>
        /// After this, every Call and CallLua method is a no-op until SetScriptObject binds a new
        /// table.
        /// </summary>
        public void UnBindLua()
        {
            //调用Lua Dispose
            if (_luaRefTable != null)
            {
                _luaRefTable.Dispose();
                _luaRefTable = null;
            }
        }

        /// <summary>
        /// Script calls go through only while the close state is eNone and a table is bound;
        /// SetVisible(false) sets eVisible, so calls are dropped until SetVisible(true) resets the
        /// state.
        /// </summary>
        private bool CanCallLuaFunction()
        {
            return mCurrentCloseState == VELNOZO.WindowCloseFlag.eNone && _luaRefTable != null;
        }

        /// <summary>
        /// args is the name of the script function, which is called with no arguments.
        /// </summary>
        public void CallLuaFunction(string args)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call(args);
        }

        /// <summary>
        /// Calls the function named args0, passing the string args1.
        /// </summary>
        public void CallLuaFunction_s1(string args0, string args1)
        {
            if (!CanCallLuaFunction())
                return;
             _luaRefTable.Call<string>(args0, args1);
        }

        /// <summary>
        /// Each CallLuaEvent overload sends one typed argument to LuaEventName through the matching
        /// CallLua helper, which applies the close-state check.
        /// </summary>
        public void CallLuaEvent(bool args)
        {
            CallLuaBool(LuaEventName, args);
        }

        public void CallLuaEvent(int args)
        {
            CallLuaInt(LuaEventName, args);
        }

        public void CallLuaEvent(Vector2 args)
        {
            CallLuaVector2(LuaEventName, args);
        }

        public void CallLuaEvent(string args)
        {
            CallLuaString(LuaEventName, args);
        }

        public void CallLuaEvent(float args)
        {
            CallLuaFloat(LuaEventName, args);
        }
        public void CallLuaBool(string arg0, bool arg1)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<bool>(arg0, arg1);
        }

        internal void CallLuaInt(string arg0, int arg1)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<int>(arg0, arg1);
        }

        internal void CallLuaVector2(string arg0, Vector2 arg1)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<Vector2>(arg0, arg1);
        }

        internal void CallLuaString(string arg0, string arg1)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<string>(arg0, arg1);
        }

        internal void CallLuaFloat(string arg0, float arg1)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<float>(arg0, arg1);
        }
        /// <summary>
        /// Generic forwards for one to seven arguments; each checks CanCallLuaFunction, then passes
        /// the name and values to the table's Call with the same type parameters.
        /// </summary>
        public void Call<T0>(string name, T0 val0)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<T0>(name, val0);
        }

        public void Call<T0, T1>(string name, T0 val0, T1 val1)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<T0, T1>(name, val0, val1);
        }

        public void Call<T0, T1, T2>(string name, T0 val0, T1 val1, T2 val2)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<T0, T1, T2>(name, val0, val1, val2);
        }

        public void Call<T0, T1, T2, T3>(string name, T0 val0, T1 val1, T2 val2, T3 val3)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<T0, T1, T2, T3>(name, val0, val1, val2, val3);
        }

        public void Call<T0, T1, T2, T3, T4>(string name, T0 val0, T1 val1, T2 val2, T3 val3, T4 val4)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<T0, T1, T2, T3, T4>(name, val0, val1, val2, val3, val4);
        }

        public void Call<T0, T1, T2, T3, T4, T5>(string name, T0 val0, T1 val1, T2 val2, T3 val3, T4 val4, T5 val5)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<T0, T1, T2, T3, T4, T5>(name, val0, val1, val2, val3, val4, val5);
        }

        public void Call<T0, T1, T2, T3, T4, T5, T6>(string name, T0 val0, T1 val1, T2 val2, T3 val3, T4 val4, T5 val5, T6 val6)
        {
            if (!CanCallLuaFunction())
                return;
            _luaRefTable.Call<T0, T1, T2, T3, T4, T5, T6>(name, val0, val1, val2, val3, val4, val5, val6);
        }
        #endregion

        #region CS获得Prefab
        /// <summary>
        /// index is unsigned, so only the upper bound is checked; returns null for a missing array
        /// or an index at or past Length, for example index 3 on a 3-element array.
        /// </summary>
        public Transform GetPrefabTransform(uint index)
        {
            if (TransformPrefabArray == null)
            {
                return null;
            }
            if (TransformPrefabArray.Length > index)
            {
                return TransformPrefabArray[index];
            }

            return null;
        }

        public RectTransform GetPrefabRectTransform(uint index)
        {
            Transform t = GetPrefabTransform(index);
            if (t == null)
            {
                return null;
            }

            // Also returns null when the prefab is a plain Transform rather than a RectTransform.
            return t as RectTransform;
        }


        public GameObject GetPrefabGameObject(uint index)
        {
            Transform t = GetPrefabTransform(index);
            if (t == null)
            {
                return null;
            }

            return t.gameObject;

        }

        public EffectObjectBase GetPrefabEffectObjectBase(uint index)
        {
            Transform t = GetPrefabTransform(index);
            if (t == null)
            {
                return null;
            }
            // Returns null when the prefab has no EffectObjectBase.
            return t.gameObject.GetComponent<EffectObjectBase>();
        }

        public Sprite GetPrefabSprite(uint index)
        {
            if (SpritePrefabArray == null)
            {
                return null;
            }
            if (SpritePrefabArray.Length > index)
            {
                return SpritePrefabArray[index];
            }

            return null;
        }


        /// <summary>
        /// Linear search that returns the first sprite whose name equals iconname exactly (ordinal,
        /// case-sensitive string equality), or null if none matches.
        /// </summary>
        public Sprite GetPrefabSprite(string iconname)
        {
            if (SpritePrefabArray == null)
            {
                return null;
            }
            for (int i = 0; i < SpritePrefabArray.Length; i++)
            {
                if (SpritePrefabArray[i].name.Equals(iconname))
                {
                    return SpritePrefabArray[i];
                }
            }
            return null;
        }

        /// <summary>
        /// optionArray holds text and icon-name pairs: Fire, icon_a, Ice, icon_b yields two
        /// options. An odd length is logged and ignored. A name not found among the prefab sprites
        /// logs and returns before assignment, so the options are replaced only when every icon
        /// resolves.
        /// </summary>
        public void SetChildDropDownOptionOnLua(int index,string[] optionArray)
        {
            Dropdown selecter= GetChildTransform(index).gameObject.GetComponent<Dropdown>();
            if (optionArray.Length % 2 == 0)
            {
                List<Dropdown.OptionData> options = new List<Dropdown.OptionData>();
                for (int i = 0; i < optionArray.Length; i += 2)
                {
                    string text = optionArray[i];
                    string iconName = optionArray[i + 1];
                    Sprite icon = GetPrefabSprite(iconName);

                    if (icon == null)
                    {
                        UnityEngine.Debug.LogErrorFormat("SetChildDropDownOption unfind windowlua prefab icon named {0}", iconName);
                        return;
                    }
                    options.Add(new Dropdown.OptionData(text, icon));
                }

                selecter.options = options;
            }
            else
            {
                UnityEngine.Debug.LogError("SetChildDropDownOptionOnLua err!option lenth not corrent");
            }
        }

        /// <summary>
        /// Parallel arrays: optionArray[i] is the text and indexList[i] the SpritePrefabArray index
        /// for option i. Mismatched lengths are logged and ignored, and any index with no sprite
        /// aborts before the options are replaced.
        /// </summary>
        public void SetChildDropDownOptionOnLua(int index, string[] optionArray, uint[] indexList)
        {
            Dropdown selecter = GetChildTransform(index).gameObject.GetComponent<Dropdown>();
            if (optionArray.Length == indexList.Length)
            {
                List<Dropdown.OptionData> options = new List<Dropdown.OptionData>();
                for (int i = 0; i < optionArray.Length; i ++)
                {
                    string text = optionArray[i];
                    Sprite icon = GetPrefabSprite(indexList[i]);

                    if (icon == null)
                    {
                        UnityEngine.Debug.LogErrorFormat("SetChildDropDownOption unfind windowlua prefab icon index: {0}", indexList[i]);
                        return;
                    }
                    options.Add(new Dropdown.OptionData(text, icon));
                }

                selecter.options = options;
            }
            else
            {
                UnityEngine.Debug.LogError("SetChildDropDownOptionOnLua err!option lenth not corrent");
            }
        }

        /// <summary>
        /// Appends one option to the existing list rather than replacing it; nothing is added if
        /// the icon name is not found.
        /// </summary>
        public void AddChildDropDownOptionOnLua(int index, string text, string iconname)
        {
            Dropdown selecter = GetChildTransform(index).gameObject.GetComponent<Dropdown>();
            Sprite icon = GetPrefabSprite(iconname);
            if (icon == null)
            {
                UnityEngine.Debug.LogErrorFormat("SetChildDropDownOption unfind windowlua prefab icon named {0}", iconname);
                return;
            }
            selecter.options.Add(new Dropdown.OptionData(text, icon));
        }

        /// <summary>
        /// Same as the name overload, but looks the icon up by SpritePrefabArray index.
        /// </summary>
        public void AddChildDropDownOptionOnLua(int index, string text, uint idx)
        {
            Dropdown selecter = GetChildTransform(index).gameObject.GetComponent<Dropdown>();
            Sprite icon = GetPrefabSprite(idx);
            if (icon == null)
            {
                UnityEngine.Debug.LogErrorFormat("SetChildDropDownOption unfind windowlua prefab icon index: {0}", idx);
                return;
            }
            selecter.options.Add(new Dropdown.OptionData(text, icon));
        }

        /// <summary>
        /// name is a path under this window's transform, in the form Transform.Find accepts.
        /// </summary>
        public void FindAndSetImageSpriteFromPrefab(string name,uint index, bool nativeSize)
        {
            Image img = transform.Find(name).GetComponent<Image>();
            SetImageSpriteFromPrefab(img,index,nativeSize);
        }
        public void SetImageSpriteFromPrefab(Image comp, uint index, bool nativeSize)
        {
            // An out-of-range index yields a null override, which leaves the Image's own sprite
            // showing.
            comp.overrideSprite = GetPrefabSprite(index);
            if (nativeSize)
            {
                comp.SetNativeSize();
            }
        }

        /// <summary>
        /// Unlike SetImageSpriteFromPrefab, this sets sprite rather than overrideSprite, and it
        /// leaves the Image unchanged when the child image or the sprite is missing.
        /// </summary>
        public void SetChildImageSprite(int childIndex, uint spriteIndex, bool isNative)
        {
            Image comp = GetChildImage(childIndex);
            if (comp == null)
            {
                return;
            }

            Sprite prefab = GetPrefabSprite(spriteIndex);
            if (prefab == null)
            {
                return;
            }

            comp.sprite = prefab;
            if (isNative)
            {
                comp.SetNativeSize();
            }
        }
        #endregion

        /// <summary>
        /// Returns the id from TimerComponent.StartTimer; pass it to StopTimer.
        /// </summary>
        public uint StartTimer(float interval, uint count, TimerComponent.TimeDelegate callback)
        {
            if (mTimerObject == null)
            {
                mTimerObject = gameObject.AddComponent<TimerComponent>();
            }

            return mTimerObject.StartTimer(interval, count, callback);
        }

        public void StopTimer(uint id)
        {
            if(mTimerObject != null)
            {
                mTimerObject.StopTimer(id);
            }
        }

        public void StopAllTimers()
        {
            if (mTimerObject != null)
            {
                mTimerObject.StopAllTimers();
            }
        }

        /// <summary>
        /// Pausing disables the TimerComponent rather than stopping the timers; ContinueAllTimer
        /// re-enables it.
        /// </summary>
        public void PauseAllTimer()
        {
            if(mTimerObject != null)
            {
                mTimerObject.enabled = false;
            }
        }

        public void ContinueAllTimer()
        {
            if (mTimerObject != null)
            {
                mTimerObject.enabled = true;
            }
        }


        /// <summary>
        /// Acts on every Behavior component on this GameObject whose Group equals groupID; a group
        /// with no match does nothing.
        /// </summary>
        public void StartBehaviorTree(int groupID)
        {
            BehaviorDesigner.Runtime.Behavior[] behaviors = GetComponents<BehaviorDesigner.Runtime.Behavior>();
            if (behaviors == null)
            {
                return;
            }
            for (int i = 0; i < behaviors.Length; i++)
            {
                BehaviorDesigner.Runtime.Behavior curBehavior = behaviors[i];
                if (curBehavior.Group == groupID)
                {
                    curBehavior.EnableBehavior();
                }
            }
        }

        public void DisableBehaviorTree(int groupID, bool paused)
        {
            BehaviorDesigner.Runtime.Behavior[] behaviors = GetComponents<BehaviorDesigner.Runtime.Behavior>();
            if (behaviors == null)
            {
                return;
            }
            for (int i = 0; i < behaviors.Length; i++)
            {
                BehaviorDesigner.Runtime.Behavior curBehavior = behaviors[i];
                if (curBehavior.Group == groupID)
                {
                    curBehavior.DisableBehavior(paused);
                }
            }
        }

        /// <summary>
        /// A restart is a disable followed by an enable of each matching behavior.
        /// </summary>
        public void RestartBehaviorTree(int groupID)
        {
            BehaviorDesigner.Runtime.Behavior[] behaviors = GetComponents<BehaviorDesigner.Runtime.Behavior>();
            if (behaviors == null)
            {
                return;
            }
            for (int i = 0; i < behaviors.Length; i++)
            {
                BehaviorDesigner.Runtime.Behavior curBehavior = behaviors[i];
                if (curBehavior.Group == groupID)
                {
                    curBehavior.DisableBehavior();
                    curBehavior.EnableBehavior();
                }
            }
        }

        /// <summary>
        /// Raycast-blocking state of a pre-existing CanvasGroup, restored when the window is shown;
        /// stays true if GetCanvasGroup had to add the group.
        /// </summary>
        private bool m_wasCanvasGroupBlocksRaycasts = true;
        private bool m_hasCanvasGroup = false;
        private CanvasGroup m_canvasGroup;

        /// <summary>
        /// Runs its body once per instance: caches the CanvasGroup, adds one if absent, and
        /// otherwise records its original blocksRaycasts.
        /// </summary>
        private void GetCanvasGroup()
        {
            if (!m_hasCanvasGroup)
            {
                m_hasCanvasGroup = true;
                m_canvasGroup = GetComponent<CanvasGroup>();
                if (m_canvasGroup == null)
                {
                    m_canvasGroup = this.gameObject.AddComponent<CanvasGroup>();
                }
                else
                {
                    m_wasCanvasGroupBlocksRaycasts = m_canvasGroup.blocksRaycasts;
                }
            }
        }

        /// <summary>
        /// Finishes a close according to mCurrentCloseState: eDestroy destroys the GameObject,
        /// eActive deactivates it, eVisible hides it by hideType, and eNone does nothing.
        /// </summary>
        internal override void CloseSelf()
        {
            if (mCurrentCloseState == WindowCloseFlag.eDestroy)
            {
                GameObject.Destroy(gameObject);
                return;
            }
            if (mCurrentCloseState == WindowCloseFlag.eActive)
            {
                WindowAnimation = WindowBehaviorState.eHide;
                this.gameObject.SetActive(false);
            }
            else if (mCurrentCloseState == WindowCloseFlag.eVisible)
            {
                WindowAnimation = WindowBehaviorState.eHide;
                // mIsVisibleCull makes the hide apply once; without it, a second close with
                // hideType position would subtract OUT_OF_VIEW_3D twice, while showing adds it
                // back only once.
                if (!mIsVisibleCull)
                {
                    mIsVisibleCull = true;
                    switch (hideType)
                    {
                        case HideType.canvas:
                            {
                                Canvas c = transform.GetComponent<Canvas>();
                                if(c)
                                {
                                    c.enabled = false;
                                }
                                else
                                {
                                    // When there is no Canvas, one is added so it can be disabled
                                    // to hide the window, with a GraphicRaycaster added alongside
                                    // if missing.
                                    c = gameObject.AddComponent<Canvas>();
                                    if (GetComponent<GraphicRaycaster>() == null)
                                    {
                                        gameObject.AddComponent<GraphicRaycaster>();
                                    }
                                    c.enabled = false;
                                }
                            }
                            break;
                        case HideType.active:
                            this.gameObject.SetActive(false);
                            break;
                        case HideType.position:
                            this.transform.localPosition -= OUT_OF_VIEW_3D;
                            break;
                        case HideType.scale:
                            this.transform.localScale = hideScale;
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Returns early if the value is unchanged. Showing restores raycasts, undoes the culled
        /// hide, clears the close state so script calls work again, and plays the show animation.
        /// Hiding blocks raycasts at once, marks the state eVisible, then animates the close when
        /// WindowKillTime is above 0 or closes immediately. Either way screen fitting is then
        /// reapplied, which has an effect only when the window is now visible.
        /// </summary>
        public virtual void SetVisible(bool val)
        {
            if (mIsVisible == val)
            {
                return;
            }

            if (IsKilling)
            {
                // A pending close from an earlier hide is cancelled so it cannot finish after this
                // change.
                CancelKillSelf();
            }

            mIsVisible = val;
            GetCanvasGroup();
            if (mIsVisible)
            {
                m_canvasGroup.blocksRaycasts = m_wasCanvasGroupBlocksRaycasts;
                if (mIsVisibleCull)
                {
                    mIsVisibleCull = false;
                    switch (hideType)
                    {
                        case HideType.canvas:
                            {
                                // Only re-enables an existing Canvas; CloseSelf adds one when
                                // hiding, so one is present after a canvas-type hide.
                                Canvas c = transform.GetComponent<Canvas>();
                                if(c)
                                {
                                    c.enabled = true;
                                }
                            }
                            break;
                        case HideType.active:
                            this.gameObject.SetActive(true);
                            break;
                        case HideType.position:
                            this.transform.localPosition += OUT_OF_VIEW_3D;
                            break;
                        case HideType.scale:
                            // Restores unit scale, not the scale the window had before hiding.
                            this.transform.localScale = Vector3.one;
                            break;
                    }

                }
                mCurrentCloseState = WindowCloseFlag.eNone;
                DoShowAnimation();
            }
            else
            {
                m_canvasGroup.blocksRaycasts = false;
                mCurrentCloseState = WindowCloseFlag.eVisible;
                if (WindowKillTime > 0)
                {
                    DoCloseAnimation();
                }
                else
                {
                    CloseSelf();
                }
            }

            DoFitScreenActon(null);
        }

        /// <summary>
        /// Changes the GameObject's own active flag only when it differs, cancelling any pending
        /// close first; the close state is not touched.
        /// </summary>
        public virtual void SetActive(bool val)
        {
            if (gameObject.activeSelf == val)
            {
                return;
            }

            if (IsKilling)
            {
                CancelKillSelf();
            }
            gameObject.SetActive(val);
        }

        /// <summary>
        /// While a close is in progress, the destroy is deferred by switching the state to
        /// eDestroy, so CloseSelf destroys the object instead of hiding it; otherwise the object is
        /// destroyed now.
        /// </summary>
        public void DestroySelf()
        {
            if (IsKilling)
            {
                mCurrentCloseState = WindowCloseFlag.eDestroy;
            }
            else
            {
                GameObject.Destroy(gameObject);
            }
        }

        /// <summary>
        /// Clones TransformPrefabArray[prefabIndex] under the child at parentIndex and returns the
        /// clone's GameObject.
        /// </summary>
        public GameObject InstantiatePrefab(uint prefabIndex, uint parentIndex)
        {
            return CreateFromTransformPrefab((int)prefabIndex, (int)parentIndex).gameObject;
        }

        public void SetChildSpriteRenderByIndex(int index, int spid)
        {
            // Requires a SpriteRenderer on the child and a valid spid.
            GetChildTransform(index).GetComponent<SpriteRenderer>().sprite = SpritePrefabArray[spid];
        }

        /// <summary>
        /// The click calls the script function name through CallLuaFunction, so clicks are ignored
        /// while the window is closing or unbound. Without removeAllListeners, repeated calls add
        /// listeners that each fire.
        /// </summary>
        public override void SetChildClick(int index, string name, bool removeAllListeners)
        {
            Button btn = ChildTransformArray[index].GetComponent<Button>();
            if(removeAllListeners)
                btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(()=> 
            {
                CallLuaFunction(name);
            });
        }

        public void RegisterFitScreenEvent()
        {
            MsgDispatcher.AddEventListener(GlobalEventType.RESOLUTION_FITSCREEN, this.DoFitScreenActon);
        }

        public void UnRegisterFitScreenEvent()
        {
            MsgDispatcher.RemoveEventListener(GlobalEventType.RESOLUTION_FITSCREEN, this.DoFitScreenActon);
        }

        /// <summary>
        /// parms is ignored. Resolution fitting and the safe area apply only while visible, so a
        /// hidden window is refit when SetVisible(true) calls this.
        /// </summary>
        public void DoFitScreenActon(object[] parms)
        {
            if (mIsVisible)
            {
                VELNOZODeviceAutoFit.ApplyResolution(assetBundleName, gameObject);

                SafeAreaApply();
            }
        }

        /// <summary>
        /// childIndex -1 parents the clone under this window's RectTransform, -2 creates it with no
        /// parent, and any other value uses that child. With a parent, worldPositionStays is false,
        /// so the prefab's local transform is kept.
        /// </summary>
        public Transform CreateFromTransformPrefab(int prefabIndex, int childIndex = -1)
        {
            Transform prefab = GetPrefabTransform((uint)prefabIndex);

            if (childIndex == -1)
            {
                return GameObject.Instantiate(prefab, base.m_ThisRectTransform, false);
            }
            else if (childIndex == -2)
            {
                return GameObject.Instantiate(prefab);
            }
            else
            {
                Transform parent = GetChildTransform(childIndex);
                return GameObject.Instantiate(prefab, parent, false);
            }
        }

        public RectTransform CreateFromRectTransformPrefab(int prefabIndex, int childIndex = -1)
        {
            return CreateFromTransformPrefab(prefabIndex, childIndex) as RectTransform;
        }

        /// <summary>
        /// The Vector3 converts to a Vector2, so its z is dropped when assigned to
        /// anchoredPosition.
        /// </summary>
        public RectTransform CreateFromRectTransformPrefab(int prefabIndex, int childIndex, Vector3 anchoredPosition)
        {
            RectTransform rt = CreateFromRectTransformPrefab(prefabIndex, childIndex);
            rt.anchoredPosition = anchoredPosition;
            return rt;
        }

    }
}
