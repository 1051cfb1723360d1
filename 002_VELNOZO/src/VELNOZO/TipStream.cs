/*
 * Shows icon-and-amount tips, such as money pickups, fed from the paired icon name and amount
 * queues instead of _msgCache. New entries are spaced by an accumulated timer rather than by
 * waiting for the newest tip to finish appearing. The stacking, speeding and fade-out steps match
 * SystemWarnTip.UpdateData, including the finish report when the list drains.
 */
using UnityEngine;
using System;
namespace VELNOZO
{
    public class TipStream : SystemWarnTip
    {
        /// <summary>
        /// Accumulated time needed before the next entry appears. It is compared against time
        /// already multiplied by the speed factor.
        /// </summary>
        public float _addTipTimeDelta = 65;
        private float _addTimeTip = 0;
        /*====================================================================*/
        protected override void UpdateAddTip(float time)
        {
            // Example: with _addTipTimeDelta 0.2, ft 1.5 and 0.02 s frames, each frame adds 0.03,
            // so an entry appears on the seventh frame at 0.21. The counter resets even when
            // nothing is waiting or the visible cap is reached, and any overshoot is discarded.
            _addTimeTip += time;
            if (_addTimeTip >= _addTipTimeDelta)
            {
                _addTimeTip = 0;
                if (_msgIconNameCache.Count > 0 && _tipTexts.Count < _maxMsgNum)
                {
                    ReadAddTip(_msgIconNameCache.Dequeue(), _msgGetNumCache.Dequeue());
                }
            }

        }
        protected override void UpdateData(float time)
        {
            int net_count = _tipTexts.Count;
            float ft = 1.0f;
            // The factor counts _msgCache, not the icon queues.
            if (_msgCache.Count > 0)
            {
                ft = _baseTimeScale + _msgCache.Count * _unitAddTime;
            }
            ft = ft > _maxTimeScale ? _maxTimeScale : ft;
            if (net_count > 0)
            {
                for (int i = 0; i < net_count; i++)
                {
                    _tipTexts[i].UpateData(time*ft,ft);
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
                    SystemMsgTip.OnFinishCall(tipsType); 
                }
            }
            // Called even when no tips are visible, so the timer keeps running between bursts.
            UpdateAddTip(time*ft);
        }
        protected override void ReadAddTip(string iconName, string num)
        {
            TipText text = Spawn(iconName, num);
            _tipTexts.Add(text);
        }
        public override void ClearMsg()
        {
            // Clears the icon queues and the visible tips; _msgCache is not touched.
            _msgIconNameCache.Clear();
            _msgGetNumCache.Clear();
            for (int i = 0; i < _tipTexts.Count; i++)
            {
                TipText txt = _tipTexts[i];
                Despawn(txt);
            }
            _tipTexts.Clear();
        }
    }
}
