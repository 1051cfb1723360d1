/*
 * Base behaviour for a list item that stores an ID, GUID, index and attach string and reports them
 * to delegates when the user taps or holds it. Data arrives as integer-keyed values, either from a
 * Lua table through ParseLuaTableKeyValue or from dictionaries and DataProp through
 * SetItemListData. Each pair goes through SetItemData, which passes it to the base widget and then
 * handles the item's own keys. A tap calls the click delegate and plays clickSoundId, and holding
 * for LongTouchTime runs a coroutine that calls the long-touch delegate. Recyle and
 * ClearItemListData put the item back into a reusable state between uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Lua;
using LuaInterface;

namespace VELNOZO
{
    public class VELNOZOBaseItem : VELNOZOWidgetBase, IPointerClickHandler, IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler, IDataItem
    {
        /// <summary>
        /// -1 marks an unset ID, GUID and index; Recyle puts these values back.
        /// </summary>
        protected int mID = -1;
        protected long mGUID = -1;
        protected int mIndex = -1;
        protected string mAttach = "";

        /// <summary>
        /// When false, OnClick and OnPointerClick skip the click delegate and its sound; set
        /// through the eItemClick key.
        /// </summary>
        protected bool mIsClick = true;
        
        /// <summary>
        /// Key/value pairs that ClearItemListData replays to reset the item; filled by
        /// SetItemClearListData.
        /// </summary>
        protected Dictionary<int, object> mItemRecylePropData = new Dictionary<int, object>();

        /// <summary>
        /// Seconds a pointer must stay down before the long-touch delegate fires.
        /// </summary>
        public float LongTouchTime = 1.0f;
        public int clickSoundId = 100;
        public int longTouchSoundId = 100;
    
        protected OnPointer_VELNOZOBaseItem_Delegate ePointerClickDelegate;
        protected OnPointer_VELNOZOBaseItem_Delegate ePointerLongDelegate;
        protected OnPointer_VELNOZOBaseItem_Delegate eRefreshDelegate;


        /// <summary>
        /// Stops a second long-touch timer from starting if OnPointerDown arrives again before
        /// OnPointerUp.
        /// </summary>
        private bool TouchDown = false;
        private bool mIsRecyle = false;
        public bool IsPostPos = false;
        /// <summary>
        /// Set once ClearItemListData has replayed the reset data, so later calls return at once
        /// until a non-empty SetItemListData clears it.
        /// </summary>
        private bool mIsClear = false;

        #region virtual function
        public void SetID(int id) { mID = id; }
        public int GetID() { return mID; }

        public void SetIndex(int index) { mIndex = index; }
        public int GetIndex() { return mIndex; }

        public void SetGUID(long GUID) { mGUID = GUID; }
        public long GetGUID() { return mGUID; }

        public void SetAttach(string attach) { mAttach = attach; }

        public string GetAttach() { return mAttach; }

        /// <summary>
        /// Started by OnPointerDown; if OnPointerUp stops it before time seconds pass, the
        /// long-touch delegate never runs.
        /// </summary>
        private IEnumerator WaitTime(float time, PointerEventData eventData)
        {
            yield return new WaitForSeconds(time);
            if (ePointerLongDelegate != null)
            {
                ePointerLongDelegate(mID, mIndex, mGUID, GetClickAttach());
            }
        }

        /// <summary>
        /// True when screenPos falls inside this item's rect as seen from the UI camera.
        /// </summary>
        public bool IsContains(Vector2 screenPos)
        {
            return RectTransformUtility.RectangleContainsScreenPoint(m_ThisRectTransform, screenPos, VELNOZOManager.Instance.UICamera);
        }

        /// <summary>
        /// Fires the long-touch delegate without waiting; the sound plays only when a delegate is
        /// set.
        /// </summary>
        public void OnLongTouch()
        {
            if (ePointerLongDelegate!= null)
            {
                ePointerLongDelegate(mID, mIndex, mGUID, GetClickAttach());
                
                Common.SharedSingletonBehaviour<GameCore.AudioMixerManager>.Instance.Play(longTouchSoundId);
            }
        }
	
	    /// <summary>
	    /// Same effect as OnPointerClick, for callers that have no pointer event; like that path it
	    /// passes the bare mAttach, never the screen position.
	    /// </summary>
	    public void OnClick()
        {
            if (ePointerClickDelegate != null && mIsClick)
            {
                ePointerClickDelegate(mID, mIndex, mGUID, mAttach);
                
                Common.SharedSingletonBehaviour<GameCore.AudioMixerManager>.Instance.Play(clickSoundId);
            }
        }

        public void SetClickEvent(OnPointer_VELNOZOBaseItem_Delegate e)
        {
            ePointerClickDelegate = e;
        }

        public void SetLongTouchEvent(OnPointer_VELNOZOBaseItem_Delegate e)
        {
            ePointerLongDelegate = e;
        }

        public void SetFreshEvent(OnPointer_VELNOZOBaseItem_Delegate e)
        {
            eRefreshDelegate = e;
        }

        /// <summary>
        /// A long-touch timer starts only if the long-touch delegate is already set at press time;
        /// setting it later in the same press starts nothing.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (TouchDown == false)
            {
                TouchDown = true;

                if (ePointerLongDelegate != null)
                {
                    StartCoroutine(WaitTime(LongTouchTime, eventData));
                }
            }
        }

        /// <summary>
        /// StopAllCoroutines cancels every coroutine on this behaviour, not just the long-touch
        /// timer.
        /// </summary>
        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (TouchDown == true)
            {
                TouchDown = false;

			    if (ePointerLongDelegate != null) 
			    {
				    StopAllCoroutines();
			    }
            }
        }

        /// <summary>
        /// Unity sends this on release over the item; it fires even when the same press already
        /// triggered the long-touch delegate.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (ePointerClickDelegate != null && mIsClick)
            {
                ePointerClickDelegate(mID, mIndex, mGUID, mAttach);

                Common.SharedSingletonBehaviour<GameCore.AudioMixerManager>.Instance.Play(clickSoundId);
            }
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
        }

        protected Vector2 GetScreenPosition()
        {
            return RectTransformUtility.WorldToScreenPoint(VELNOZOManager.Instance.UICamera, transform.position);
        }

        /// <summary>
        /// With IsPostPos, appends the item's screen position: mAttach "a" at screen point (320,
        /// 240) becomes "a,320,240". Only the long-touch paths call this.
        /// </summary>
        protected string GetClickAttach()
        {
            string attach = mAttach;
            if (IsPostPos)
            {
                var screenpos = GetScreenPosition();
                attach = string.Format("{0},{1},{2}", mAttach, screenpos.x, screenpos.y);
            }

            return attach;
        }

        /// <summary>
        /// Clears identity, the click and long-touch delegates and any running timer so a pooled
        /// item can be reused; mAttach, IsPostPos, the refresh delegate and the reset data keep
        /// their values.
        /// </summary>
        public virtual void Recyle()
        {
            mID = -1;
            mGUID = -1;
            mIndex = -1;

            ePointerClickDelegate = null;
            ePointerLongDelegate = null;
            StopAllCoroutines();
            mIsClick = true;

            TouchDown = false;
        }

        /// <summary>
        /// A non-empty dictionary re-arms the clear guard, while an empty one resets the item from
        /// mItemRecylePropData instead. Either way every pair goes through SetItemData before the
        /// refresh delegate runs, so the delegate sees the new values.
        /// </summary>
        public void SetItemListData(Dictionary<int, object> propData)
        {
            if (propData.Count > 0)
            {
                mIsClear = false;
            }
            else
            {
                ClearItemListData();
            }

            foreach (var item in propData)
            {
                SetItemData(item.Key, item.Value);
            }

            if (eRefreshDelegate != null)
            {
                InvokeAction(eRefreshDelegate);
            }
        }

        /// <summary>
        /// Works like the dictionary overload, but it neither resets the item on empty input nor
        /// re-arms the clear guard.
        /// </summary>
        public void SetItemListData(DataProp propArray)
        {
            foreach (var item in propArray)
            {
                SetItemData(item.Key, item.Value);
            }

            if (eRefreshDelegate != null)
            {
                InvokeAction(eRefreshDelegate);
            }
        }

        public void ClearItemListData()
        {
            if (mIsClear)
            {
                return;
            }

            mIsClear = true;

            foreach (var item in mItemRecylePropData)
            {
                SetItemData(item.Key, item.Value);
            }
        }
            
        /// <summary>
        /// Replaces the stored reset data with a copy of propData's pairs; later changes to
        /// propData do not reach it.
        /// </summary>
        public void SetItemClearListData(Dictionary<int, object> propData)
        {
            mItemRecylePropData.Clear();
            foreach (var item in propData)
            {
                mItemRecylePropData.Add(item.Key, item.Value);
            }
        }
            
        /// <summary>
        /// The base widget sees every key first. Negative keys stop there, and non-negative keys
        /// outside the six handled here log an error. The Convert calls throw if a value can't be
        /// converted, for example eItemID with a non-numeric string.
        /// </summary>
        public override void SetItemData(int key, object val)
        {
            base.SetItemData(key, val);
            
            if (key >= 0)
            {
                DataPropKey k = (DataPropKey)key;
                switch (k)
                {
                    case DataPropKey.eItemID:
                        SetID(Convert.ToInt32(val));
                        break;
                
                    case DataPropKey.eItemSeries:
                        SetGUID(Convert.ToInt64(val));
                        break;
                    
                    case DataPropKey.eItemIndex:
                        SetIndex(Convert.ToInt32(val));
                        break;
                    
                    case DataPropKey.eItemActive:
                        // eItemActive shows or hides the whole game object; hiding it also stops
                        // its coroutines, including a pending long-touch timer.
                        gameObject.SetActive(Convert.ToBoolean(val));
                        break;
                    
                    case DataPropKey.eItemClick:
                        mIsClick = Convert.ToBoolean(val);
                        break;
                    
                    case DataPropKey.eItemAttach:
                        mAttach = Convert.ToString(val);
                        break;
                    
                    default:
                        Debug.LogErrorFormat("VELNOZOBaseItem unsupport key:{0}", key);
                        break;
                }
            }
        }

        #endregion

        #region override function
        /// <summary>
        /// Called once for each Lua table entry; the key is read as an int and the value as object,
        /// then both go to SetItemData.
        /// </summary>
        internal override void ParseLuaTableKeyValue(LuaState luaState, int keyPos, int valuePos, object userData)
        {
            var key = luaState.CheckValue<int>(keyPos);
            var val = luaState.CheckValue<object>(valuePos);
            SetItemData(key, val);
        }
        #endregion

        /// <summary>
        /// Calls the delegate with the current ID, index, GUID and the bare mAttach; a null
        /// delegate does nothing.
        /// </summary>
        public void InvokeAction(OnPointer_VELNOZOBaseItem_Delegate action)
        {
            if (action != null)
            {
                action(mID, mIndex, mGUID, mAttach);
            }
        }
    }
}
