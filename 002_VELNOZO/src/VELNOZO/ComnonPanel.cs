/*
 * Shows tips that each carry a sprite and an animation choice, both packed into one integer.
 * AddTip queues the text and that integer side by side in _msgCache and _msgAddCondition.
 * UpdateAddTip later dequeues both together, and ReadAddTip splits the integer into a sprite from
 * SpritePrefabArray and an animation index before spawning the tip. The per-frame stacking and
 * fade-out follow SystemWarnTip, except that draining the list only fires _NoticeShowOver.
 */
using UnityEngine;
using System;
namespace VELNOZO
{
    public class ComnonPanel : SystemWarnTip
    {
        /// <summary>
        /// Indexed by addCondition / 1000, so every resource index sent in must be below this
        /// array's length.
        /// </summary>
        [SerializeField]
        public Sprite[] SpritePrefabArray;
        /*====================================================================*/
        public override void AddTip(string msg, bool merga, int addCondition= 0)
        {
            if (m_enableAddNewMsg)
            {
                // Both queues are trimmed and filled together so the n-th text always pairs with
                // the n-th condition. At the cap the oldest pair is dropped. Unlike the base
                // AddTip, _showMsg is not checked here.
                if (_msgCache.Count >= _maxCacheMsgNum)
                {
                    _msgCache.Dequeue();
                    _msgAddCondition.Dequeue();
                    _msgCache.Enqueue(msg);
                    _msgAddCondition.Enqueue(addCondition);
                }
                else
                {
                    _msgCache.Enqueue(msg);
                    _msgAddCondition.Enqueue(addCondition);
                }
            }
        }
        /*====================================================================*/
        protected override void UpdateData(float time)
        {
            int net_count = _tipTexts.Count;
            if (net_count > 0)
            {
                float ft = 1.0f;
                if (_msgCache.Count > 0)
                {
                    ft = _baseTimeScale + _msgCache.Count * _unitAddTime;
                }
                ft = ft > _maxTimeScale ? _maxTimeScale : ft;
                for (int i = 0; i < net_count; i++)
                {
                    _tipTexts[i].UpateData(time * ft, ft);
                }
                // With 3 tips and _unitOffset 65 the targets are 130, 65 and 0 from oldest to
                // newest. A tip is only ever raised toward its target, never lowered.
                if (_tipTexts[_tipTexts.Count - 1].IsTopReachBorn())
                {
                    for (int i = 0; i < _tipTexts.Count; i++)
                    {
                        float testOffset = (_tipTexts.Count - i - 1) * _unitOffset;
                        float currentOffset = _tipTexts[i].GetYPosition();
                        if (currentOffset < testOffset)
                        {
                            _tipTexts[i].SetDestYPostion(testOffset);
                        }
                    }
                }
                TipText firstTip = _tipTexts[0];
                if (firstTip.IsFadeOut())
                {
                    _tipTexts.RemoveAt(0);
                    Despawn(firstTip);
                }
                if (_tipTexts.Count <= 0)
                {
                    if (_NoticeShowOver != null)
                    {
                        _NoticeShowOver();
                    }
                }
            }
            UpdateAddTip(time);
        }
        
        /*====================================================================*/
        //添加系统消息
        public override void OnRecvSystemMessage(int prefabIndex, string iconname, string sender, string message, byte srcType)
        {
           
            // Only the message text is used. The mask flag is not checked, and the condition
            // defaults to 0, which selects sprite 0 and animation 0.
            AddTip(message, false);
        }
        protected override void ReadAddTip(string msg, bool merge, int addCondition = 0)
        {
            //解析，设置
            int resIndex = addCondition/1000;
            int animIndex = addCondition % 1000;
            
            Sprite sprite = SpritePrefabArray[resIndex];
            TipText text = Spawn(msg, sprite, animIndex);
            _tipTexts.Add(text);
        }
        /*====================================================================*/
        public override void ClearMsg()
        {
            // Both queues are cleared so they stay paired; visible tips are left to fade on their
            // own.
            _msgCache.Clear();
            _msgAddCondition.Clear();
        }
        protected override void UpdateAddTip(float time)
        {
            if (_msgCache.Count > 0 && _tipTexts.Count < _maxMsgNum)
            {
                if (_tipTexts.Count > 0)
                {
                    if (_tipTexts[_tipTexts.Count - 1].IsBornOK())
                    {
                        // The two Dequeue calls must stay together, or texts and conditions fall
                        // out of step.
                        ReadAddTip(_msgCache.Dequeue(), false, _msgAddCondition.Dequeue());
                    }
                }
                else
                {
                    ReadAddTip(_msgCache.Dequeue(), false, _msgAddCondition.Dequeue());

                }
            }
        }
    }
}
