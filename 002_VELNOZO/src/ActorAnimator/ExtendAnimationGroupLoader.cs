/*
 * Loads extra animation clips in groups on demand. ExtendAnimationGroupLoader is the data asset: a
 * flat key/value array mapping a packed pose-and-state key to a group, plus one bundle and asset
 * entry per group. ExtendAnimationGroupLoaderImpl creates one ExtendAnimationLoaderImpl per entry.
 * Its IsAnimationReady finds the group for a pose and state and starts loading it if needed. Each
 * loader calls the shared callback, with its group ID in args[0], once its AnimationClipList
 * arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using ConfigData;
using AssetBundleSystem.Loader;

namespace ActorAnimator
{
    [System.Serializable]
    public class ExtendAnimationLoader
    {
        public string assetbundleName;
        public string assetName;
        /// <summary>
        /// Stays -1 unless set in data; IsAnimationReady compares it against GetGroupID results.
        /// </summary>
        public int groupID = -1;
    }

    public class ExtendAnimationLoaderImpl
    {
        protected ExtendAnimationLoader m_Config;

        /// <summary>
        /// 0 is not started, 1 is loading, 2 is loaded; only 2 counts as loaded.
        /// </summary>
        protected byte m_loadState;
        protected LoadAssetCallback<AnimationClipList> m_loadCallback;

        protected AssetRefLoaderGeneric<AnimationClipList> m_loader = new AssetRefLoaderGeneric<AnimationClipList>();

        public bool isLoaded
        {
            get
            {
                return m_loadState == 2;
            }
        }

        public int groupID
        {
            get
            {
                return m_Config.groupID;
            }
        }

        public ExtendAnimationLoaderImpl(ExtendAnimationLoader config)
        {
            m_Config = config;
        }

        public void Load(LoadAssetCallback<AnimationClipList> callback)
        {
            // A second Load, made while loading or after loading, is ignored along with its
            // callback.
            if (m_loadState != 0) return; // 已经加载过
            m_loadState = 1;
            // The callback is kept for OnAssetLoaded, and the group ID travels with the request's
            // args and comes back with them.
            m_loadCallback = callback;
            // 开始加载资源
            m_loader.LoadAsset(
               m_Config.assetbundleName
                , m_Config.assetName
                , OnAssetLoaded
                , new object[] { m_Config.groupID }
            );
        }

        public void OnAssetLoaded(object[] args, AnimationClipList prefab)
        {
            // The callback runs before the state becomes 2, so isLoaded is still false inside it.
            m_loadCallback(args, prefab);
            m_loadState = 2;
        }

        public void OnDestroy()
        {
            m_loader.Dispose();
        }
    }

    public class ExtendAnimationGroupLoader : ScriptableObject
    {
        [SerializeField]
        public uint[] m_GroupKeyValue;

        [SerializeField]
        public ExtendAnimationLoader[] m_GroupLoaders;

        /**
        根据poseID，actionID获取动字，设计理由：规定1000#000_000规格，去掉十亿位，获得长度为6的动字，4位动作，2位姿势
        0是Action类型无姿态数据
        100000 ~ 999000 加载#pose000的打包数据与#action000的打包数据
        1000000 ~ 9000000 加载#action000的打包数据
        */
        public static uint GetID(int poseID, int stateID )
        {
            // Example: pose 3 and state 12 give 1000000000 + 300000 + 12 = 1000300012.
            return (uint)(1000000000 + poseID * 100000 + stateID);
        }

        private Dictionary<uint, uint> m_GroupDict;

        /**
        返回0或者对应groupID
        0 的时候，说明poseID, stateID没有对应的groupID，该类动作应该在默认资源包里就有
        */
        public uint GetGroupID(int poseID, int stateID)
        {
            if (m_GroupDict == null)
            {
                m_GroupDict = new Dictionary<uint, uint>();
                // Built once, on first use, from consecutive pairs: the even index holds the
                // packed key and the next holds its group. The array length must be even and the
                // keys unique, or the indexing or Add throws.
                for (int i = 0; i < m_GroupKeyValue.Length; i += 2)
                {
                    m_GroupDict.Add(m_GroupKeyValue[i], m_GroupKeyValue[i + 1]);
                }
            }

            uint result = 0;
            m_GroupDict.TryGetValue(GetID(poseID, stateID), out result);
            return result;
        }

    }

    public class ExtendAnimationGroupLoaderImpl
    {

        protected ExtendAnimationGroupLoader m_Config;

        protected ExtendAnimationLoaderImpl[] m_GroupLoaders;

        public LoadAssetCallback<AnimationClipList> m_ExtendAnimationsLoadCallback;

        /// <summary>
        /// Set once every loader has finished, after which IsAnimationReady answers true at once.
        /// </summary>
        protected bool m_IsAnimationAllReady;
        public ExtendAnimationGroupLoaderImpl(ExtendAnimationGroupLoader config, LoadAssetCallback<AnimationClipList> callback)
        {
            m_Config = config;
            m_ExtendAnimationsLoadCallback = callback;
            m_GroupLoaders = new ExtendAnimationLoaderImpl[config.m_GroupLoaders.Length];
            for (int i = 0; i < config.m_GroupLoaders.Length; ++i)
            {
                m_GroupLoaders[i] = new ExtendAnimationLoaderImpl(config.m_GroupLoaders[i]);
            }
        }

        public void OnDestroy()
        {
            for (int i = 0; i < m_GroupLoaders.Length; ++i)
            {
                var loader = m_GroupLoaders[i];
                loader.OnDestroy();
            }
        }

        // 如果没加载好就开始加载
        // 如果加载好了就返回
        public bool IsAnimationReady(int postID, int iState)
        {
            if (m_IsAnimationAllReady) return true;
            bool isAllReady = true;
            // 针对action加载
            var groupID = m_Config.GetGroupID(postID, iState);
            // Only the first unloaded loader of the target group is started, and false is returned
            // right away; unloaded loaders of other groups are skipped. If none belongs to the
            // target group, the clip counts as ready.
            for (int i = 0; i < m_GroupLoaders.Length; ++i)
            {
                var loader = m_GroupLoaders[i];
                if (!loader.isLoaded)
                {
                    isAllReady = false;
                    // 如果不是目标组，就不加载
                    if (loader.groupID != groupID) continue;
                    // 加载此组
                    loader.Load(m_ExtendAnimationsLoadCallback);
                    return false;
                }
            }
            // The all-ready flag is cached only when no loader at all was unloaded.
            if (isAllReady) m_IsAnimationAllReady = true;
            return true;
        }

        public void PreloadExtendAnimations()
        {
            for (int i = 0; i < m_GroupLoaders.Length; ++i)
            {
                var loader = m_GroupLoaders[i];
                // Load ignores loaders that are already loading, so repeated preloads never start
                // a load twice.
                if (!loader.isLoaded)
                {
                    loader.Load(m_ExtendAnimationsLoadCallback);
                }
            }
        }
    }
}
