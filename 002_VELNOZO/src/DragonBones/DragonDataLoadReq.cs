/*
 * Pools load requests for DragonBones slot data and tracks each one through start, finish and
 * release. GetHolder reuses a pooled instance or creates one and gives it a fresh id. Start hands
 * the request to the factory at most once while it is loading. MarkFinish retains the loaded
 * holder and calls the callback. Release cancels a pending load, releases the holder and returns
 * the instance to the pool, so the caller must not use it afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public class DragonDataLoadReq
    {
        public static int s_gloablReqID = 0;
        public int ReqID;
        public SlotLoadInfo SlotInfo;
        public LoadDragoneBoneSlotCallback FinishEvent;
        protected bool m_StartLoading;
        protected UnityDragonBonesDataHolder m_Holder;

        public static List<DragonDataLoadReq> s_Cache = new List<DragonDataLoadReq>();

        public static DragonDataLoadReq GetHolder(SlotLoadInfo info, LoadDragoneBoneSlotCallback onFinishCall)
        {
            DragonDataLoadReq temp;
            if (s_Cache.Count > 0)
            {
                temp = AnoUtil.Pop(s_Cache);
            }
            else
            {
                temp = new DragonDataLoadReq();
            }

            temp.Init(info, onFinishCall);
            return temp;
        }

        public static void ReturnPool(DragonDataLoadReq obj)
        {
            s_Cache.Add(obj);
        }

        private void Init(SlotLoadInfo info, LoadDragoneBoneSlotCallback onFinishCall)
        {
            // The id is renewed each time an instance is reused, so it identifies one use, not the
            // object.
            s_gloablReqID++;
            ReqID = s_gloablReqID;
            m_StartLoading = false;
            this.SlotInfo = info;
            m_Holder = null;
            this.FinishEvent = onFinishCall;
        }

        public void Start()
        {
            if (m_StartLoading == false)
            {
                m_StartLoading = true;
                UnityFactory.factory.LoadDragonDataAsset(this);
            }
        }

        public void MarkFinish(bool result, UnityDragonBonesDataHolder holder)
        {
            // Cleared first so that a later Release does not cancel a request that has already
            // finished.
            m_StartLoading = false;
            if (holder != null)
            {
                // This Retain is paired with the m_Holder.Release call in Release.
                holder.Retain(SlotInfo);
            }

            m_Holder = holder;
            this.FinishEvent(result, SlotInfo);
        }

        public void Release()
        {
            if (m_StartLoading)
            {
                m_StartLoading = false;
                UnityFactory.factory.CancelReq(this);
            }

            if (m_Holder != null)
            {
                m_Holder.Release();
                m_Holder = null;
            }

            // ReturnPool adds without checking for duplicates, so Release should be called once
            // per request.
            ReturnPool(this);
        }
    }
}
