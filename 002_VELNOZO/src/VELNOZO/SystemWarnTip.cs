/*
 * Base component for stacked notices that queue messages and show up to _maxMsgNum of them at
 * once. AddTip only fills a capped backlog. Every frame, Update turns the scaled frame time into
 * real time and calls UpdateData. UpdateData advances each visible TipText, speeds them up in
 * proportion to the backlog, restacks them when the newest settles and retires the oldest after it
 * fades. It then lets UpdateAddTip move one message from the backlog onto the screen. TipText
 * objects are pooled through Spawn and Despawn, and subclasses change the queueing, spawning or
 * retiring steps by overriding the virtual methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;

namespace VELNOZO
{
    public class SystemWarnTip : MonoBehaviour
    {
        /*====================================================================*/
        public SystemMsgTip.msgTipsType tipsType;
        /// <summary>
        /// Invoked when the visible list drains; set through SetNoticeShowOver.
        /// </summary>
        public delegate  void NoticeShowOver();
        [HideInInspector]
        public NoticeShowOver _NoticeShowOver;
        /// <summary>
        /// Vertical distance between stacked tips, also handed to each TipText when it is created.
        /// </summary>
        public float _unitOffset = 65;

        /// <summary>
        /// These three fields give the playback rate: _baseTimeScale plus _unitAddTime per waiting
        /// message, capped at _maxTimeScale.
        /// </summary>
        public float _baseTimeScale = 1.0f;
        public float _unitAddTime = 0.1f;
        public float _maxTimeScale = 2.0f;
        public GameObject _tipTextPrefab;

        public List<TipText> _tipTexts;
        /// <summary>
        /// One pool of despawned tips, shared by all three Spawn overloads.
        /// </summary>
        private Queue<TipText> _tipTextsCache;
        public Queue<string> _msgCache;
        /// <summary>
        /// Filled in step with _msgCache only by subclasses such as ComnonPanel; the base AddTip
        /// leaves it alone.
        /// </summary>
        public Queue<int> _msgAddCondition;
        public Queue<string> _msgNumber;
        /// <summary>
        /// Icon name and amount queues, always enqueued and dequeued as a pair.
        /// </summary>
        public Queue<string> _msgIconNameCache;
        public Queue<string> _msgGetNumCache;
        /*====================================================================*/
        public int _maxMsgNum = 5;
        //上千条肯定是异常了
        public int _maxCacheMsgNum = 30;
        protected bool _showMsg = true;
        /// <summary>
        /// Bits of source types that OnRecvSystemMessage rejects.
        /// </summary>
        protected byte _maskFlag;
        //初始化之后的标识为
        protected bool m_enableAddNewMsg = true;
        protected RectTransform _rectTransform;
        /*====================================================================*/
        public void SetNoticeShowOver(NoticeShowOver call)
        {
            _NoticeShowOver = call;
        }
        private void Awake()
        {
            // The queues are built here, so AddTip and UpdateData need this Awake to have run
            // first.
            _rectTransform = gameObject.GetComponent<RectTransform>();

            _msgCache = new Queue<string>();
            _msgAddCondition = new Queue<int>();
            _tipTexts = new List<TipText>();
            _tipTextsCache = new Queue<TipText>();
            _msgNumber = new Queue<string>();
            _msgIconNameCache = new Queue<string>();
            _msgGetNumCache = new Queue<string>();
        }
        /*====================================================================*/
        private void Update()
        {
            // Unity's deltaTime is already scaled, so dividing by timeScale recovers real time;
            // the 0.01 floor only prevents division by zero. Example: deltaTime 0.01 at timeScale
            // 0.5 passes 0.02.
            float p = Time.timeScale;
            if (p < 0.01f)
                p = 0.01f;
            UpdateData(Time.deltaTime /p);
        }
        /*====================================================================*/
        public void SetShowMsg(bool show, bool clearExitMsg)
        {
            // While false, both AddTip overloads here drop new messages.
            _showMsg = show;
            if (clearExitMsg)
            {
                ClearMsg();
            }
        }
        public void SetMaskFlag(byte maskFlag, bool clearExitMsg)
        {
            if (clearExitMsg)
            {
                ClearMsg();
            }
            _maskFlag = maskFlag;
        }
        public virtual void AddTip(string msg, bool merge, int addCondition = 0)
        {
            if (m_enableAddNewMsg)
            {
                if(!_showMsg)
                {
                    return;
                }
                // Example: with _maxCacheMsgNum 30 and 30 waiting, the oldest is dropped and the
                // new one goes to the back, so the newest 30 survive. merge and addCondition are
                // not used here.
                if (_msgCache.Count >= _maxCacheMsgNum)
                {
                    _msgCache.Dequeue();
                    _msgCache.Enqueue(msg);
                }
                else
                {
                    _msgCache.Enqueue(msg);
                }
            }
        }
        public virtual void AddTip(string iconName,string num,int addCondition = 0)
        {
            if (m_enableAddNewMsg)
            {
                if (!_showMsg)
                {
                    return;
                }
                // The two queues are trimmed together so they keep the same length and pairing.
                if (_msgIconNameCache.Count >= _maxCacheMsgNum)
                {
                    _msgIconNameCache.Dequeue();
                    _msgIconNameCache.Enqueue(iconName);

                    _msgGetNumCache.Dequeue();
                    _msgGetNumCache.Enqueue(num);
                }
                else
                {
                    _msgIconNameCache.Enqueue(iconName);
                    _msgGetNumCache.Enqueue(num);
                }
            }
        }
        /*====================================================================*/
        protected virtual void ReadAddTip(string msg, bool merge, int addCondition = 0)
        {
            // The tip goes last in _tipTexts, the newest end of the stack.
            TipText text = Spawn(msg);
            _tipTexts.Add(text);
        }
        /// <summary>
        /// Does nothing here; TipStream overrides it to show icon tips.
        /// </summary>
        protected virtual void ReadAddTip(string iconName, string num)
        {
        }
        /*====================================================================*/
        protected virtual void UpdateAddTip(float time)
        {
            // Moves at most one message per frame, and only while fewer than _maxMsgNum tips are
            // visible and the newest reports IsBornOK, so tips arrive one after another.
            if (_msgCache.Count > 0 && _tipTexts.Count < _maxMsgNum)
            {
                if (_tipTexts.Count > 0)
                {
                    if (_tipTexts[_tipTexts.Count - 1].IsBornOK())
                    {
                        ReadAddTip(_msgCache.Dequeue(), false, 0);    
                    }
                }
                else
                {
                    ReadAddTip(_msgCache.Dequeue(), false, 0);
                }
            }

        }
        /*====================================================================*/
        public virtual void ClearMsg()
        {
            // Visible tips go back to the pool, but the icon and condition queues are left as they
            // are.
            if (_msgCache != null)
            {
                _msgCache.Clear();
            }
            if (_tipTexts != null)
            {
                for (int i = 0; i < _tipTexts.Count; i++)
                {
                    TipText txt = _tipTexts[i];
                    Despawn(txt);
                }
                _tipTexts.Clear();
            }
        }
        public void EnableAddMsg(bool enable, bool clearExist)
        {
            m_enableAddNewMsg = enable;
            if (clearExist)
            {
                ClearMsg();
            }
        }
        protected virtual void UpdateData(float time)
        {
            int net_count = _tipTexts.Count;
            if (net_count > 0)
            {
                float ft = 1.0f;
                if (_msgCache.Count > 0)
                {
                    // Example with defaults: 4 waiting gives 1.0 + 4 × 0.1 = 1.4, and 12 waiting
                    // would give 2.2, capped to 2.0. Each tip gets the time multiplied by this
                    // factor, plus the factor itself.
                    ft = _baseTimeScale + _msgCache.Count * _unitAddTime;
                }
                ft = ft > _maxTimeScale ? _maxTimeScale : ft;
                for (int i = 0; i < net_count; i++)
                {
                    _tipTexts[i].UpateData(time*ft,ft);
                }
                // Once the newest tip's top reaches its birth point, each tip gets a target height
                // from its distance to the newest. With 3 tips and _unitOffset 65, the oldest aims
                // for 130, the middle for 65 and the newest for 0. Tips already higher are not
                // moved down.
                if(_tipTexts[_tipTexts.Count -1].IsTopReachBorn())
                {
                    for (int i = 0; i < _tipTexts.Count; i++)
                    {
                        float testOffset = (_tipTexts.Count - i - 1) * _unitOffset;
                        float currentOffset = _tipTexts[i].GetYPosition();
                        if(currentOffset < testOffset){
                            _tipTexts[i].SetDestYPostion(testOffset);
                        }
                }   }
                TipText firstTip = _tipTexts[0];
                // Only the oldest tip is checked, so at most one is retired per frame.
                if (firstTip.IsFadeOut())
                {
                    _tipTexts.RemoveAt(0);
                    Despawn(firstTip);
                }
                // Reached only on the frame the last tip is removed, so the callbacks fire once
                // each time the list drains. UpdateAddTip below may still add a tip in that same
                // frame.
                if (_tipTexts.Count <= 0)
                {
                    if(_NoticeShowOver != null)
                    {
                        _NoticeShowOver();
                    }
                    SystemMsgTip.OnFinishCall(tipsType); 
                }
            }
            UpdateAddTip(time);
        }
        //添加系统消息
        public virtual void OnRecvSystemMessage(int prefabIndex, string iconname, string sender, string message, byte srcType)
        {
            // Example: with _maskFlag 0x04, srcType 0x06 shares bit 0x04 and is dropped, while
            // srcType 0x02 is shown.
            if ((srcType & _maskFlag) == 0)
            {
                AddTip(message, false, 0);
            }
        }
        protected void Despawn(TipText tipText)
        {
            tipText.Despawn();
            // After its own Despawn the tip enters the shared pool, ready for any Spawn overload.
            _tipTextsCache.Enqueue(tipText);
        }
        protected TipText Spawn(string msg)
        {
            TipText tipText = null;
            if (_tipTextsCache.Count > 0)
            {
                tipText = _tipTextsCache.Dequeue();
                tipText.Spawn(msg);
            }
            else
            {
                // New tips are built under this object's RectTransform from _tipTextPrefab.
                tipText = TipText.Create(_rectTransform, _tipTextPrefab, msg, _unitOffset);
            }
            return tipText;
        }
        protected TipText Spawn(string iconName, string num)
        {
            TipText tipText = null;
            if (_tipTextsCache.Count > 0)
            {
                tipText = _tipTextsCache.Dequeue();
                tipText.Spawn(iconName,num);
            }
            else
            {
                tipText = TipText.CreateIconMsg(_rectTransform, _tipTextPrefab,iconName,num, _unitOffset);
            }
            return tipText;
        }
        protected TipText Spawn(string msg, Sprite sprite,int anim)
        {
            TipText tipText = null;
            if (_tipTextsCache.Count > 0)
            {
                tipText = _tipTextsCache.Dequeue();
                tipText.Spawn(msg, sprite, anim);
            }
            else
            {
                tipText = TipText.CreateWithSprite(_rectTransform, _tipTextPrefab, msg, _unitOffset, sprite, anim);
            }
            return tipText;
        }
        public void OnLeaveState()
        {
            // Only clears; it neither hides nor reports finish.
            ClearMsg();
        }
    }
}
