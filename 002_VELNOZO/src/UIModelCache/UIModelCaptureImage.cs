/*
 * Shows a captured picture of a model inside a UI Image, with optional gray and soft-mask
 * materials. SetCaptureImage turns the model parameters into a cache key through
 * UIModelCacheManager and stores them. CreateGenTexture then either reuses the cached
 * GenTextureRef for that key or hides the image and asks the manager to capture, with
 * OnCreateTextureFinished receiving the result. CreateSprite crops a sprite from the texture
 * around the requested center, and OnPopulateMesh writes the mask sprite's UVs into uv1 so the
 * mask material can sample them. Capture work waits until Awake has run, and the held texture
 * reference is released on destroy and before each new request.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Sprites;
using CustomShaders;
using Common;
using VELNOZO;

namespace UIModelCache
{
    [AddComponentMenu("UI/UIEffect/UI Model Capture Image", 200)]
    public class UIModelCaptureImage : UnityEngine.UI.Image
    {
        public Texture2D m_texture;
        public bool MaskUseMainSpriteAlphaClip = true;

        /// <summary>
        /// Base capture size; the real texture size is this multiplied by the zoom taken from the
        /// texture size setting.
        /// </summary>
        private Vector2 m_RenderTextureSize = new Vector2(256, 256);

        /// <summary>
        /// -1 means no model has been set, and Refresh does nothing until this is positive.
        /// </summary>
        private int m_BodyID = -1;
        /// <summary>
        /// Stays empty until SetCaptureImage runs, and CreateGenTexture does nothing while it is
        /// empty.
        /// </summary>
        protected string m_BuildKey = "";
        private int m_AnimationID = 1;
        private float m_Scale = 1;
        private float m_OffsetY = -90;
        private float m_size = 1;
        private Vector2 m_TSize = new Vector2(256, 256);

        [SerializeField]
        public Sprite m_MaskSprite;

        [SerializeField] private TextureSize m_TextureSize;

        /// <summary>
        /// Returns Low for a serialized value that is not a defined enum member, and ignores
        /// undefined values on set.
        /// </summary>
        public TextureSize _TextureSize
        {
            get
            {
                if (!Enum.IsDefined(typeof(TextureSize), m_TextureSize))
                {
                    return TextureSize.Low;
                }

                return m_TextureSize;
            }
            set
            {
                if (m_TextureSize != value && Enum.IsDefined(typeof(TextureSize), value))
                {
                    m_TextureSize = value;
                }
            }
        }

        public bool _gray = false;

        public Material _grayMat = null;
        private Material m_OrginalMaterial;
        
        [SerializeField]
        [HideInInspector]
        public int[] m_Comps;

        protected GenTextureRef m_GenTextureRef;


        private float m_OffsetX;

        private bool m_Native;
        private Vector2 m_Rect;
        private bool m_Cache;
        /// <summary>
        /// Set in Awake, so SetCaptureImage calls made earlier only store their values and Awake
        /// starts the capture.
        /// </summary>
        private bool m_Awake;


        /// <summary>
        /// With a mask sprite, the mask and gray-mask materials come from GUIConfig by the mask
        /// texture's name; otherwise only the plain gray material is set. SetGray runs with isInit
        /// so the material is rebuilt even when nothing changes, and then any capture requested
        /// before Awake is started.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            m_Awake = true;

            if (m_MaskSprite != null)
            {
                var softMaskMat = GUIConfig.Instance.GetSoftMaskMat(m_MaskSprite.texture.name);
                _grayMat = softMaskMat.uiGrayMaskMat;
                m_Material = softMaskMat.uiMaskMat;
                UpdateMaterial();
            }
            else
            {
                _grayMat = GUIConfig.Instance.uiGrayMat;
            }

            SetGray(_gray,true);
            CreateGenTexture();
        }

        /// <summary>
        /// Drops the held texture reference, if any, balancing the Retain done in CreateSprite.
        /// </summary>
        public void ReleaseGenTexture()
        {
            if (m_GenTextureRef != null)
            {
                m_GenTextureRef.Release();
                m_GenTextureRef = null;
            }
        }

        protected override void OnDestroy()
        {
            ReleaseGenTexture();


            base.OnDestroy();
        }

        /// <summary>
        /// The factor rescales the stored offsets and scale to the texture size. With an enum value
        /// of 1, the zoom is 2 and m_TSize is 512 by 512. The factor is then 512 / 256 * (2 * 0.5)
        /// = 2, so an offset Y of -90 becomes -180.
        /// </summary>
        public void CreateGenTexture()
        {
            if (!m_Awake || string.IsNullOrEmpty(m_BuildKey))
            {
                return;
            }

            int modelId = m_BodyID;
            int[] componnets = m_Comps;
            int animationID = m_AnimationID;
            float offsetX = m_OffsetX;
            float offsetY = m_OffsetY;
            float scale = m_Scale;
            Vector2 headCenter = m_Rect;
            float size = m_size;
            bool cache = m_Cache;
            Vector2 textureSize = m_TSize;
            float sizeRate = (int)m_TextureSize + 1;
            float factor = textureSize.x / m_RenderTextureSize.x * (sizeRate * 0.5f);

            float nx = offsetX * factor;
            float ny = offsetY * factor;
            
            // The old reference is released before the new key is looked up. With no cached
            // texture, the image stays disabled until the capture callback arrives.
            ReleaseGenTexture();
            m_GenTextureRef = SharedSingletonBehaviour<UIModelCacheManager>.Instance.GetTextureRef(m_BuildKey);

            if (m_GenTextureRef == null)
            {
                if (enabled)
                {
                    enabled = false;
                }

                SharedSingletonBehaviour<UIModelCacheManager>.Instance.CaptureModel(new Rect(0, 0, textureSize.x, textureSize.y),
                    modelId, scale * factor, componnets, animationID, nx, ny,  cache,
                    OnCreateTextureFinished);
            }
            else
            {
                CreateSprite();
            }
        }

        /// <summary>
        /// Expects m_GenTextureRef to be set. It re-enables the image, takes a reference on the
        /// texture and crops a sprite from it.
        /// </summary>
        public void CreateSprite()
        {
            if (!enabled)
            {
                enabled = true;
            }

            m_texture = m_GenTextureRef.texture2D;
            m_GenTextureRef.Retain();

            int modelId = m_BodyID;
            int[] componnets = m_Comps;
            int animationID = m_AnimationID;
            float offsetX = m_OffsetX;
            float offsetY = m_OffsetY;
            float scale = m_Scale;
            Vector2 headCenter = m_Rect;
            float size = m_size;
            bool cache = m_Cache;
            Vector2 textureSize = m_TSize;

            // The crop is the RectTransform size divided by size, centered on headCenter measured
            // from the texture center. For a 512-wide texture, a 200-wide rect, size 1 and
            // headCenter.x of 0, the crop starts at 156 and spans 200. With headCenter.x of 250 it
            // starts at 406 and is cut to 106 so it stays inside the texture.
            float WW = rectTransform.rect.width / size;
            float HH = rectTransform.rect.height / size;
            float con_width = textureSize.x/2f + headCenter.x - WW/2;
            float con_high = textureSize.y/2f + headCenter.y - HH/2;

            if (con_width<0 || con_width >= m_texture.width)
            {
                con_width = Math.Clamp(con_width,0,m_texture.width - 1);
            }
            if(con_high<0 || con_high >= m_texture.height)
            {
                con_high = Math.Clamp(con_high,0,m_texture.height -1);
            }

            if(con_width + WW > m_texture.width)
            {
                WW = m_texture.width - con_width;
            }
            if(con_high + HH > m_texture.height)
            {
                HH = m_texture.height - con_high;
            }

            // The pivot is at the bottom-left with 100 / size pixels per unit. The sprite has no
            // border, which makes the border offsets in OnPopulateMesh zero.
            sprite = Sprite.Create(m_texture, new Rect(con_width, con_high, WW, HH),   new Vector2(0, 0), 100/size, 0, SpriteMeshType.Tight);
            this.color = Color.white;
            
        }

        /// <summary>
        /// Offsets and scale are stored unscaled. The same factor as in CreateGenTexture is applied
        /// here only to form the key, and CreateGenTexture reapplies it from the stored values. An
        /// undefined texture size is replaced by Low and written back.
        /// </summary>
        public void SetCaptureImage(int modelId,int[] componnets,  float   scale, int animationID, float offsetX, float offsetY, Vector2 headCenter, float size = 1, bool cache = false)
        {
            TextureSize textureSize = Enum.IsDefined(typeof(TextureSize), m_TextureSize)
                ? m_TextureSize
                : TextureSize.Low;
            int zoom = (int)textureSize + 1;
            float sizeRate = zoom;
            Vector2 t_Size = new Vector2(m_RenderTextureSize.x * zoom, m_RenderTextureSize.y * zoom);

            float numSizeRate = t_Size.x / m_RenderTextureSize.x * (sizeRate * 0.5f);
            float n_OffsetX = offsetX * numSizeRate;
            float n_OffsetY = offsetY * numSizeRate;
            
            string buildKey = SharedSingletonBehaviour<UIModelCacheManager>.Instance.GetKey(modelId, componnets,
                scale * numSizeRate, animationID, n_OffsetX, n_OffsetY, t_Size.x, t_Size.y);
            // Same key and crop with a live reference to that key means the texture is already
            // shown, so no new capture is started.
            if (m_BuildKey == buildKey && m_GenTextureRef != null && m_GenTextureRef.key == buildKey
                && m_Rect == headCenter && m_size == size)
            {
                return;
            }
            
            
            m_TextureSize = textureSize;
            m_TSize = t_Size;
            m_BodyID = modelId;
            m_Comps = componnets;
            m_AnimationID = animationID;
            m_OffsetX = offsetX;
            m_OffsetY = offsetY;
            m_Scale = scale;
            m_Rect = headCenter;
            m_size = size;
            m_Cache = cache;

            m_BuildKey = buildKey;
            CreateGenTexture();
        }

        /// <summary>
        /// Completion callback from the manager. The result is used only if this component still
        /// exists (Unity's overloaded null check), the key is still the current request and the
        /// reference is not already held. Otherwise it is handed to AutoRelease, so a superseded
        /// capture is not kept.
        /// </summary>
        private void OnCreateTextureFinished(string key)
        {
            GenTextureRef genTextureRef = SharedSingletonBehaviour<UIModelCacheManager>.Instance.GetTextureRef(key);
            if (genTextureRef == null)
            {
                return;
            }

            if (this != null && key == m_BuildKey && m_GenTextureRef != genTextureRef)
            {
                m_GenTextureRef = genTextureRef;
                CreateSprite();
            }
            else
            {
                genTextureRef.AutoRelease();
            }
        }

        /// <summary>
        /// Repeats the stored request with animation ID 0 once a model ID above zero is set. With
        /// an unchanged key and a live reference, SetCaptureImage returns without capturing.
        /// </summary>
        public void Refresh()
        {
            if (m_BodyID > 0)
            {
                this.SetCaptureImage(m_BodyID, m_Comps, m_Scale, 0, m_OffsetX, m_OffsetY,  m_Rect,
                    m_size,
                    m_Cache);
            }
        }

        /// <summary>
        /// Keeps the material in use before graying in m_OrginalMaterial so that turning gray off
        /// can restore it. Nothing is rebuilt when no swap happens, unless isInit forces it.
        /// </summary>
        public void SetGray(bool isGray, bool isInit = false)
        {
            _gray = isGray;
            bool updateMaterial = true;
            if (isGray)
            {
                if (_grayMat != null && material != _grayMat)
                {
                    m_OrginalMaterial = material;
                    material = _grayMat;
                }
                else
                {
                    updateMaterial = false;
                }
            }
            else
            {
                if (m_OrginalMaterial != null && material != m_OrginalMaterial)
                {
                    material = m_OrginalMaterial;
                }
                else
                {
                    updateMaterial = false;
                }
            }

            if (updateMaterial || isInit)
            {
                UpdateMaterial();
            }
        }
        /// <summary>
        /// After the base rebuild, the mask sprite's texture is bound to the soft-mask property of
        /// the current material.
        /// </summary>
        protected override void UpdateMaterial()
        {
            base.UpdateMaterial();
            if (m_MaskSprite != null && m_Material != null)
            {
                m_Material.SetTexture(ShaderHelper.propID_SoftMask, m_MaskSprite.texture);
            }
        }
        
        /// <summary>
        /// Only Simple images get mask UVs, which are written into uv1 of the four quad vertices.
        /// </summary>
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            base.OnPopulateMesh(toFill);
            if (type == Type.Simple)
            {
                if (m_MaskSprite != null)
                {
                    Vector2[] uvs = m_MaskSprite.uv;
                    // The sprite's outer UV edges, measured against its inner UV, are taken as
                    // fractions of the inner size and applied to the mask's inner UV rect, so the
                    // mask stretches with the sprite. For sprites built by CreateSprite the two
                    // rects match, so d0 to d3 are 0 and the mask's inner UV is used unchanged.
                    if (MaskUseMainSpriteAlphaClip && this.sprite != null)
                    {
                        var tOuterUV = DataUtility.GetOuterUV(sprite);
                        var tInnerUV = DataUtility.GetInnerUV(sprite);
                        float centerWidth = tInnerUV.z - tInnerUV.x;
                        float cetnerHeight = tInnerUV.w - tInnerUV.y;
                        float d0 = tOuterUV.x - tInnerUV.x;
                        float d1 = tOuterUV.y - tInnerUV.y;
                        float d2 = tInnerUV.z - tOuterUV.z;
                        float d3 = tInnerUV.w - tOuterUV.w;
                        var tColorUV = DataUtility.GetInnerUV(m_MaskSprite);
                        float uvWidth = tColorUV.z - tColorUV.x;
                        float uvHeight = tColorUV.w - tColorUV.y;
                        Vector4 v = new Vector4();
                        v.x = tColorUV.x + uvWidth * (d0 / centerWidth);
                        v.y = tColorUV.y + uvHeight * (d1 / cetnerHeight);
                        v.z = tColorUV.z - uvWidth * (d2 / centerWidth);
                        v.w = tColorUV.w - uvHeight * (d3 / cetnerHeight);
 
                        UIVertex vert = new UIVertex();
                   
                        // Vertices 0 to 3 of a simple Image quad are bottom-left, top-left,
                        // top-right and bottom-right, matching the corners taken from v.
                        toFill.PopulateUIVertex(ref vert, 0);
                        vert.uv1 = new Vector2(v.x, v.y);
                        toFill.SetUIVertex(vert, 0);
 
                        toFill.PopulateUIVertex(ref vert, 1);
                        vert.uv1 = new Vector2(v.x, v.w);
                        toFill.SetUIVertex(vert, 1);
 
                        toFill.PopulateUIVertex(ref vert, 2);
                        vert.uv1 = new Vector2(v.z, v.w);
                        toFill.SetUIVertex(vert, 2);
 
                        toFill.PopulateUIVertex(ref vert, 3);
                        vert.uv1 = new Vector2(v.z, v.y);
                        toFill.SetUIVertex(vert, 3);
                    }
                    else
                    {
                        // This path uses the mask sprite's own mesh UVs, which requires it to have
                        // at least four of them.
                        UIVertex vert = new UIVertex();
 
                        toFill.PopulateUIVertex(ref vert, 0);
                        vert.uv1 = uvs[2];
                        toFill.SetUIVertex(vert, 0);
 
                        toFill.PopulateUIVertex(ref vert, 1);
                        vert.uv1 = uvs[0];
                        toFill.SetUIVertex(vert, 1);
 
                        toFill.PopulateUIVertex(ref vert, 2);
                        vert.uv1 = uvs[1];
                        toFill.SetUIVertex(vert, 2);
 
                        toFill.PopulateUIVertex(ref vert, 3);
                        vert.uv1 = uvs[3];
                        toFill.SetUIVertex(vert, 3);
                    }


                }
               
            }
        }
    }
}
