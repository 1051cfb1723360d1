// Stand-in for UnityEngine.TextGenerator and TextGenerationSettings: lays text out in lines, in
// pixels (extents and font size times the scale factor), with a plain metric since no glyph data
// is available: a character below U+0080 advances half the font size, any other a whole font
// size; a line is the font size times the line spacing high. Lines break at '\n' and, when
// wrapping, before the character that would pass the width. Every character gets a quad of four
// vertices (a rich-text tag an empty one), as the game's text code counts on.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public partial struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
    }

    public sealed partial class TextGenerator
    {
        static readonly Regex s_Tag = new Regex(@"\G</?(b|i|color|size|material|quad)(=[^>]*)?( [^>]*)?>");

        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        int m_LineCount;
        float m_Width;

        public IList<UIVertex> verts
        {
            get { return m_Verts; }
        }

        public bool PopulateWithErrors(string str, TextGenerationSettings settings, GameObject context)
        {
            Populate(str, settings);
            return true;
        }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            Layout(str ?? "", settings, true);
            return true;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            settings.horizontalOverflow = HorizontalWrapMode.Overflow;
            Layout(str ?? "", settings, false);
            return m_Width;
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            Layout(str ?? "", settings, false);
            return m_LineCount * LineHeight(settings);
        }

        static float Scale(TextGenerationSettings settings)
        {
            return settings.scaleFactor > 0f ? settings.scaleFactor : 1f;
        }

        static float Size(TextGenerationSettings settings)
        {
            return settings.fontSize * Scale(settings);
        }

        static float LineHeight(TextGenerationSettings settings)
        {
            return Size(settings) * settings.lineSpacing;
        }

        void Layout(string str, TextGenerationSettings settings, bool build)
        {
            float size = Size(settings);
            Vector2 extents = settings.generationExtents * Scale(settings);
            bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap && extents.x > 0f;

            // Each character's line and pen position; tags have no width.
            int n = str.Length;
            var line = new int[n];
            var x = new float[n];
            var width = new float[n];
            var lineWidths = new List<float> { 0f };
            for (int i = 0; i < n; i++)
            {
                if (settings.richText && str[i] == '<')
                {
                    Match tag = s_Tag.Match(str, i);
                    if (tag.Success)
                    {
                        for (int j = i; j < i + tag.Length; j++)
                        {
                            line[j] = lineWidths.Count - 1;
                            x[j] = lineWidths[lineWidths.Count - 1];
                        }
                        i += tag.Length - 1;
                        continue;
                    }
                }
                char c = str[i];
                if (c == '\n')
                {
                    line[i] = lineWidths.Count - 1;
                    x[i] = lineWidths[lineWidths.Count - 1];
                    lineWidths.Add(0f);
                    continue;
                }
                float advance = c < 0x80 ? size * 0.5f : size;
                float current = lineWidths[lineWidths.Count - 1];
                if (wrap && current > 0f && current + advance > extents.x)
                {
                    lineWidths.Add(0f);
                    current = 0f;
                }
                line[i] = lineWidths.Count - 1;
                x[i] = current;
                width[i] = advance;
                lineWidths[lineWidths.Count - 1] = current + advance;
            }

            m_LineCount = lineWidths.Count;
            m_Width = 0f;
            foreach (float w in lineWidths)
                m_Width = Mathf.Max(m_Width, w);
            m_Verts.Clear();
            if (!build)
                return;

            // Alignment inside the extents, whose pivot is at the origin.
            int anchor = (int)settings.textAnchor;
            float horizontal = (anchor % 3) * 0.5f;
            float vertical = (anchor / 3) * 0.5f;
            float lineHeight = LineHeight(settings);
            float left = -settings.pivot.x * extents.x;
            float top = (1f - settings.pivot.y) * extents.y - (extents.y - m_LineCount * lineHeight) * vertical;
            Color32 color = settings.color;
            for (int i = 0; i < n; i++)
            {
                float x0 = left + (extents.x - lineWidths[line[i]]) * horizontal + x[i];
                float y1 = top - line[i] * lineHeight;
                float y0 = width[i] > 0f ? y1 - size : y1;
                AddVertex(new Vector3(x0, y1), color);
                AddVertex(new Vector3(x0 + width[i], y1), color);
                AddVertex(new Vector3(x0 + width[i], y0), color);
                AddVertex(new Vector3(x0, y0), color);
            }
        }

        void AddVertex(Vector3 position, Color32 color)
        {
            UIVertex v = UIVertex.simpleVert;
            v.position = position;
            v.color = color;
            m_Verts.Add(v);
        }
    }
}
