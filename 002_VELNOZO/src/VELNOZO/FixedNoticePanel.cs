/*
 * Shows one warning at a time. AddTip spawns a tip at once at height 0 and pushes out the oldest
 * when _maxMsgNum are held. UpdateData advances only the head tip at normal speed. When the head
 * fades it is pooled and the next one is activated; when none are left it fires _NoticeShowOver
 * and SystemMsgTip.OnFinishCall.
 */
using UnityEngine;

namespace VELNOZO
{
    public class FixedNoticePanel : SystemWarnTip
    {
        /*====================================================================*/
        public override void AddTip(string msg, bool merga,int addConditon = 0)
        {
            if (m_enableAddNewMsg)
            {
                TipText text = Spawn(msg);
                // Tips skip _msgCache entirely, so _tipTexts itself is the queue; _showMsg is not
                // checked.
                if (_tipTexts.Count >= _maxMsgNum)
                {
                    TipText popText = _tipTexts[0];
                    _tipTexts.RemoveAt(0);
                    Despawn(popText);
                }
                // Every tip targets height 0, so all share one slot.
                text.SetDestYPostion(0);
                _tipTexts.Add(text);
            }
        }
        /*====================================================================*/
        protected override void UpdateData(float time)
        {
            if (_tipTexts.Count > 0)
            {

                TipText firstTip = _tipTexts[0];
                // Tips behind the head get no updates until they become the head.
                firstTip.UpateData(time,1);
                if (firstTip.IsFadeOut())
                {
                    _tipTexts.RemoveAt(0);
                    Despawn(firstTip);
                    if (_tipTexts.Count > 0)
                    {
                        _tipTexts[0].gameObject.SetActive(true);
                    }
                    else
                    {
                        if (_NoticeShowOver != null)
                        {
                            _NoticeShowOver();
                        }
                        SystemMsgTip.OnFinishCall(tipsType);
                    }
                }
            }
        }

    }
}
