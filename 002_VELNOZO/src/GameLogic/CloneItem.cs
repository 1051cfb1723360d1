/*
 * Wraps one cloned UI GameObject that a CloneGameObjectPool hands out, recycles and reuses.
 * CreateGameObject clones the prefab once and records the asset names, the pool and the asset
 * reference. Reable places the object, activates it and hides it through a CanvasGroup. Each
 * Update then shows it after a delay counted in frames or seconds and, on the first visible update
 * after Reable, notifies the pool. Recyle deactivates the object and stamps RecycleTime for
 * IsOutRecycle, while Delete destroys the object and clears the state.
 */
using UnityEngine;
using AssetBundleSystem;
using UnityEngine.Events;
using GameState;
using System;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

namespace GameLogic
{
    #region 克隆类和工具
    public class CloneItem
    {
        /// <summary>
        /// Counter shared by all items; each constructor takes the next value, starting at 1.
        /// </summary>
        static int guid = 0;
        protected int mGuid = -1;
        public string mType; // guildprefab layer id
        public string mAttach = "";
        public int mOrder = 0;
        public bool mShowItemOnLoaded = true;
        private float mShowDelay = 0.0f;

        public GameObject mGameobject = null;
        protected Transform mTransform = null;
        protected CloneGameObjectPool mCreater = null;
        protected CanvasGroup mGroup = null;

        protected string mName;
        protected string mABName;
        protected bool mNeedFreshAction = false;

        protected AssetRefHolder m_assetRefHolder = new AssetRefHolder();
        private IAssetRef mRef {
            get { return m_assetRefHolder.assetRef; }
            set { m_assetRefHolder.assetRef = value; }
        }

        public float RecycleTime = -1.0f;
        public string PrefabName = "";

        /// <summary>
        /// mUIFrame is three above the mSkipUIFrame threshold; any delay at or above that threshold
        /// counts down one per Update instead of by time.
        /// </summary>
        float mUIFrame = 10000.0f + 3.0f;
        float mSkipUIFrame = 10000;
        public CloneItem(string type)
        {
            mGuid = GetGUID();
            mType = type;
        }

        public string AssetName => mName;

        public string ABName => mABName;

        /// <summary>
        /// True only when both the bundle name and the asset name match those given to
        /// CreateGameObject.
        /// </summary>
        public bool CheckAsset(string abName,string assetName)
        {
            return mABName == abName && mName == assetName;
        }

        public void CreateGameObject(string name,string abName,GameObject prefab,IAssetRef assetRef,CloneGameObjectPool control)
        {
            mABName = abName;
            mName = name;

            bool createClone = false;
            // An existing object is kept, so a later call only updates the names and the pool, and
            // fills in a missing transform or reference.
            if (mGameobject == null)
            {
                mGameobject = CloneUtility.CloneGameObject(prefab);
                createClone = true;
            }

            mCreater = control;
            // 添加到克隆管理器
            if (createClone && mCreater != null)
            {
                // The pool is told only about a new clone, not about a reuse.
                mCreater.OnClone();
            }
            if (mTransform == null)
            { 
                mTransform = mGameobject.GetComponent<Transform>();
            }

            // The first reference is kept; a later one is ignored until RecycleRef or Delete
            // clears it.
            if (mRef == null)
            {
                mRef = assetRef;
            }
        }

        protected int GetGUID()
        {
            guid++;
            // Wraps back to 1 just below int.MaxValue so the counter never overflows.
            if (guid >= int.MaxValue - 10)
            {
                guid = 1;
            }
            return guid;
        }

        public int GetGuid()
        {
            return mGuid;
        }
        public string GetAttach()
        {
            return mAttach;
        }

        public void SetAttach(string attach)
        {
            mAttach = attach;
        }

        public bool IsOutRecycle(float outTime)
        {
            // RecycleTime is -1 until Recyle sets it; for example, recycled at 12.0 s and checked
            // at 42.5 s with outTime 30, this is true.
            return Time.realtimeSinceStartup - RecycleTime >= outTime;
        }

        public void RecycleRef()
        {
            if (mRef != null)
            {
                mRef = null;
            }
        }

        public void Delete()
        {
            if (mGameobject != null)
            {
                UnityEngine.Object.Destroy(mGameobject);
                mGameobject = null;
            }
            if (mRef != null)
            {
                mRef = null;
            }
            mTransform = null;
            mAttach = "";
            mCreater = null;
            mGroup = null;
            mOrder = 0;
            mShowItemOnLoaded = true;
            mShowDelay = 0.0f;
            mNeedFreshAction = false;
        }

        /// <summary>
        /// Keeps the GameObject for reuse but drops the asset reference, hides the object, resets
        /// position, attach and order, and records the time for IsOutRecycle.
        /// </summary>
        public void Recyle()
        {
            RecycleRef();
            if (mGameobject != null)
            {
                ActiveItem(false);
            }
            mTransform.localPosition = Vector3.zero;
            mAttach = "";
            mOrder = 0;
            mShowItemOnLoaded = true;
            RecycleTime = Time.realtimeSinceStartup;
        }

        public void SortSibling()
        {
            mTransform.SetSiblingIndex(mOrder);
        }

