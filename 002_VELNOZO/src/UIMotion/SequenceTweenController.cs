/*
 * Lays out SequenceTween elements in a fixed sequence of slots. Each registered element animates
 * to the slot matching its arrival order, and removing one shifts the rest up. Awake takes the
 * slots from the positions the LookupList elements start at and makes itself their controller, so
 * their enable and disable events reach Register and UnRegister.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UIMotion
{
    public class SequenceTweenController : MonoBehaviour
    {
        public List<SequenceTween> LookupList = new List<SequenceTween>();
        private List<SequenceTween> _curList = new List<SequenceTween>();

        private Dictionary<int, Vector2> _lookupPosition = new Dictionary<int, Vector2>();
        public Vector2 FixedAniPos = Vector2.zero;//这个指的是按钮从哪个点出来
        private bool enableFixedPosition = true;            //这个主要用在排序动画exit的时候



        //-----------------------------------------------
        private void Awake()
        {
            for (int i = 0; i < LookupList.Count; i++)
            {
                LookupList[i].Init();
                LookupList[i].S_Controller = this;
                _lookupPosition.Add(i, LookupList[i].DefaultLocalPosition);
            }



        }

        public void Register(SequenceTween ST)
        {
            for (int i = 0; i < _curList.Count; i++)
            {
                // Elements are matched by GameObject instance ID, so enabling an element that is
                // already registered is ignored.
                if (ST.gameObject.GetInstanceID() == _curList[i].gameObject.GetInstanceID())
                {
                    return;
                }
            }

             _curList.Add(ST);
            var curInCount = _curList.Count;

            if(enableFixedPosition == true)
            {
                ST.SetAnchoredPostion(FixedAniPos);
            }
            // The newest element takes the slot after the others. For example, the third element
            // registered starts at FixedAniPos and moves to the slot recorded from LookupList[2].
            ST.PlayTransition(_lookupPosition[curInCount - 1], true);
        }

        public void UnRegister(SequenceTween ST)
        {
            for (int i = 0; i < _curList.Count; i++)
            {
                if (ST.gameObject.GetInstanceID() == _curList[i].gameObject.GetInstanceID())
                {
                    _curList.RemoveAt(i);
                    break;
                }
            }

            // The remaining elements move to slots 0 to n-1 in registration order, closing the gap
            // left by the removed one.
            for (int i = 0; i < _curList.Count; i++)
            {
                _curList[i].PlayTransition(_lookupPosition[i], true);
            }
        }
    }
}
