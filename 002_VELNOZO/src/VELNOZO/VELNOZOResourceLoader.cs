/*
 * Base component that owns one lazily created sprite loader and records whether the component is
 * enabled. spriteLoader creates the loader on first read, and OnDestroy disposes it only if it was
 * created. The lifecycle hooks set isLoaderActiveAndEnabled, so an override that skips its base
 * call loses that bookkeeping or the disposal.
 */
using AssetBundleSystem.Loader;
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// UI 资源加载器
    /// </summary>
    public class VELNOZOResourceLoader : MonoBehaviour
    {

        /// <summary>
        /// 经过分割精灵表加载
        /// </summary>
        protected AssetMultiSpriteRefLoader m_spriteLoader;

        /// <summary>
        /// UI精灵资源加载器
        /// </summary>
        public AssetMultiSpriteRefLoader spriteLoader
        {
            get
            {
                // If nothing ever reads this property, no loader exists and OnDestroy has nothing
                // to dispose.
                if (m_spriteLoader == null)
                {
                    m_spriteLoader = new AssetMultiSpriteRefLoader();
                    
                }
                
                return m_spriteLoader;
            }
        }

        /// <summary>
        /// 加载器对象是否进入活动状态
        /// </summary>
        protected bool isLoaderActiveAndEnabled;


        protected virtual void Awake()
        {
            isLoaderActiveAndEnabled = true;
        }

        protected virtual void OnDisable()
        {
            isLoaderActiveAndEnabled = false;
        }

        protected virtual void OnEnable()
        {
            isLoaderActiveAndEnabled = true;
        }
        protected virtual void OnDestroy()
        {
            m_spriteLoader?.Dispose();
        }
    }
}
