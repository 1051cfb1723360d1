/*
 * Loads a prefab from an asset bundle, clones it under this object and hands it the animation
 * events queued on this loader. Create first discards any previous clone and asset reference, then
 * stores the bundle name, asset name and callback, and starts the load. OnDownload clones the
 * prefab and keeps the asset reference only if the clone has a UIAnimatorPrefab. Init then parents
 * the clone, sorts it against the canvas above, applies the queued events and invokes the
 * callback. Events queued before the load completes are applied at Init. The reference is released
 * by Delete, either on the next Create or on destroy.
 */
using System;
using System.Collections.Generic;
using AssetBundleSystem;
using Common;
using Helpers;
using UnityEngine;

public class UIAnimatorPrefabLoader : MonoBehaviour
{
    public string mABName = null;
    public string mAssestName = null;
    public bool usePool = false;
    UIAnimatorPrefab mAnimatorObject = null;
    List<AnimationEvent> mAnimatorEventList = new List<AnimationEvent>();
    AssetBundleSystem.IAssetRef mAnimatorRef = null;

    Action<GameObject> mInitCallback = null;

    public void Create(string abname, string assestName, Action<GameObject> callback)
    {
        Delete();
        this.mABName = abname;
        this.mAssestName = assestName;
        this.mInitCallback = callback;
        Load();
    }

    private void Load()
    {
        ResourceHelper.LoadGameObjectFromBundle(mABName, mAssestName, OnDownload, usePool, true, true);
    }

    private void OnDownload(GameObject prefab, AssetBundleSystem.IAssetRef assetRef)
    {
        if (prefab == null)
        {
            // A failed load ends here, and the callback is never invoked.
            return;
        }

        GameObject instanceGameObject = CloneUtility.CloneGameObject(prefab);
        mAnimatorObject = instanceGameObject.GetComponent<UIAnimatorPrefab>();


        if (mAnimatorObject != null)
        {
            this.mAnimatorRef = assetRef;
            // Retained so that the Release in Delete balances it.
            mAnimatorRef.Retain();
            Init();
        }
        else
        {
            Debug.LogError(mABName + " 没有添加 UIAnimationPrefab组件.");
        }
    }

    private void Init()
    {
        Transform vtransform = mAnimatorObject.transform;
        // Parenting must happen before GetComponentInParent so the lookup finds the canvas above
        // this loader. Passing false keeps the prefab's local layout.
        vtransform.SetParent(transform, false);
        Canvas parenetCanvas = vtransform.GetComponentInParent<Canvas>();

        mAnimatorObject.Init(parenetCanvas, mAnimatorEventList);
        // Emptied so the queued events are not applied again on the next load.
        mAnimatorEventList.Clear();
        mInitCallback?.Invoke(mAnimatorObject.gameObject);
    }

    private void Delete()
    {
        if (mAnimatorObject != null)
        {
            Destroy(mAnimatorObject.gameObject);
            mAnimatorObject = null;
        }

        if (this.mAnimatorRef != null)
        {
            mAnimatorRef.Release();
            mAnimatorRef = null;
        }
    }

    protected void OnDestroy()
    {
        Delete();
    }

    public void AddAnimationEventInt(float eventTime, string functionName, int intParam)
    {
        AnimationEvent evt = new AnimationEvent();
        // Every event calls CallLuaAnimationEventInt, and the requested function name travels in
        // stringParameter. eventTime is in frames and is converted to seconds in
        // UIAnimatorPrefab.Init.
        evt.functionName = "CallLuaAnimationEventInt";
        evt.stringParameter = functionName;
        evt.intParameter = intParam;
        evt.time = eventTime;
        mAnimatorEventList.Add(evt);
    }
}
