/*
 * Loads the Spine skin set configured for a component id and reports back through onLoadFinish.
 * The caller builds the request, then calls Start, which looks up the component config and starts
 * a SpineSurport.SkinReq. When that request finishes, OnSkinLoad passes this object to the caller,
 * who can read slotName, strParams and skinReq. Stop cancels and releases the inner request.
 */
using AssetBundleSystem;
using Common;
using EntitySystem;
using System;
using UnityEngine;

namespace ActionSystem
{
    public class ReplaceAttachmentReq
    {
        public string slotName;
        public int targetSkinID = -1;
        public string strParams;
        public bool small;
        public bool isSkeleton;
        public SpineSurport.SkinReq skinReq;
        public Action<ReplaceAttachmentReq> onLoadFinish;
        public AssetBundleSystem.Loader.eABLoadPriority m_ABLoadPriority;

        public ReplaceAttachmentReq(string slotName, string attachmentName, int skinID, bool skeleton, bool small, Action<ReplaceAttachmentReq> onLoadFinish, AssetBundleSystem.Loader.eABLoadPriority eABLoadPriority)
        {
            this.slotName = slotName;
            this.strParams = attachmentName;
            this.targetSkinID = skinID;
            this.small = small;
            this.isSkeleton = skeleton;
            this.onLoadFinish = onLoadFinish;
            this.m_ABLoadPriority = eABLoadPriority;
        }
        public void Start()
        {
            // Stop runs first, so calling Start again cancels and releases the pending request
            // before a new one replaces it.
            this.Stop();
            ConfigData.dbcomponentcfg dBComponentcfg = Singleton<DragonBonesConfig>.Instance().GetDBComponentcfg(this.targetSkinID);
            // If the config is missing or has no spineSkins, Start only logs an error: skinReq
            // stays null and onLoadFinish is never called.
            if (dBComponentcfg != null)
            {
                if (dBComponentcfg.spineSkins != null && dBComponentcfg.spineSkins.Count > 0)
                {
                    // The small bundle is used only when small is true and s_spineAb is non-empty;
                    // otherwise spineAb is used.
                    string _ABPath = (this.small && !string.IsNullOrEmpty(dBComponentcfg.s_spineAb)) ? dBComponentcfg.s_spineAb : dBComponentcfg.spineAb;
                    this.skinReq = new SpineSurport.SkinReq(this.targetSkinID, dBComponentcfg.spineSkins, _ABPath, new Action<SpineSurport.SkinReq>(this.OnSkinLoad), m_ABLoadPriority);
                    this.skinReq.Start();
                }
                else
                {
                    Debug.LogError(string.Format("spine组件{0}没有配置SpineSkin", dBComponentcfg.id));
                }
            }
            else
            {
                Debug.LogError(string.Format("不存在spine组件{0}", this.targetSkinID));
            }
        }
        public void Stop()
        {
            if (this.skinReq != null)
            {
                this.skinReq.Cancel();
                this.skinReq.Release();
                // Setting skinReq to null makes a repeated Stop call do nothing.
                this.skinReq = null;
            }
        }
        protected void OnSkinLoad(SpineSurport.SkinReq req)
        {
            if (this.onLoadFinish != null)
            {
                this.onLoadFinish(this);
            }
        }
    }
}
