/*
 * Shows a sprite on a SpriteRenderer, chosen either by name or by asset bundle and asset. The base
 * loader does the loading and calls OnSpriteLoaded with the result. Each Set call first runs Init
 * to find or add the renderer, records whether to apply native size, and then either clears the
 * sprite for an empty name or starts a load. When a sprite arrives, OnSpriteLoaded enables the
 * renderer, optionally runs a DOTween fade toward fadeColor, assigns the sprite and calls the
 * optional callback. The sorting layer and order setters cache the last value and skip repeated
 * writes.
 */
using System;
using UnityEngine;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using UpdateSystem;
using Common;
using DG.Tweening;
using UnityEngine.UI;
namespace VELNOZO
{
    public class VELNOZOSpriteRenderer : AssetRefSpriteLoaderMono
    {
        [SerializeField] public SpriteRenderer ThisSpriteRenderer;
        public bool IsSetNativeSize;

        public string SpriteName;
        public Color fadeColor = Color.white;
        public float fadeTime;
        public bool fadeAlpha;
        public bool waitForDownload=true;

        /// <summary>
        /// Holds the running fade; each new fade kills it first, so two tweens never drive the
        /// colour at once.
        /// </summary>
        protected Tween m_ColorTween=null;
        /// <summary>
        /// Set only by the bundle SetSprite overload. The other overloads leave it in place, so a
        /// later load still invokes a callback stored earlier.
        /// </summary>
        protected Action<Sprite> m_Action=null;

        protected virtual void Awake()
        {
            
        }
        /// <summary>
        /// Looks up the renderer only when none is assigned, and only then applies GUIConfig's
        /// shared material; a renderer assigned in the inspector keeps its own material.
        /// </summary>
        protected void Init()
        {
            if (ThisSpriteRenderer == null)
            {
                ThisSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
                if (ThisSpriteRenderer == null)
                {
                    ThisSpriteRenderer = this.gameObject.AddComponent<SpriteRenderer>();
                }
                ThisSpriteRenderer.sharedMaterial = GUIConfig.Instance.spirteMat;
            }
        }

        protected override void OnSpriteLoaded(Sprite go)
        {
            // A null sprite leaves the renderer and SpriteName untouched and only passes null to
            // the callback.
            if (go == null)
            {
                m_Action?.Invoke(go);
                return;
            }
            SpriteName = go.name; 
            if (!ThisSpriteRenderer.enabled)
            {
                ThisSpriteRenderer.enabled = true;
            }
           
            // With fadeTime above 0, the fade starts from transparent white when fadeAlpha is set
            // and from black otherwise, then tweens to fadeColor over fadeTime seconds. With
            // fadeTime 0, the colour is left as it was.
            if (fadeTime > 0)
            {
                if (fadeAlpha)
                {
                    ThisSpriteRenderer.color = new Color(1, 1, 1, 0);
                    if (m_ColorTween != null)
                    {
                        m_ColorTween.Kill();
                    }
                    m_ColorTween = ThisSpriteRenderer.DOColor(fadeColor, fadeTime);
                }
                else
                {
                    ThisSpriteRenderer.color = Color.black;
                    if (m_ColorTween != null)
                    {
                        m_ColorTween.Kill();
                    }
                    m_ColorTween = ThisSpriteRenderer.DOColor(fadeColor, fadeTime);
                }
            }
            
            ThisSpriteRenderer.sprite = go;
            if (IsSetNativeSize)
            {
                // Copies the sprite's bounds into size, which Unity uses when the renderer's draw
                // mode is sliced or tiled.
                ThisSpriteRenderer.size = go.bounds.size;
            }
            m_Action?.Invoke(go);
        }

