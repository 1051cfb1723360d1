/*
 * Keeps the captured or loaded UI model textures under string keys, with reference counts and a
 * delayed release, and spreads capture work over pooled UIModelCacheItem instances. CaptureModel
 * gives a request to a pooled or new item, or queues it when too many items are in use.
 * RecycleItem returns the item to the pool that matches its actor type and starts the next queued
 * request. A GenTextureRef whose count falls to zero and that is not cached is placed on a wait
 * list with a deadline. LateUpdate drops entries that were retained again and clears those whose
 * deadline has passed.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using EntitySystem;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UIModelCache
{
    /// <summary>
    /// Reference-counted record for one cached texture; it is scheduled for destruction when it is
    /// not cached and no references remain.
    /// </summary>
    public class GenTextureRef
    {
        /// <summary>
        /// Static counter that gives each instance its own m_GUID in the order of creation.
        /// </summary>
        static int s_GUID = 0;
        public Texture2D texture2D;
        public int refCount = 0;//unity运行在主线程中 不需要线程原子变量
        public string key;
        public IAssetRef assetRef;
        /// <summary>
        /// While this is true, AutoRelease never schedules the record; only ForceReleaseCacheNow
        /// clears it.
        /// </summary>
        public bool cache;//是否进行缓存操作 限制缓存数量
        int m_GUID;
        protected bool m_WaitDestory;
        public float DestoryTime;
        public GenTextureRef()
        {
            m_GUID = s_GUID++;
        }

        /// <summary>
        /// Retaining cancels any pending destruction, and the next LateUpdate scan then drops the
        /// record from the wait list through IsPopWait.
        /// </summary>
        public void Retain()
        {
            refCount++;
            PopWait();
        }
        public void Release()
        {

            refCount--;
            AutoRelease();
        }
        /// <summary>
        /// Example: Release at unscaledTime 100 with ReleaseCheckTime 15 gives DestoryTime 115. The
        /// m_WaitDestory guard stops a second Release from moving that deadline.
        /// </summary>
        public void AutoRelease()
        {
            if (!cache && refCount <= 0 && !m_WaitDestory)
            {
                m_WaitDestory = true;
                var currentTime = Time.unscaledTime;
                var waitTime = SharedSingletonBehaviour<UIModelCacheManager>.Instance.ReleaseCheckTime;
                SetWaitDestory(currentTime + waitTime);
                SharedSingletonBehaviour<UIModelCacheManager>.Instance.PushGenTextureRef(this);
            }
        }
        /// <summary>
        /// 强制释放当前缓存
        /// </summary>
        public void ForceReleaseCacheNow()
        {
            cache = false;
            if (refCount <= 0 && !m_WaitDestory)
            {
                m_WaitDestory = true;
                var currentTime = Time.unscaledTime;
                SetWaitDestory(currentTime);
                SharedSingletonBehaviour<UIModelCacheManager>.Instance.PushGenTextureRef(this);
            }
        }
        /// <summary>
        /// 检测移除自身
        /// </summary>
        /// <returns>是否移除自身</returns>
        public bool TryRemoveSelf()
        {
            if (DestoryTime > 0 && Time.unscaledTime > DestoryTime && refCount <= 0 && m_WaitDestory)
            {
                m_WaitDestory = false;
                refCount = 0;
                SharedSingletonBehaviour<UIModelCacheManager>.Instance?.ClearImage(this);
                return true;
            }
            return false;
        }
        public void SetWaitDestory(float time)
        {
            DestoryTime = time;
        }
        /// <summary>
        /// True when no destruction is pending, which the wait-list scan treats as a reason to drop
        /// the entry.
        /// </summary>
        public bool IsPopWait()
        {
            return !m_WaitDestory;
        }
        public void PopWait()
        {
            DestoryTime = 0;
            m_WaitDestory = false;
        }
    }

    public class UIModelCacheManager : SharedSingletonBehaviour<UIModelCacheManager>
    {
        /// <summary>
        /// Format of the read-back textures; Start switches it to ARGB32 when the platform does not
        /// support it.
        /// </summary>
        public TextureFormat textureFormat = TextureFormat.RGBA32;
        public UIModelCacheItem m_CacheItem;
        /// <summary>
        /// Limit on the number of items in use before requests are queued; see CaptureModel for the
        /// exact count.
        /// </summary>
        public int m_MaxNum = 24;
        /// <summary>
        /// Delay in unscaled seconds between the last Release and the destruction.
        /// </summary>
        public float ReleaseCheckTime = 15f;//检查延时释放时间
        /// <summary>
        /// Records waiting for their deadline; PushGenTextureRef keeps out duplicates.
        /// </summary>
        List<GenTextureRef> m_WaitReleasePool = new List<GenTextureRef>();
        Queue<ModelCacheData> m_ItemQueue = new Queue<ModelCacheData>();
        /// <summary>
        /// Items currently capturing, keyed by the id from GetItemID.
        /// </summary>
        readonly Dictionary<int, UIModelCacheItem> m_UsingCacheItemDict = new Dictionary<int, UIModelCacheItem>();
        readonly List<UIModelCacheItem> m_CacheItemPool = new List<UIModelCacheItem>();
        readonly List<UIModelCacheItem> m_CacheItemPoolSpine = new List<UIModelCacheItem>();
        /// <summary>
        /// Every registered texture, keyed by the string from GetKey or by the modelID string.
        /// </summary>
        readonly Dictionary<string, GenTextureRef> m_Texs = new Dictionary<string, GenTextureRef>();
        private int m_ItemID = 0;

        public void PushGenTextureRef(GenTextureRef texRef)
        {
            if (!m_WaitReleasePool.Contains(texRef))
            {
                m_WaitReleasePool.Add(texRef);
            }

        }
        /// <summary>
        /// Walks backwards so that RemoveAt does not skip the next entry.
        /// </summary>
        void ReleaseGenTextureRef()
        {
            for (int i = m_WaitReleasePool.Count - 1; i >= 0; i--)
            {
                GenTextureRef texRef = m_WaitReleasePool[i];
                if (texRef.IsPopWait())
                {
                    m_WaitReleasePool.RemoveAt(i);
                }
                else if (texRef.TryRemoveSelf())
                {
                    m_WaitReleasePool.RemoveAt(i);
                }

            }
        }
        string GetPath(string key)
        {
            return FileSystem.GamePath.writablePath + "/CacheShot/" + key + ".png";
        }
        private void Start()
        {
            if (!SystemInfo.SupportsTextureFormat(this.textureFormat))
            {
                Debug.Log(string.Format("Not SupportsTextureFormat {0}", this.textureFormat));
                this.textureFormat = TextureFormat.ARGB32;
            }
        }
        private void LateUpdate()
        {
            ReleaseGenTextureRef();
        }
        /// <summary>
        /// For a duplicate key the new render is thrown away and the cache flag is OR'd in, so it
        /// can be turned on but never off here. New records have no assetRef, so ClearImage
        /// destroys their Texture2D.
        /// </summary>
        public void AddImage(string key, RenderTexture renderTexture, bool cache = false)
        {
            if (this.m_Texs.ContainsKey(key))
            {
                RenderTexture.ReleaseTemporary(renderTexture);
                m_Texs[key].cache |= cache;
            }
            else
            {
                Texture2D tex = this.WriteImage(key, renderTexture);
                //缓存这个组件
                GenTextureRef texBlockInfo = new GenTextureRef();
                texBlockInfo.key = key;
                texBlockInfo.texture2D = tex;
                texBlockInfo.refCount = 0;
                texBlockInfo.cache = cache;
                this.m_Texs.Add(key, texBlockInfo);
            }
        }
        /// <summary>
        /// For a duplicate key the stored texture is kept, but the asset reference is swapped: the
        /// old one is released and the new one retained. assetRef must be non-null because Retain
        /// is called on it directly.
        /// </summary>
        public void AddImage(string key, Texture2D texture, IAssetRef assetRef ,bool cache = false)
        {
            if (this.m_Texs.ContainsKey(key))
            {
                 var texBlockInfo=m_Texs[key];
                if (texBlockInfo.assetRef!=null)
                {
                    texBlockInfo.assetRef.Release();
                }
                texBlockInfo.assetRef = assetRef;
                texBlockInfo.assetRef.Retain();
                texBlockInfo.cache |= cache;
            }
            else
            {
                //缓存这个组件
                GenTextureRef texBlockInfo = new GenTextureRef();
                texBlockInfo.key = key;
                texBlockInfo.texture2D = texture;
                texBlockInfo.assetRef = assetRef;
                texBlockInfo.assetRef.Retain();
                texBlockInfo.refCount = 0;
                texBlockInfo.cache = cache;
                this.m_Texs.Add(key, texBlockInfo);
            }
         

        }

        /// <summary>
        /// Saves and restores the active RenderTexture around the read-back, and consumes rt by
        /// releasing it to the temporary pool.
        /// </summary>
        public Texture2D WriteImage(string key, RenderTexture rt)
        {
            RenderTexture currentRT = RenderTexture.active;
            RenderTexture.active = rt;
            Texture2D renderResult = new Texture2D(rt.width, rt.height, this.textureFormat, false);
            renderResult.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0, false);
            renderResult.Apply();
            RenderTexture.ReleaseTemporary(rt);
            RenderTexture.active = currentRT;
            return renderResult;
        }
        public GenTextureRef GetTextureRef(string key)
        {
            GenTextureRef result = null;
            if (this.m_Texs.TryGetValue(key, out result))
            {
                return result;
            }
            return null;
        }
        /// <summary>
        /// Acts only when the dictionary still holds this exact object under its key. Textures
        /// without an assetRef are destroyed; the others are released to the asset system.
        /// </summary>
        public void ClearImage(GenTextureRef item)
        {
            if (this.m_Texs.ContainsKey(item.key) && this.m_Texs[item.key] == item)
            {
                if (item.assetRef == null)// 不是由资源管理器管理的 那么就需要手动先删除 否则由资源退回对象池
                {
                    UnityEngine.Object.Destroy(item.texture2D);
                }
                else// 是 由资源管理器回收
                {
                    item.assetRef.Release();
                    item.assetRef = null;
                }
                this.m_Texs.Remove(item.key);
            }
        }
        /// <summary>
        /// 强制所有的缓存释放
        /// </summary>
        public void ForceReleaseAllCacheNow()
        {
            foreach (var item in m_Texs.Values)
            {
                item.ForceReleaseCacheNow();
            }
        }
        /// <summary>
        /// Frees every texture whatever its refCount, and through ClearQueue also forgets in-use
        /// items and pending requests.
        /// </summary>
        public void ClearAllImage()
        {
            this.m_WaitReleasePool.Clear();
            foreach (KeyValuePair<string, GenTextureRef> keyValuePair in this.m_Texs)
            {
                if (keyValuePair.Value.assetRef == null)
                {
                    UnityEngine.Object.Destroy(keyValuePair.Value.texture2D);
                }
                else
                {
                    keyValuePair.Value.assetRef.Release();
                    keyValuePair.Value.assetRef = null;
                }
            }
            this.m_Texs.Clear();
            this.ClearQueue();
        }
        /// <summary>
        /// Both sizes must be exactly 256 and the model must have a single head image configured.
        /// </summary>
        public static bool CanUseIconHead(int modelID, float widht, float height)
        {
            var singleHead = Singleton<DragonBonesConfig>.Instance().IsSingleHeadImage(modelID);
            return !string.IsNullOrEmpty(singleHead) && widht == 256 && height == 256;
        }
        /// <summary>
        /// Example: modelId 1001, animation 1, scale 1, offsets 0 and -90, rect 200x300, components
        /// {3,4} gives "m1001a1s1x0y-90rx200ry300" followed by "34". Component ids are appended
        /// with no separator.
        /// </summary>
        public string GetKey(int modelId, int[] componnets, float scale, int animationID, float offsetX, float offsetY, float rectX, float rectY)
        {
            if(CanUseIconHead(modelId,rectX,rectY))
			{
                return modelId.ToString();
			}

            //格式	m:Model（Prefab）id，a:animationID，s:scale，x:offsetX，y:offsetY rx:rectX ry:rectY c:components
            var str = "m" + modelId.ToString();
            str += "a" + animationID.ToString();
            str += "s" + scale.ToString();
            str += "x" + offsetX.ToString();
            str += "y" + offsetY.ToString();
            str += "rx" + rectX.ToString();
            str += "ry" + rectY.ToString();
            if (componnets != null && componnets.Length > 0)
            {
                for (int i = 0; i < componnets.Length; i++)
                {
                    str += componnets[i].ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Pre-increment, so the first id is 1.
        /// </summary>
        public int GetItemID()
        {
            return ++this.m_ItemID;
        }
        /// <summary>
        /// Takes an item from the pool that matches the actor type and reactivates it; when that
        /// pool is empty, it instantiates m_CacheItem under the manager.
        /// </summary>
        private UIModelCacheItem GetlCacheItem(bool isSpine = false)
        {
            UIModelCacheItem uimodelCacheItem = null;
            if (isSpine)
            {
                if (this.m_CacheItemPoolSpine.Count > 0)
                {
                    uimodelCacheItem = this.m_CacheItemPoolSpine.Pop();
                    uimodelCacheItem?.gameObject.SetActive(true);
                }

            }
            else
            {
                if (this.m_CacheItemPool.Count > 0)
                {
                    uimodelCacheItem = this.m_CacheItemPool.Pop();
                    uimodelCacheItem?.gameObject.SetActive(true);
                }

            }
            if (uimodelCacheItem == null)
            {
                uimodelCacheItem = UnityEngine.Object.Instantiate<UIModelCacheItem>(this.m_CacheItem, this.transform);
            }
            return uimodelCacheItem;

        }
        public void CaptureModel(Rect rect, int modelID, float scale, int[] componnets, int animationID, float offsetX, float offsetY, bool cache, Action<string> finishCaptureCB)
        {
            // The check is strictly greater than, so with m_MaxNum 24 a request still starts while
            // 24 items are in use, and requests queue once 25 are in use.
            if (m_UsingCacheItemDict.Count > m_MaxNum)
            {
                ModelCacheData itemCache = new ModelCacheData();
                itemCache.rect = rect;
                itemCache.modelID = modelID;
                itemCache.scale = scale;
                itemCache.componnets = componnets;
                itemCache.animationID = animationID;
                itemCache.offsetX = offsetX;
                itemCache.offsetY = offsetY;
                itemCache.cache = cache;
                itemCache.finishCaptureCB = finishCaptureCB;
                m_ItemQueue.Enqueue(itemCache);
            }
            else
            {

                // The pool is chosen with IsSpineBody, so a reused item's existing actor matches
                // the model type.
                UIModelCacheItem uimodelCacheItem = GetlCacheItem(Singleton<DragonBonesConfig>.Instance().IsSpineBody(modelID));
                var itemId = GetItemID();
                m_UsingCacheItemDict.Add(itemId, uimodelCacheItem);
                uimodelCacheItem.CaptureImage(itemId, rect, modelID, scale, componnets, animationID, offsetX, offsetY, cache, finishCaptureCB);
            }
        }
        /// <summary>
        /// The ContainsKey guard makes a repeated recycle of the same id, or of an item forgotten
        /// by ClearQueue, do nothing. The next queued request waits until the end of the frame and
        /// may queue again if the limit is still exceeded.
        /// </summary>
        IEnumerator RecycleItem(UIModelCacheItem cacheItem)
        {
            if (cacheItem != null && m_UsingCacheItemDict.ContainsKey(cacheItem.m_ID))
            {
                m_UsingCacheItemDict.Remove(cacheItem.m_ID);
                if (cacheItem.TargetIsSpine())
                {
                    m_CacheItemPoolSpine.Add(cacheItem);
                }
                else
                {
                    m_CacheItemPool.Add(cacheItem);
                }

                cacheItem.gameObject.SetActive(false);
                yield return new WaitForEndOfFrame();
                if (m_ItemQueue.Count > 0)
                {
                    var itemCache = m_ItemQueue.Dequeue();
                    CaptureModel(itemCache.rect, itemCache.modelID, itemCache.scale, itemCache.componnets, itemCache.animationID,
                        itemCache.offsetX, itemCache.offsetY, itemCache.cache, itemCache.finishCaptureCB);
                }
            }
        }
        public void RecycleCacheItem(UIModelCacheItem cacheItem)
        {
            StartCoroutine(RecycleItem(cacheItem));
        }
        public void ClearQueue()
        {
            // In-use items are forgotten without being returned to the pools.
            m_UsingCacheItemDict.Clear();
            if (m_ItemQueue != null)
                m_ItemQueue.Clear();
        }

        /// <summary>
        /// Snapshot of the CaptureModel arguments, held until an item becomes free.
        /// </summary>
        class ModelCacheData
        {
            public Rect rect;
            public int modelID;
            public float scale;
            public int[] componnets;
            public int animationID;
            public float offsetX;
            public float offsetY;
            public bool cache;
            public Action<string> finishCaptureCB;
        }
     
    }
}
