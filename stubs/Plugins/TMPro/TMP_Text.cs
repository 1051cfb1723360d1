// Stand-in for TextMeshPro's TMP_Text and TextMeshProUGUI: a UI graphic that keeps its text, size,
// alignment, style and preprocessor (colour comes from Graphic); its preferred size is laid out by
// the engine stand-in's TextGenerator on the text after the preprocessor, and OnPreRenderText is
// raised each time the text changes. Nothing is drawn.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum HorizontalAlignmentOptions
    {
        Left = 0x1,
    }

    public enum VerticalAlignmentOptions
    {
        Top = 0x100,
    }

    public interface ITextPreprocessor
    {
        string PreprocessText(string text);
    }

    public partial class TMP_TextInfo
    {
    }

    public partial class TMP_FontAsset : ScriptableObject
    {
    }

    public partial class TMP_SpriteAsset : ScriptableObject
    {
    }

    public partial class TMP_StyleSheet : ScriptableObject
    {
    }

    [Serializable]
    public partial class TMP_Style
    {
    }

    public abstract partial class TMP_Text : MaskableGraphic
    {
#pragma warning disable CS0067
        // Raised by a font or sprite lookup by name; this stand-in looks nothing up.
        public static event Func<int, string, TMP_FontAsset> OnFontAssetRequest;
        public static event Func<int, string, TMP_SpriteAsset> OnSpriteAssetRequest;
#pragma warning restore CS0067

        public event Action<TMP_TextInfo> OnPreRenderText;

        [SerializeField] protected string m_text = "";
        [SerializeField] protected float m_fontSize = 36f;
        readonly TMP_TextInfo m_TextInfo = new TMP_TextInfo();
        readonly TextGenerator m_Generator = new TextGenerator();

        public virtual string text
        {
            get { return m_text; }
            set
            {
                if (m_text == value)
                {
                    return;
                }
                m_text = value;
                SetVerticesDirty();
                if (OnPreRenderText != null)
                {
                    OnPreRenderText(m_TextInfo);
                }
            }
        }

        public float fontSize
        {
            get { return m_fontSize; }
            set { m_fontSize = value; }
        }

        public HorizontalAlignmentOptions horizontalAlignment { get; set; } = HorizontalAlignmentOptions.Left;
        public VerticalAlignmentOptions verticalAlignment { get; set; } = VerticalAlignmentOptions.Top;
        public ITextPreprocessor textPreprocessor { get; set; }
        public TMP_StyleSheet styleSheet { get; set; }
        public TMP_Style textStyle { get; set; }
        public bool isTextObjectScaleStatic { get; set; }
        public bool vertexBufferAutoSizeReduction { get; set; }

        public float preferredWidth
        {
            get { return m_Generator.GetPreferredWidth(ShownText(), Settings(Vector2.zero)); }
        }

        // The margins follow the rect, which the stand-in's layout reads directly.
        public void ComputeMarginSize()
        {
        }

        string ShownText()
        {
            return textPreprocessor != null ? textPreprocessor.PreprocessText(m_text) : m_text;
        }

        TextGenerationSettings Settings(Vector2 extents)
        {
            TextGenerationSettings settings = new TextGenerationSettings();
            settings.generationExtents = extents;
            settings.fontSize = Mathf.RoundToInt(m_fontSize);
            settings.lineSpacing = 1f;
            settings.richText = true;
            settings.scaleFactor = 1f;
            settings.horizontalOverflow = HorizontalWrapMode.Wrap;
            settings.verticalOverflow = VerticalWrapMode.Overflow;
            return settings;
        }
    }

    public partial class TextMeshProUGUI : TMP_Text
    {
    }
}
