// Stand-in for UnityEngine.UI.Text: the string with its font settings, its preferred size from the
// text generator (see TextGenerator for the metric), and a mesh of one quad per character.
namespace UnityEngine.UI
{
    public partial class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] FontStyle m_FontStyle = FontStyle.Normal;
        [SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] float m_LineSpacing = 1f;
        [SerializeField] bool m_RichText = true;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;
        [SerializeField] VerticalWrapMode m_VerticalOverflow = VerticalWrapMode.Truncate;

        protected bool m_DisableFontTextureRebuiltCallback;

        TextGenerator m_TextCache;
        TextGenerator m_TextCacheForLayout;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (m_Text == value)
                    return;
                m_Text = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public Font font
        {
            get { return m_Font; }
            set
            {
                // Unity returns early when the value is unchanged, here and in the setters below,
                // and re-registers the text for font texture rebuilds; this stub marks everything
                // dirty on every set.
                m_Font = value;
                SetAllDirty();
            }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; SetAllDirty(); }
        }

        public FontStyle fontStyle
        {
            get { return m_FontStyle; }
            set { m_FontStyle = value; SetAllDirty(); }
        }

        public TextAnchor alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; SetAllDirty(); }
        }

        public float lineSpacing
        {
            get { return m_LineSpacing; }
            set { m_LineSpacing = value; SetAllDirty(); }
        }

        public HorizontalWrapMode horizontalOverflow
        {
            get { return m_HorizontalOverflow; }
            set { m_HorizontalOverflow = value; SetAllDirty(); }
        }

        public VerticalWrapMode verticalOverflow
        {
            get { return m_VerticalOverflow; }
            set { m_VerticalOverflow = value; SetAllDirty(); }
        }

        public TextGenerator cachedTextGenerator
        {
            get { return m_TextCache ?? (m_TextCache = new TextGenerator()); }
        }

        public TextGenerator cachedTextGeneratorForLayout
        {
            get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); }
        }

        public override Texture mainTexture
        {
            get { return m_Font != null && m_Font.material != null ? m_Font.material.mainTexture : base.mainTexture; }
        }

        // Generated pixels per canvas unit: the canvas's scale factor.
        public float pixelsPerUnit
        {
            get
            {
                // Unity uses the canvas scale factor only for dynamic fonts; for a non-dynamic
                // font it gives the font's own size over fontSize, which this stub never does.
                Canvas c = canvas;
                return c != null ? c.scaleFactor : 1f;
            }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            var settings = new TextGenerationSettings();
            settings.generationExtents = extents;
            settings.font = m_Font;
            settings.pivot = rectTransform.pivot;
            settings.color = color;
            settings.fontSize = m_FontSize;
            settings.lineSpacing = m_LineSpacing;
            settings.richText = m_RichText;
            settings.scaleFactor = pixelsPerUnit;
            settings.fontStyle = m_FontStyle;
            settings.textAnchor = m_Alignment;
            settings.horizontalOverflow = m_HorizontalOverflow;
            settings.verticalOverflow = m_VerticalOverflow;
            return settings;
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            if (font == null)
                return;
            m_DisableFontTextureRebuiltCallback = true;
            Vector2 extents = rectTransform.rect.size;
            cachedTextGenerator.PopulateWithErrors(text, GetGenerationSettings(extents), gameObject);
            var verts = cachedTextGenerator.verts;
            float unitsPerPixel = 1f / pixelsPerUnit;
            var quad = new UIVertex[4];
            for (int i = 0; i + 3 < verts.Count; i += 4)
            {
                for (int j = 0; j < 4; j++)
                {
                    quad[j] = verts[i + j];
                    quad[j].position *= unitsPerPixel;
                }
                toFill.AddUIVertexQuad(quad);
            }
            m_DisableFontTextureRebuiltCallback = false;
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        public virtual float minWidth { get { return 0f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }

        public virtual float preferredWidth
        {
            get
            {
                var settings = GetGenerationSettings(Vector2.zero);
                return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, settings) / pixelsPerUnit;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                var settings = GetGenerationSettings(new Vector2(rectTransform.rect.size.x, 0f));
                return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, settings) / pixelsPerUnit;
            }
        }
    }
}
