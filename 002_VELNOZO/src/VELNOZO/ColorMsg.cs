/*
 * Runs the stacked list of plain text tips. Each frame it moves the visible tips and speeds them
 * up while a backlog waits. When the newest tip reaches its place, the older ones are lifted, and
 * the oldest is dropped once it has faded. When the list empties it fires only _NoticeShowOver,
 * and unlike SystemWarnTip.UpdateData it does not call SystemMsgTip.OnFinishCall.
 */
using UnityEngine;
using System;

namespace VELNOZO
{
    public class ColorMsg : SystemWarnTip
    {
        /*====================================================================*/
        protected override void UpdateData(float time)
        {
            int net_count = _tipTexts.Count;
            if (net_count > 0)
            {
                float ft = 1.0f;
                if (_msgCache.Count > 0)
                {
                    // With the default fields and 3 messages waiting, ft is 1.0 + 3 × 0.1 = 1.3.
                    // With 15 waiting it would be 2.5, which is clamped to _maxTimeScale 2.0.
                    ft = _baseTimeScale + _msgCache.Count * _unitAddTime;
                }
                ft = ft > _maxTimeScale ? _maxTimeScale : ft;
                for (int i = 0; i < net_count; i++)
                {
                    _tipTexts[i].UpateData(time * ft, ft);
                }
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
        public override void ClearMsg()
        {
            // Only the backlog is dropped here; tips already on screen keep running until they
            // fade.
            _msgCache.Clear();
        }
        protected override void UpdateAddTip(float time)
        {
            // At most one message leaves the backlog per frame. That happens only while fewer than
            // _maxMsgNum tips are visible and the newest one reports IsBornOK, so tips enter one
            // after another.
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
    }
}