        /// <summary>
        /// The native-size flag is recorded even for a repeated name. A name equal to SpriteName
        /// returns before any load, so requesting the same sprite again does nothing.
        /// </summary>
        public void SetSprite(string spriteName, bool native)
        {
            Init();
            IsSetNativeSize = native;
            if (SpriteName == spriteName)
            {
                return;
            }
            SpriteName = spriteName;
            // An empty name hides the renderer, clears its sprite and calls CancelLoaded.
            if (string.IsNullOrEmpty(spriteName))
            {
                ThisSpriteRenderer.sprite = null;
                ThisSpriteRenderer.enabled = false;
                CancelLoaded();
                return;
            }
            // The renderer stays hidden until OnSpriteLoaded enables it, so the old sprite is not
            // shown while the new one loads.
            if (ThisSpriteRenderer.enabled)
            {
                ThisSpriteRenderer.enabled = false;
            }
            LoadIconAsset(spriteName, true,true);
        }

        /// <summary>
        /// Unlike SetSprite by name, an empty bundle name clears the sprite but leaves the renderer
        /// enabled, and there is no same-name check.
        /// </summary>
        public virtual void SetTexture(string ab, string asset, bool native)
        {
            Init();
            IsSetNativeSize = native;
            if (string.IsNullOrEmpty(ab))
            {
                ThisSpriteRenderer.sprite = null;
                return;
            }
            LoadSpriteAsset(ab, asset,true);
        }
        
        public void SetSprite(string ab, string asset, bool native,Action<Sprite> action=null)
        {
            Init();
            IsSetNativeSize = native;
            m_Action = action;
            if (string.IsNullOrEmpty(ab))
            {
                ThisSpriteRenderer.sprite = null;
                return;
            }
            // With waitForDownload false, the cache manager is queried for the bundle before
            // loading.
            if (!waitForDownload)
            {
                bool IsExist;
                AssetBundleInfo OutputAssetInfo;
                string DToPath = AssetBundleCacheManager.Instance.SearchAssetbundleURL(ab, out IsExist, out OutputAssetInfo);
                // When IsExist is true, a download is started through WWWLoader and the method
                // returns without requesting the sprite.
                if (IsExist)
                {
                    if (ThisSpriteRenderer.enabled)
                    {
                        if (fadeTime > 0)
                        {
                            ThisSpriteRenderer.color = Color.black;
                            if(m_ColorTween!=null)
                            {
                                m_ColorTween.Kill();
                            }
                            m_ColorTween=ThisSpriteRenderer.DOColor(fadeColor, -fadeTime);
                        }
                    }
                    WWWLoader.Instance.StartDownload(OutputAssetInfo, DToPath, 5, false, null);
                    return;
                }
                // Otherwise a visible renderer turns black when fading is enabled, and loading
                // continues below.
                if (ThisSpriteRenderer.enabled)
                {
                    if(fadeTime>0)
                        ThisSpriteRenderer.color = Color.black;
                }
            }
           
            LoadSpriteAsset(ab, asset, true);
        }
        public void SetSpriteSortingGroup(string sortingLayerName,int sortingOrder)
        {
            SetSpriteSortingLayer(sortingLayerName);
            SetSpriteSortingOrder(sortingOrder);
        }
        /// <summary>
        /// The cached values start as null and 0. A first request for order 0 is therefore skipped,
        /// leaving whatever order the renderer already had.
        /// </summary>
        protected string m_SpriteSortingLayer;
        public void SetSpriteSortingLayer(string sortingLayerName)
        {
            if(m_SpriteSortingLayer == sortingLayerName)
                return;
            m_SpriteSortingLayer = sortingLayerName;
            ThisSpriteRenderer.sortingLayerName = sortingLayerName;
        }
        protected int m_SpriteSortingOrder;
        public void SetSpriteSortingOrder(int sortingOrder)
        {
            if(m_SpriteSortingOrder== sortingOrder)
                return;
            m_SpriteSortingOrder = sortingOrder;
            ThisSpriteRenderer.sortingOrder = sortingOrder;
        }
    }
}
