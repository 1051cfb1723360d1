/*
 * Keeps the active TweenUIUnit instances ordered by GUID and sends each one to the LookupList
 * entry at its position in that order. Awake initializes every unit in LookupList with its index
 * and this controller, and subscribes to the window's visible event. Once InitPos has run,
 * Register and UnRegister re-sort the active list and replay every unit's transition, so the
 * layout follows the new order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UIMotion
{
    public class TweenUIListController : MonoBehaviour
    {
        public List<TweenUIUnit> LookupList = new List<TweenUIUnit>();
        private List<TweenUIUnit> _curList = new List<TweenUIUnit>();

        public Lua.VELNOZOWindowLua Winlua;

        private bool _isCanPlay;
        private bool _isInit;

        //-----------------------------------------------
        private void Awake()
        {
            if (LookupList.Count > 0)
            {
                for (int i = 0; i < LookupList.Count; i++)
                {
                    LookupList[i].Init(i,this);
                }
            }

            if (Winlua != null)
            {
                Winlua.AddVisibleEventListener(OnVisible);
            }
        }

        public void Register(TweenUIUnit tweenUnit)
        {
            _curList.Add(tweenUnit);
            Sort();

            // Before InitPos runs, units are only collected; InitPos does the first placement.
            if (_isInit == true)
            {
                for (int i = 0; i < _curList.Count; i++)
                {
                    _curList[i].PlayTransition(LookupList[i], true);
                }
            }
        }

        public void UnRegister(TweenUIUnit tweenUnit)
        {
            for (int i = 0; i < _curList.Count; i++)
            {
                // Only the first unit with a matching GUID is removed.
                if (tweenUnit.GUID == _curList[i].GUID)
                {
                    _curList.RemoveAt(i);
                    break;
                }
            }

            Sort();

            if (_isInit == true)
            {
                for (int i = 0; i < _curList.Count; i++)
                {
                    _curList[i].PlayTransition(LookupList[i], true);
                }
            }
        }

        //
        //初始化按钮位置
        //
        public void InitPos(bool animation)
        {
            for (int i = 0; i < _curList.Count; i++)
            {
                _curList[i].PlayTransition(LookupList[i], animation);
            }
            // From here on, every Register and UnRegister replays the layout with animation.
            _isInit = true;
        }

        private void EnableTransition()
        {
            for (int i = 0; i < _curList.Count; i++)
            {
                _curList[i].PlayTransition(LookupList[i], true);
            }
        }

        private void Sort()    //重新排序
        {
            for (int i = 0; i < _curList.Count; i++)
            {
                for (int j = 1; j < _curList.Count - i; j++)
                {
                    // This is a bubble sort by ascending GUID. For example, GUIDs 3, 1, 2 become
                    // 1, 3, 2 and then 1, 2, 3 within the first pass.
                    if (_curList[j - 1].GUID > _curList[j].GUID)
                    {
                        TweenUIUnit tmp = _curList[j];
                        _curList[j] = _curList[j - 1];
                        _curList[j - 1] = tmp;
                    }
                }
            }

        }

        private void OnVisible(bool enable)
        {
            // Stores the visibility flag passed by the window's visible event.
            _isCanPlay = enable;
        }
    }
}
