/*
 * Shows sprites loaded through the AssetRefSpriteLoaderMono base on IconImage, with an optional
 * fade-in, native sizing and a pivot taken from the sprite. SetIcon, SetTexture and SetSprite
 * start loads, and OnSpriteLoaded applies the result when it arrives. While SetIcon loads, the
 * Image and the UIEffectBase are turned off; after the sprite is applied the effect comes back on
 * only if it was enabled at Awake or has been requested through EnableShaderEffect(bool). When
 * waitForDownload is false, SetSprite can start a bundle download instead and load nothing in that
 * call.
 */
using AssetBundleSystem.Loader;
using Coffee.UIExtensions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOImage : AssetRefSpriteLoaderMono
    {
        [SerializeField] 
        public Image     IconImage;
        public Color     fadeColor = Color.white;

        public Texture2D tt;
        public bool      IsSetNativeSize;
        public string    IconName;

        public bool      IsOverridePivot;
        public float     fadeTime;
        public bool      fadeAlpha = false;      //true=透明度渐入，  false=黑色渐入
        public bool      waitForDownload = true; //是否等待重下载完成(优先级5）
        
        protected bool           m_HasRectTransform;
        protected RectTransform  m_ThisRectTransform;
        protected Tween          m_ColorTween;
        public UIEffectBase      m_UIEffectBase;
        /// <summary>
        /// Whether the effect should be on once a sprite is shown; it starts as the effect's
        /// enabled state at Awake and is changed only by EnableShaderEffect(bool).
        /// </summary>
        protected bool           m_UIEffectBaseEnabled;

        protected bool           m_HasUIEffectBase;
        
        private bool m_IsShaderEffectDirty;

        protected virtual void Awake()
        {
            m_HasUIEffectBase = m_UIEffectBase != null;
            if (m_HasUIEffectBase)
                m_UIEffectBaseEnabled = m_UIEffectBase.enabled;
        }

        protected override void OnSpriteLoaded(Sprite go)
        {
            if (IconImage == null)
            {
                return;
            }

            if (go == null)
            {
                return;
            }
            
            // SetIcon compares its argument with this name to skip a repeat request.
            IconName = go.name;

            if (!IconImage.enabled)
            {
                IconImage.enabled = true;
            }

            // The fade starts from transparent white when fadeAlpha is set, or from black
            // otherwise, and tweens to fadeColor over fadeTime seconds; a running tween is killed
            // first so only one drives the color. With fadeTime 0 the color is left as it is.
            if (fadeTime > 0f)
            {
                if (fadeAlpha)
                {
                    IconImage.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                    if (m_ColorTween != null)
                    {
                        m_ColorTween.Kill();
                    }

                    m_ColorTween = IconImage.DOColor(fadeColor, fadeTime);
                }
                else
                {
                    IconImage.color = Color.black;
                    if (m_ColorTween != null)
                    {
                        m_ColorTween.Kill();
                    }

                    m_ColorTween = IconImage.DOColor(fadeColor, fadeTime);
                }
            }

            IconImage.overrideSprite = go;
            if (IsSetNativeSize)
            {
                IconImage.SetNativeSize();
            }

            if (IsOverridePivot)
            {
                if (!m_HasRectTransform)
                {
                    m_ThisRectTransform = IconImage.GetComponent<RectTransform>();
                }

                // Sprite.pivot is in pixels, so it is divided by the sprite's rect size to get the
                // 0 to 1 pivot a RectTransform uses: pivot (32, 16) in a 64×64 sprite gives (0.5,
                // 0.25).
                m_ThisRectTransform.pivot = new Vector2(go.pivot.x / go.rect.width,
                    go.pivot.y / go.rect.height);
            }

            EnableShaderEffect();
        }
        
        private void EnableShaderEffect()
        {
            if (m_HasUIEffectBase)
            {
                if (m_UIEffectBaseEnabled && !m_UIEffectBase.enabled)
                {
                    m_UIEffectBase.enabled = true;
                }
            }
        }

        public void SetIcon(string icon)
        {
            if (IconName == icon)
            {
                return;
            }

            // The effect is switched off and the Image hidden while the new icon loads;
            // OnSpriteLoaded turns them back on. An empty name clears the image and cancels the
            // pending load.
            if (m_HasUIEffectBase)
            {
                if (m_UIEffectBase.enabled)
                {
                    m_UIEffectBase.enabled = false;
                }
            }

            IconName = icon;
            if (string.IsNullOrEmpty(icon))
            {
                IconImage.overrideSprite = null;
                IconImage.enabled = false;
                CancelLoaded();
                return;
            }

            if (IconImage.enabled)
            {
                IconImage.enabled = false;
            }

            LoadIconAsset(icon, true, true);
        }

        /// <summary>
        /// Only records the wanted state; the effect itself changes when the next sprite is
        /// applied.
        /// </summary>
        public void EnableShaderEffect(bool flag)
        {
            if (!m_HasUIEffectBase)
            {
                return;
            }

            m_UIEffectBaseEnabled = flag;
        }
        
        public virtual void SetTexture(string ab, string asset)
        {
            if (string.IsNullOrEmpty(ab))
            {
                IconImage.overrideSprite = null;
                return;
            }

            LoadSpriteAsset(ab, asset, true);
        }
        
        public void SetSprite(string ab, string asset)
        {
            if (string.IsNullOrEmpty(ab))
            {
                IconImage.overrideSprite = null;
                return;
            }

            //尝试启动下载。启动了则阻止下面的ab加载
            if (!waitForDownload)
            {
                // needDownload reports whether the bundle still has to be fetched; if so the
                // download is queued through WWWLoader and this call loads nothing, otherwise
                // loading goes ahead below.
                var urlList = AssetBundleSystem.AssetBundleCacheManager.Instance.SearchAssetbundleURL(ab, out var needDownload, out var abInfo);
                if (needDownload)
                {
                    if (IconImage.enabled && fadeTime > 0f)
                    {
                        IconImage.color = Color.black;
                        if (m_ColorTween != null)
                        {
                            m_ColorTween.Kill();
                        }

                        m_ColorTween = IconImage.DOColor(fadeColor, -fadeTime);
                    }
                    Common.SharedSingletonBehaviour<UpdateSystem.WWWLoader>.Instance.StartDownload(abInfo, urlList, 5, false);
                    return;
                }
                else
                {
                    if (IconImage.enabled && fadeTime > 0f)
                    {
                        IconImage.color = Color.black;
                    }
                }
            }
            

            LoadSpriteAsset(ab, asset, true);
        }

        //设置Mat里的贴图
        public void SetMatTexture(string key, Texture tex)
        {
            // The material is changed in place, and disabling then re-enabling the Image runs its
            // disable and enable handling so the change is redrawn.
            if (IconImage != null)
            {
                IconImage.material.SetTexture(key, tex);
                IconImage.enabled = false;
                IconImage.enabled = true;
            }
        }

        public void SetMatVector(string key, Vector4 vec)
        {
            if (IconImage != null)
            {
                IconImage.material.SetVector(key, vec);
                IconImage.enabled = false;
                IconImage.enabled = true;
            }
        }
    }
}