        public void Reable(Vector3 pos,Vector3 scale,int order,string attach, float showDelay = 0.0f, bool delayAlpha = false,bool loadActive = true)
        {
            mTransform.localScale = scale;
            mTransform.localPosition = pos;
            mTransform.SetSiblingIndex(order);
            mOrder = order;
            mAttach = attach;
            mShowItemOnLoaded = loadActive;
            mNeedFreshAction = true;
            // delayAlpha with no showDelay uses the frame-count delay, an explicit showDelay is in
            // seconds, and otherwise the item shows on the next Update.
            if (showDelay == 0.0f && delayAlpha)
            {
                mShowDelay = mUIFrame;
            }
            else if (showDelay != 0.0f)
            {
                mShowDelay = showDelay;
            }
            else
            {
                mShowDelay = 0.0f;
            }

            ActiveItem(true);

            // Starts hidden even with no delay, so the first Update raises alpha and fires the
            // refresh notification.
            SetAlpha(false);

        }

        public void SetCreater(CloneGameObjectPool control)
        {
            mCreater = control;
        }

        public void Reable(Transform parent,Vector3 pos, Vector3 scale, int order, string attach, float showDelay = 0.0f, bool delayAlpha = false,bool loadActive = true)
        {
            if (mTransform == null)
            {
                mTransform = mGameobject.GetComponent<Transform>();
            }

            // SetParent keeps local values, so the pos and scale set next are relative to the new
            // parent.
            SetParent(parent);

            Reable(pos, scale, order, attach, showDelay , delayAlpha ,loadActive);
        }

        public void Update()
        {
            UpdateAlpha();
        }

        void UpdateAlpha()
        {
            if (mShowDelay > 0.0f)
            {
                // Frame mode: from 10003 the delay goes to 10002, then 10001, and at 10000 it
                // drops to 0, so the item shows on the third Update.
                if (mShowDelay >= mSkipUIFrame)
                {
                    mShowDelay--;
                    if (mShowDelay <= mSkipUIFrame)
                    {
                        mShowDelay = 0.0f;
                    }
                }
                else
                {
                    // Seconds mode: counts down by frame time until the delay reaches zero or
                    // below.
                    mShowDelay -= Time.deltaTime;
                }
            }
            bool alphaShow = mShowDelay <= 0.0f;

            SetAlpha(alphaShow);

            CallFreshAction(alphaShow);
        }

        public void SetParent(Transform parent)
        {
            mTransform.SetParent(parent, false);
        }

        public void SetName(GameObject prefab)
        {
            // Example: prefab "Cell", guid 7, attach "a" and order 2 give
            // "Cell_guid7_attacha_order2".
            PrefabName = string.Format("{0}_guid{1}_attach{2}_order{3}", prefab.name, mGuid, mAttach, mOrder);
            mGameobject.name = PrefabName;
        }

        void SetAlpha(bool show)
        {
            if (mGameobject == null)
            {
                return;
            }
            // A CanvasGroup is fetched once, and added if the object has none, so alpha can hide
            // the whole subtree.
            if (mGroup == null)
            {
                mGroup = mGameobject.GetComponent<CanvasGroup>();
            }
            if (mGroup == null)
            {
                mGroup = mGameobject.AddComponent<CanvasGroup>();
            }

            var alpha = show ? 1 : 0;

            if (!mShowItemOnLoaded && show)
            {
                // 防止加载完Image命令立马执行覆盖，在节点没有active的时候，不显示
                return;
            }
            if (alpha == mGroup.alpha)
            {
                return;
            }
            mGroup.alpha = alpha;
        }

        void CallFreshAction(bool show)
        {
            // Fires once per Reable, because the flag is cleared after the pool's layout and
            // refresh-finish callbacks run.
            if (mNeedFreshAction&&show && mCreater != null)
            {
                mCreater.InvokeNotifyAction(this, CloneGameNotifyType.eLayoutFresh);
                mCreater.InovkeRefreshFinishAction(this);

                mNeedFreshAction = false;
            }
        }

        /// <summary>
        /// Forces full alpha even when loadActive was false; it relies on mGroup being set by an
        /// earlier SetAlpha, which Reable makes.
        /// </summary>
        public void ShowItem()
        {
            mShowItemOnLoaded = true;
            ActiveItem(true);
            if (mGroup.alpha == 1.0f)
            {
                return;
            }
            mGroup.alpha = 1.0f;
        }

        public void ActiveItem(bool flag)
        {
            if (mGameobject.activeSelf != flag)
            {
                mGameobject.SetActive(flag);
            }
        }

        public void InovkeAction(UnityAction<string, int, string> action)
        {
            if(action != null)
            {
                action.Invoke(AssetName, GetGuid(), GetAttach());
            }
        }

        // 获得节点的y和h
        public bool GetYAndH(out float y,out float h)
        {
            if (mGameobject != null)
            {
                // Expects a RectTransform: y is its local position and h is the height from
                // sizeDelta.
                RectTransform rectTransform = mGameobject.GetComponent<RectTransform>();
                y = rectTransform.localPosition.y;
                h = rectTransform.sizeDelta.y;
                return true;
            }
            Debug.LogErrorFormat("not find clone obj attach:{0}", mAttach);
            y = 0.0f;
            h = 0.0f;
            
            return false;
        }
    }
    #endregion
}
