// Stand-in for UnityEngine.UI.Image: a sprite (or an override sprite) with its draw type and fill
// settings, native size from the sprite, and a raycast that can require a minimum alpha.
namespace UnityEngine.UI
{
    public partial class Image : MaskableGraphic, ICanvasRaycastFilter
    {
        public enum Type { Simple = 0, Sliced = 1, Filled = 3 }
        public enum FillMethod { Radial360 = 4 }

        [SerializeField] Sprite m_Sprite;
        Sprite m_OverrideSprite;
        [SerializeField] Type m_Type = Type.Simple;
        [SerializeField] FillMethod m_FillMethod = FillMethod.Radial360;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set
            {
                if (m_Sprite == value)
                    return;
                m_Sprite = value;
                SetAllDirty();
            }
        }

        public Sprite overrideSprite
        {
            get { return activeSprite; }
            set
            {
                if (m_OverrideSprite == value)
                    return;
                m_OverrideSprite = value;
                SetAllDirty();
            }
        }

        Sprite activeSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
        }

        public Type type
        {
            get { return m_Type; }
            set
            {
                m_Type = value;
                SetVerticesDirty();
            }
        }

        public FillMethod fillMethod
        {
            get { return m_FillMethod; }
            set
            {
                m_FillMethod = value;
                SetVerticesDirty();
            }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set
            {
                m_FillAmount = Mathf.Clamp01(value);
                SetVerticesDirty();
            }
        }

        public float alphaHitTestMinimumThreshold { get; set; }

        public bool hasBorder
        {
            get { return activeSprite != null && activeSprite.border.sqrMagnitude > 0f; }
        }

        // Sprite pixels per canvas unit.
        public float pixelsPerUnit
        {
            get
            {
                float spritePixelsPerUnit = activeSprite != null ? activeSprite.pixelsPerUnit : 100f;
                Canvas c = canvas;
                float referencePixelsPerUnit = c != null ? c.referencePixelsPerUnit : 100f;
                return spritePixelsPerUnit / referencePixelsPerUnit;
            }
        }

        protected float multipliedPixelsPerUnit
        {
            // Unity multiplies this by pixelsPerUnitMultiplier, whose default is 1; this stub has
            // no multiplier.
            get { return pixelsPerUnit; }
        }

        public override Texture mainTexture
        {
            get
            {
                if (activeSprite != null)
                    return activeSprite.texture;
                return base.mainTexture;
            }
        }

        public override void SetNativeSize()
        {
            if (activeSprite == null)
                return;
            Rect r = activeSprite.rect;
            RectTransform rt = rectTransform;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = new Vector2(r.width / pixelsPerUnit, r.height / pixelsPerUnit);
        }

        // The sprite stretched over the rectangle, in the image's colour.
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            // Type and fill settings are ignored: Unity slices or fills the sprite according to
            // type and fillAmount, while here every sprite is one stretched quad.
            if (activeSprite == null)
            {
                base.OnPopulateMesh(vh);
                return;
            }
            Rect r = GetPixelAdjustedRect();
            Vector4 uv = Sprites.DataUtility.GetOuterUV(activeSprite);
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(uv.x, uv.y));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(uv.x, uv.w));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(uv.z, uv.w));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(uv.z, uv.y));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        // With a threshold, the point must fall on a sprite pixel at least that opaque.
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            if (alphaHitTestMinimumThreshold <= 0f)
                return true;
            if (alphaHitTestMinimumThreshold > 1f)
                return false;
            if (activeSprite == null)
                return true;
            Vector2 local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, screenPoint, eventCamera, out local))
                return false;
            Rect r = GetPixelAdjustedRect();
            Rect texRect = activeSprite.textureRect;
            float x = texRect.x + (local.x - r.x) / r.width * texRect.width;
            float y = texRect.y + (local.y - r.y) / r.height * texRect.height;
            // Unity samples the texture bilinearly, maps the point through sliced and tiled
            // layouts, and counts the hit (logging an error) when the texture is not readable;
            // here the nearest pixel is read with no such handling.
            return activeSprite.texture.GetPixel(Mathf.FloorToInt(x), Mathf.FloorToInt(y)).a >= alphaHitTestMinimumThreshold;
        }
    }
}
