/*
 * Renders UI text whose inline markers become clickable, optionally underlined links and sprite or
 * animated emoticons laid over sized placeholder characters. Setting text runs UpdateText:
 * previous emoticons go back to the pool, GetOutputText turns link markers into colored runs with
 * vertex ranges, UpdateQuadImage turns image markers into numbered format slots with an EmojiInfo
 * each, and UpdateFinalText fills the slots with placeholders and assigns the string.
 * OnPopulateMesh builds the mesh, measures link hit boxes, appends underlines and centers
 * emoticons on their placeholders. A placeholder run that wraps is lengthened and the mesh
 * rebuilt, and the finish callbacks tell which kind of build ended.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[AddComponentMenu("UI/LinkImageTextEx", 10)]
public class LinkImageTextEx : Text, IPointerClickHandler
{
    /// <summary>
    /// When true, emoticon sizes come from SpriteConfig for the animation or icon instead of
    /// m_EmotSize or a size written in the marker.
    /// </summary>
    public bool m_OrginEmotSize = false;
    public bool m_RebuildImmediate = false;
    /// <summary>
    /// When set, UpdateFinalText forces an immediate vertical layout rebuild after assigning the
    /// text; the next field does the same horizontally.
    /// </summary>
    public bool m_RebuildVerticalImmediate = false;
    public bool m_RebuildHorizontalImmediate = false;

    /// <summary>
    /// Called at the end of a mesh build that neither needed a placeholder rebuild nor concluded
    /// one.
    /// </summary>
    public UnityEngine.Events.UnityAction m_BuildFinishAction = null;
    /// <summary>
    /// Called instead of m_BuildFinishAction by the build that completes a wrap-triggered rebuild.
    /// </summary>
    public UnityEngine.Events.UnityAction m_RebuildFinishAction = null;
    /// <summary>
    /// True from a pass that lengthened a wrapped placeholder run until a following pass completes
    /// without another wrap; UpdateText resets it.
    /// </summary>
    private bool m_IsRebuild = false;

    /// <summary>
    /// Per image marker: startIndex and endIndex are mesh vertex indices of the first and last
    /// placeholder vertex, charNum is the number of placeholder characters and size the font size
    /// they are written at. Being a struct, edits made in OnPopulateMesh must be written back into
    /// the list.
    /// </summary>
    private struct EmojiInfo
    {
        public int endIndex;
        public int startIndex;
        public int charNum;
        public int size;
        public EmotInfo emotInfo;
    }

    /// <summary>
    /// Per link: startIndex up to endIndex is the vertex range of the link name, and boxes holds
    /// one local-space rectangle per line the name occupies, refilled on every mesh build and
    /// hit-tested by OnPointerClick.
    /// </summary>
    private class HrefInfo
    {
        public int startIndex;
        public int endIndex;
        public string name;
        public string val;
        public Color color;
        public bool underline;
        public readonly List<Rect> boxes = new List<Rect>();
    }

    /// <summary>
    /// Emoticon objects returned by Recycle and reused by GetEmotInfo before any new clone is made;
    /// the list belongs to this instance.
    /// </summary>
    protected readonly List<EmotInfo> m_EmotPool = new List<EmotInfo>();

    /// <summary>
    /// One entry per image marker in text order; entry i fills format slot {i} of
    /// outQuadTempBuilder.
    /// </summary>
    private readonly List<EmojiInfo> m_ImagesInfoIndex =
    new List<EmojiInfo>();

    private readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();

    /// <summary>
    /// Scratch quad shared by the glyph copy in OnPopulateMesh and by AddUnderLine.
    /// </summary>
    protected readonly UIVertex[] m_TempVerts = new UIVertex[4];
    /// <summary>
    /// Processed text with each image marker replaced by a {n} slot; it is kept between
    /// UpdateQuadImage and UpdateFinalText or RebuidOutputText, which both format it.
    /// </summary>
    protected StringBuilder outQuadTempBuilder = new StringBuilder();
    private UnityAction mItemAction;
    private string m_rawText = "";
    /// <summary>
    /// The final string the mesh is generated from.
    /// </summary>
    protected string m_CacheText = "";

    /// <summary>
    /// Underline thickness in mesh units, drawn downward from the bottom of each link box.
    /// </summary>
    public float m_UnLineHeight = 2f;
    public int m_EmotChar = 2; //表情的字符数量，不能小于2。
    public int m_EmotSize = 32;
    public string m_EmotHolderTag = "-";
    /// <summary>
    /// Takes {0} as the emoticon size and {1} as m_EmotHolderTag; with size 32 and the default tag
    /// it gives &lt;size=32&gt;-&lt;/size&gt;.
    /// </summary>
    public string m_EmotHolderFmtx = "<size={0}>{1}</size>";
    /// <summary>
    /// Static inactive template shared by every instance, built once by CreateEmotPrefab and cloned
    /// for each new emoticon.
    /// </summary>
    private static EmotInfo emotPrefab;

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Writes go through rawText, so the getter returns the processed string with placeholders, not
    /// the string that was assigned.
    /// </summary>
    public override string text
    {
        get { return base.text; }
        set
        {
            rawText = value;
        }
    }

    public string rawText
    {
        set
        {
            // Assigning an equal string does nothing; call UpdateText to force a rebuild with the
            // same text.
            if (m_rawText == value)
            {
                return;
            }

            m_rawText = value;
            UpdateText();
        }

        get
        {
            return m_rawText;
        }
    }

    /// <summary>
    /// Order matters: emoticons from the previous text are recycled before UpdateQuadImage takes
    /// new ones, and UpdateFinalText formats the builder UpdateQuadImage has just filled.
    /// </summary>
    public void UpdateText()
    {
        Recycle();
        m_IsRebuild = false;
        string outputText = GetOutputText(m_rawText);
        UpdateQuadImage(outputText);
        UpdateFinalText();
    }

    protected static readonly StringBuilder s_TextBuilder = new StringBuilder();
    /// <summary>
    /// Image marker: quad-spec-quad, where the spec is dash-separated key=value pairs such as
    /// ani=name or icon=name,size.
    /// </summary>
    private static readonly Regex s_ImageRegex =
    new Regex(@"quad-(.+?)-quad", RegexOptions.Singleline);
    /// <summary>
    /// Link marker: &lt;a;name;color;underline;value;/&gt;, with underline "1" to draw a line.
    /// </summary>
    private static readonly Regex s_HrefRegex =
    new Regex(@"<a;(.+?);(.+?);(.+?);(.+?);/>", RegexOptions.Singleline);

    protected virtual string GetOutputText(string outputText)
    {
        // ConvertSBC fills the shared s_TextBuilder, so it must return its string before the
        // builder is cleared on the next line.
        outputText = ConvertSBC(outputText);

        s_TextBuilder.Length = 0;
        m_HrefInfos.Clear();
        if (string.IsNullOrEmpty(outputText))
        {
            return "";
        }


        // length is the read position in outputText; textLength is the running vertex index just
        // past the previous link.
        int length = 0;
        int textLength = 0;
        var colorSettings = Common.Singleton<Framework.ColorSettings>.Instance();
        foreach (Match hrefMatch in s_HrefRegex.Matches(outputText))
        {
            string text = outputText.Substring(length, hrefMatch.Index - length);
            int emotlength = 0;
            foreach (Match emotMatch in s_ImageRegex.Matches(text))
            {
                // Each image marker in the preceding text is later replaced by m_EmotChar
                // placeholders, so its extra characters are subtracted at four vertices each.
                // Example: quad-icon=x-quad has 16 characters, so with m_EmotChar 2 it subtracts
                // (16 - 2) * 4 = 56.
                emotlength += (emotMatch.Length - m_EmotChar) * 4;
            }
            s_TextBuilder.Append(text);

            string name = hrefMatch.Groups[1].Value;
            string colorString = hrefMatch.Groups[2].Value;
            string underline = hrefMatch.Groups[3].Value;
            string value = hrefMatch.Groups[4].Value;

            // GetColorCode gives the code for the color tag and GetColor the Color later used for
            // the underline.
            string color = colorSettings.GetColorCode(colorString);
            Color targetColor;
            colorSettings.GetColor(colorString, out targetColor);
            s_TextBuilder.Append($"<color={color}>");
            s_TextBuilder.Append(name);
            s_TextBuilder.Append("</color>");

            bool underlineval = underline == "1";
            // Only swaps in the underline material; the underline quads themselves are added in
            // OnPopulateMesh.
            AddUnderLineMaterial(underlineval);
            string plainText = ReplaceRichText(text);
            // Four vertices per character left after stripping rich text, minus plain spaces.
            // Example: preceding text "ab" and name "go" give startlength 0 + 2 * 4 - 0 = 8 and
            // textLength 16, so the link covers vertices 8 to 15.
            int startlength = textLength + (plainText.Length - CountSpaces(plainText)) * 4 - emotlength;
            textLength = startlength + (name.Length - CountSpaces(name)) * 4;
            HrefInfo hrefinfo = new HrefInfo
            {
                startIndex = startlength,
                endIndex = textLength,
                name = name,
                val = value,
                color = targetColor,
                underline = underlineval
            };

            m_HrefInfos.Add(hrefinfo);

            length = hrefMatch.Index + hrefMatch.Length;
        }

        // Text after the last link, or the whole text when there is none.
        s_TextBuilder.Append(outputText.Substring(length, outputText.Length - length));
        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// Removes color, a href, b and i tags plus newlines, tabs and carriage returns so the length
    /// can serve as a character count for vertex indices; size tags and quad markers are left in
    /// and counted.
    /// </summary>
    private string ReplaceRichText(string str)
    {
        str = Regex.Replace(str, @"<color=(.+?)>", "");
        str = str.Replace("</color>", "");
        str = Regex.Replace(str, @"<a href=(.+?)>", "");
        str = str.Replace("</a>", "");
        str = str.Replace("<b>", "");
        str = str.Replace("</b>", "");
        str = str.Replace("<i>", "");
        str = str.Replace("</i>", "");
        str = str.Replace("\n", "");
        str = str.Replace("\t", "");
        str = str.Replace("\r", "");
        return str;
    }

    #region PC

    /// <summary>
    /// 将input中标签外的半角空格转换为不换行空格（仅限中文文本）
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    private string ConvertSBC(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }

        s_TextBuilder.Length = 0;
        // Toggled by '<' and '>', so spaces inside any tag, including a link marker's name, are
        // kept.
        bool isOutsideTag = true;

        // 先扫描当前这行文本是否包含中文
        bool isChineseText = IsChineseText(input);
        
        // The whole input is judged once, so a single Chinese character converts every space
        // outside tags. Converted spaces become U+00A0, which CountSpaces does not count, so they
        // add four vertices each to the index math.
        for (int i = 0; i < input.Length; i++)
        {
            char c = input[i];
            if (c == '<')
            {
                isOutsideTag = false;
            }
            else if (c == '>')
            {
                isOutsideTag = true;
            }
            else if (isOutsideTag == true && c == (char)32)
            {
                // 只有当前行判定为中文文本时，才进行转换
                if (isChineseText)
                {
                    c = '\u00A0';
                }
            }
            s_TextBuilder.Append(c);
        }
        return s_TextBuilder.ToString();
    }

    private bool IsChineseText(string text)
    {
        if (string.IsNullOrEmpty(text))
            return false;

        // 先去掉富文本标签等，以免标签里的字母或者url被误判
        string purged = ReplaceRichText(text);
        if (string.IsNullOrEmpty(purged))
            return false;

        // 遍历每一个字符
        foreach (char c in purged)
        {
            // 跳过空白字符，不纳入判断
            if (c == ' ' || c == '\u00A0' || c == '\u3000')
                continue;

            // 只要发现除了空格之外的一个中文字符，立刻判定为汉语文本
            if (IsChineseChar(c))
                return true;
        }

        // 扫描结束，没发现有效中文字符（说明是纯英文/数字，或者是全空白）
        return false;
    }

    /// <summary>
    /// Accepts CJK Unified Ideographs U+4E00 to U+9FFF and CJK Symbols and Punctuation U+3000 to
    /// U+303F; the latter holds the ideographic space U+3000, which IsChineseText skips first so
    /// that a blank line is not judged Chinese.
    /// </summary>
    private bool IsChineseChar(char c)
    {
        // 汉字大类
        bool isCjk = c >= 0x4E00 && c <= 0x9FFF;
        // 常见的中文特有标点全角符号
        bool isFullWidthPunctuation = c >= 0x3000 && c <= 0x303F;
        
        return isCjk || isFullWidthPunctuation;
    }

    /// <summary>
    /// Counts only U+0020; non-breaking and ideographic spaces are not included.
    /// </summary>
    private int CountSpaces(string str)
    {
        int count = 0;
        foreach (var c in str)
        {
            if (c == ' ')
            {
                count++;
            }
        }
        return count;
    }
    #endregion

    /// <summary>
    /// Walks image markers in order, copying the text between them into outQuadTempBuilder and
    /// replacing each marker with a {n} slot, while taking a pooled emoticon, configuring it from
    /// the spec and recording its vertex range and size as an EmojiInfo.
    /// </summary>
    protected void UpdateQuadImage(string outputText)
    {
        int length = 0;
        int textLength = 0;

        s_TextBuilder.Length = 0;
        outQuadTempBuilder.Length = 0;
        int slotIndex = 0;
        foreach (Match imageMatch in s_ImageRegex.Matches(outputText))
        {
            string text = outputText.Substring(length, imageMatch.Index - length);
            s_TextBuilder.Append(text);
            // Literal braces are doubled so that the later string.Format in UpdateFinalText keeps them.
            outQuadTempBuilder.Append(text.Replace("{", "{{").Replace("}", "}}"));

            // textLength is a running count of counted characters across all segments, so
            // charStart is the vertex index of the first placeholder quad; GetOutputText has
            // already run, so the color tags it wrote around link names are stripped here.
            string output = ReplaceRichText(text);
            int space = CountSpaces(output);
            textLength += output.Length - space;
            int charStart = textLength * 4;

            length = imageMatch.Index + imageMatch.Length;

            EmotInfo emotInfo = GetEmotInfo();

            // Example: quad-icon=star,24-quad yields the spec "icon=star,24", key icon, icon name
            // star and size 24 unless m_OrginEmotSize is set. Parts without exactly one '=' are
            // ignored.
            string[] sprites = imageMatch.Groups[1].Value.Split('-');

            int currentEmotSize = m_EmotSize;

            string str = String.Join(", ", sprites);

            for (int i = 0; i < sprites.Length; i++)
            {
                string[] data = sprites[i].Split('=');
                string str2 = String.Join(", ", data);

                if (data != null && data.Length == 2)
                {
                    string key = data[0];
                    if (key == "ani")
                    {
                        string animation = data[1];
                        emotInfo.SetAnimation(animation);
                        if (m_OrginEmotSize)
                        {
                            // The original size comes from the animation's entry in SpriteConfig.
                            currentEmotSize = Common.Singleton<SpriteConfig>.Instance().LookupSpriteAnimation(animation).size;
                        }
                        emotInfo.SetSize(new UnityEngine.Vector2(currentEmotSize, currentEmotSize));
                    }
                    else if (key == "icon")
                    {
                        string[] icons = data[1].Split(",".ToCharArray());
                        string iconName = icons[0];
                        bool orginSize = m_OrginEmotSize;
                        if (!orginSize && icons.Length >= 2)
                        {
                            // A non-numeric size is ignored and the current size kept.
                            try
                            {
                                currentEmotSize = Convert.ToInt32(icons[1]);
                            }
                            catch (Exception)
                            {

                            }

                        }
                        if (orginSize)
                        {
                            // In original-size mode the size is not pushed to the emoticon here;
                            // LoadIcon receives orginSize instead.
                            currentEmotSize = Common.Singleton<SpriteConfig>.Instance().GetSpriteSize(iconName);
                        }
                        else
                        {
                            emotInfo.SetSize(new UnityEngine.Vector2(currentEmotSize, currentEmotSize));
                        }
                        emotInfo.LoadIcon(iconName, orginSize);
                    }
                }
            }

            // The placeholders count as m_EmotChar characters toward the next marker's vertex
            // index.
            textLength += m_EmotChar;
            for (int i = 0; i < m_EmotChar; i++)
            {
                s_TextBuilder.Append(m_EmotHolderTag);
            }
            // Triple braces emit a literal slot such as {0} for the first marker.
            outQuadTempBuilder.Append($"{{{slotIndex}}}");
            slotIndex++;

            // endIndex is the last vertex of the last placeholder: with charStart 8 and m_EmotChar
            // 2 it is 8 + 4 + 3 = 15.
            EmojiInfo info = new EmojiInfo
            {
                startIndex = charStart,
                endIndex = charStart + (m_EmotChar - 1) * 4 + 3,
                emotInfo = emotInfo,
                charNum = m_EmotChar,
                size = currentEmotSize
            };
            m_ImagesInfoIndex.Add(info);
        }
        string lastOutput = outputText.Substring(length, outputText.Length - length);
        string getLastOutput = ReplaceRichText(lastOutput);
        textLength += getLastOutput.Length;
        s_TextBuilder.Length = 0;
        outQuadTempBuilder.Append(lastOutput.Replace("{", "{{").Replace("}", "}}"));
    }

    /// <summary>
    /// With size 32 and tag "-" the default format gives &lt;size=32&gt;-&lt;/size&gt;, so each
    /// placeholder reserves room at the emoticon's size.
    /// </summary>
    private string GetTextHolder(EmojiInfo info)
    {
        return string.Format(m_EmotHolderFmtx, info.size, m_EmotHolderTag);
    }

    /// <summary>
    /// Fills slot i with charNum copies of entry i's placeholder; with two placeholders of size 32,
    /// {0} becomes &lt;size=32&gt;-&lt;/size&gt;&lt;size=32&gt;-&lt;/size&gt;. The slots and
    /// m_ImagesInfoIndex come from the same UpdateQuadImage pass, so their counts match.
    /// </summary>
    protected void UpdateFinalText()
    {
        string outputText = outQuadTempBuilder.ToString();
        List<string> formats = new List<string>();
        for (int i = 0; i < m_ImagesInfoIndex.Count; i++)
        {
            EmojiInfo info = m_ImagesInfoIndex[i];
            int charNum = info.charNum;
            string holders = "";
            for (int j = 0; j < charNum; j++)
            {
                holders += GetTextHolder(info);
            }
            formats.Add(holders);
        }
        object[] target_0 = formats.ToArray();
        string finalOutput = string.Format(outputText, target_0);
        m_CacheText = finalOutput;
        // Setting base.text marks the graphic dirty, so the mesh is built later through
        // OnPopulateMesh.
        base.text = finalOutput;
        if (m_RebuildVerticalImmediate)
        {
            LayoutRebuilder.ForceRebuildLayoutVerticalImmediate(rectTransform);
        }
        if (m_RebuildHorizontalImmediate)
        {
            LayoutRebuilder.ForceRebuildLayoutHorizontalImmediate(rectTransform);
        }
    }

    /// <summary>
    /// Same as UpdateFinalText, but it runs from inside the mesh build. In a canvas rebuild it writes
    /// m_Text directly so that the base.text setter does not dirty the graphic during the rebuild;
    /// either way the build's end clears the dirty mark, so the mesh is built again at once.
    /// </summary>
    protected void RebuidOutputText()
    {
        string outputText = outQuadTempBuilder.ToString();
        List<string> formats = new List<string>();
        for (int i = 0; i < m_ImagesInfoIndex.Count; i++)
        {
            EmojiInfo info = m_ImagesInfoIndex[i];
            int charNum = info.charNum;
            string holders = "";
            for (int j = 0; j < charNum; j++)
            {
                holders += GetTextHolder(info);
            }
            formats.Add(holders);
        }
        object[] target_0 = formats.ToArray();
        string finalOutput = string.Format(outputText, target_0);
        m_CacheText = finalOutput;
        if (CanvasUpdateRegistry.IsRebuildingGraphics() || CanvasUpdateRegistry.IsRebuildingLayout())
        {
            m_Text = finalOutput;
        }
        else
        {
            base.text = finalOutput;
        }

        UpdateGeometry();
    }

    /// <summary>
    /// Builds the glyph mesh from m_CacheText as Text does, then in order finds link hit boxes,
    /// appends underline quads after all glyphs and places emoticons over placeholder vertices.
    /// Appending underlines last keeps glyph vertex indices unchanged for the emoticon pass.
    /// </summary>
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        if (font == null)
        {
            return;
        }

        // Blocks Text's font-texture-rebuilt callback while the generator may change the font
        // texture; it is cleared again at the end.
        m_DisableFontTextureRebuiltCallback = true;

        var rect = rectTransform.rect;
        Vector2 extents = rect.size;

        var settings = GetGenerationSettings(extents);
        cachedTextGenerator.PopulateWithErrors(m_CacheText, settings, gameObject);

        var verts = cachedTextGenerator.verts;
        float unitsPerPixel = 1 / pixelsPerUnit;
        int vertCount = verts.Count;

        // We have no verts to process just return (case 1037923)
        if (vertCount <= 0)
        {
            toFill.Clear();
            return;
        }

        // Offset that snaps the first vertex to a pixel, applied to all vertices when non-zero.
        Vector2 roundingOffset = new Vector2(verts[0].position.x, verts[0].position.y) * unitsPerPixel;
        roundingOffset = PixelAdjustPoint(roundingOffset) - roundingOffset;

        toFill.Clear();
        if (roundingOffset != Vector2.zero)
        {
            for (int i = 0; i < vertCount; ++i)
            {
                // Every four generator vertices form one quad.
                int tempVertsIndex = i & 3;
                m_TempVerts[tempVertsIndex] = verts[i];
                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                m_TempVerts[tempVertsIndex].position.x += roundingOffset.x;
                m_TempVerts[tempVertsIndex].position.y += roundingOffset.y;
                if (tempVertsIndex == 3)
                    toFill.AddUIVertexQuad(m_TempVerts);
            }
        }
        else
        {
            for (int i = 0; i < vertCount; ++i)
            {
                int tempVertsIndex = i & 3;
                m_TempVerts[tempVertsIndex] = verts[i];
                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                if (tempVertsIndex == 3)
                    toFill.AddUIVertexQuad(m_TempVerts);
            }
        }

        UIVertex vert = new UIVertex();
        foreach (var hrefInfo in m_HrefInfos)
        {
            hrefInfo.boxes.Clear();
            // A start beyond the generated vertices, for example text cut off by overflow, leaves
            // the link without boxes, so it cannot be clicked.
            if (hrefInfo.startIndex >= toFill.currentVertCount)
            {
                continue;
            }

            toFill.PopulateUIVertex(ref vert, hrefInfo.startIndex);
            var pos = vert.position;
            var bounds = new Bounds(pos, Vector3.zero);
            for (int i = hrefInfo.startIndex, m = hrefInfo.endIndex; i < m; i++)
            {
                if (i >= toFill.currentVertCount)
                {
                    break;
                }

                toFill.PopulateUIVertex(ref vert, i);
                pos = vert.position;
                // A vertex left of the box's left edge means the name continued on a new line: the
                // finished box is stored and a new one started. Truncating to int ignores sub-unit
                // differences.
                if ((int)pos.x < (int)bounds.min.x) // 换行重算bounds
                {
                    hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
                    bounds = new Bounds(pos, Vector3.zero);
                }
                else
                {
                    bounds.Encapsulate(pos); // 扩大bounds
                }
            }
            // The box of the last, or only, line.
            hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
        }

        //添加下划线
        foreach (var hrefInfo in m_HrefInfos)
        {
            if (hrefInfo.underline == true)
            {
                foreach (var rectinfo in hrefInfo.boxes)
                {
                    AddUnderLine(toFill, rectinfo, hrefInfo);
                }
            }
        }

        UIVertex vert0 = new UIVertex();
        UIVertex vert1 = new UIVertex();
        UIVertex vert2 = new UIVertex();
        UIVertex vert3 = new UIVertex();

        // rectHeight holds the height and rectWidth holds the width, and they are used that way in
        // the pivot correction below.
        float rectHeight = rectTransform.sizeDelta.y;
        float rectWidth = rectTransform.sizeDelta.x;

        int offsetIndex = 0;
        bool isRebuild = false;

        for (int i = 0; i < m_ImagesInfoIndex.Count; i++)
        {
            EmojiInfo info = m_ImagesInfoIndex[i];
            int charNum = info.charNum;
            // offsetIndex shifts entries that follow a lengthened run by the vertices it added;
            // the shifted indices are stored back at the write-back below.
            info.startIndex += offsetIndex;
            info.endIndex += offsetIndex;
            int startchar = info.startIndex;
            RectTransform emot = info.emotInfo.EmotIcon.rectTransform;
            Vector2 orginSize = emot.sizeDelta;

            bool bLineStart = false;
            // Starting at negative infinity keeps the first quad from ever counting as a wrap.
            float left = float.NegativeInfinity;
            float right = 0.0f;
            float top = 0.0f;
            float bottom = 0.0f;

            int indexLineStart = 0;
            int charAccumulation = 0;

            for (int j = 0; j < charNum * 4; j += 4)
            {
                if (startchar + j >= toFill.currentVertCount ||
                    startchar + j + 1 >= toFill.currentVertCount ||
                    startchar + j + 2 >= toFill.currentVertCount ||
                    startchar + j + 3 >= toFill.currentVertCount)
                {
                    break;
                }

                toFill.PopulateUIVertex(ref vert0, startchar + j);
                toFill.PopulateUIVertex(ref vert1, startchar + j + 1);
                toFill.PopulateUIVertex(ref vert2, startchar + j + 2);
                toFill.PopulateUIVertex(ref vert3, startchar + j + 3);

                float x1 = vert0.position.x;
                float x2 = vert1.position.x;
                float x3 = vert3.position.x;

                float y1 = vert0.position.y;
                float y2 = vert2.position.y;
                float y3 = vert3.position.y;
                // First quad, or a quad left of the first, starts a line. Example with m_EmotChar
                // 2 and charNum 2: if the second quad wraps, accumulation is 1 and 2 != 3, so the
                // run grows to 3 placeholders, later entries shift by 4 vertices and the mesh is
                // rebuilt. If in the rebuilt pass the second quad again starts the new line, 3 ==
                // 3, so the box restarts there and the icon covers the last two placeholders.
                if (!bLineStart || left > x1)
                {
                    if (!bLineStart)
                    {
                        indexLineStart = startchar;
                    }
                    bLineStart = true;
                    charAccumulation = 1;
                    int accumulation = j / 4;
                    //左边那个点小于之前记录的最左边的值，触发换行逻辑,并且只有大于1的时候才会换行
                    if (left > x1 && charNum != accumulation + m_EmotChar)
                    {
                        offsetIndex = offsetIndex + j;
                        info.startIndex = info.startIndex;
                        info.endIndex += j;
                        isRebuild = true;
                        info.charNum = accumulation + m_EmotChar;
                        break;
                    }
                    // Quad vertices 0 and 3 give the left edge, 1 the right, 2 and 3 the bottom,
                    // and 0 and 3 the top.
                    left = Math.Min(x1, x3);
                    right = Math.Max(x1, x2);
                    bottom = Math.Min(y2, y3);
                    top = Math.Max(y1, y3);
                }
                else
                {
                    right = Math.Max(x1, x2);
                    charAccumulation++;
                    // Stops once m_EmotChar quads on one line have been measured.
                    if (charAccumulation >= m_EmotChar)
                    {
                        break;
                    }
                }
            }
            // The write-back is needed because info is a copy of the struct.
            m_ImagesInfoIndex[i] = info;
            // Skipped for this and every later entry once a rebuild is pending; the rebuilt pass
            // places them.
            if (!isRebuild && bLineStart)
            {
                if (indexLineStart < toFill.currentVertCount)
                {
                    toFill.PopulateUIVertex(ref vert0, indexLineStart);
                    var pos = vert0.position;
                    // Moves every placeholder vertex onto the first one, so the placeholder quads
                    // have no area and only the icon shows.
                    for (int j = 1; j < charNum * 4; j++)
                    {
                        int ch = indexLineStart + j;
                        if (ch < toFill.currentVertCount)
                        {
                            toFill.PopulateUIVertex(ref vert0, ch);
                            vert0.position = pos;
                            toFill.SetUIVertex(vert0, ch);
                        }
                    }
                }
                Vector2 pivot = this.rectTransform.pivot;
                float centerY = (bottom + top) * 0.5f;
                float centerX = (left + right) * 0.5f;
                // Mesh positions are relative to the pivot while the code measures
                // anchoredPosition from the parent's center, so a pivot of 0 or 1 shifts by half
                // the size. Example: pivot y 1, height 100 and center y -20 give anchoredPosition
                // y 30.
                if (pivot.y == 1f || pivot.y == 0f)
                {
                    centerY = ((pivot.y != 1f) ? (centerY - rectHeight * 0.5f) : (centerY + rectHeight * 0.5f));
                }
                if (pivot.x == 1f || pivot.x == 0f)
                {
                    centerX = ((pivot.x != 1f) ? (centerX - rectWidth * 0.5f) : (centerX + rectWidth * 0.5f));
                }
                emot.anchoredPosition = new Vector2(centerX, centerY);
            }
        }
        m_DisableFontTextureRebuiltCallback = false;
        // RebuidOutputText formats the lengthened runs and calls UpdateGeometry, which runs this
        // method again; when that pass finds no new wrap it calls m_RebuildFinishAction and clears
        // m_IsRebuild.
        if (isRebuild)
        {
            m_IsRebuild = true;
            RebuidOutputText();
        }
        else
        {
            if (m_IsRebuild == true)
            {
                if (m_RebuildFinishAction != null)
                {
                    m_RebuildFinishAction();
                }
                m_IsRebuild = false;
            }
            else
            {
                if (m_BuildFinishAction != null)
                {
                    m_BuildFinishAction();
                }
            }
        }
    }

    protected void AddUnderLineMaterial(bool underline)
    {
        if (underline)
        {

            // A material that was set explicitly is kept; the underline material only replaces
            // none or the default.
            if (material == null || material == Graphic.defaultGraphicMaterial)
            {
                Material mat;
                if (VELNOZO.GUIConfig.Instance.GetMaterial("UI-Unlit-TextUnderline", out mat))
                {
                    material = mat;
                }
            }
        }
    }

    /// <summary>
    /// Draws a quad m_UnLineHeight tall in the link's color hanging below the box's bottom-left
    /// corner; offsetX widens it.
    /// </summary>
    private void AddUnderLine(VertexHelper toFill, Rect rect, HrefInfo hrefInfo, float offsetX = 0)
    {
        var xy = rect.min;
        float width = rect.width + offsetX;
        float height = m_UnLineHeight;
        var color = hrefInfo.color;
        m_TempVerts[0].color = color;
        m_TempVerts[0].position = xy + new Vector2(0, 0);
        m_TempVerts[0].uv1 = Vector2.one;
        m_TempVerts[1].color = color;
        m_TempVerts[1].position = xy + new Vector2(width, 0);
        m_TempVerts[1].uv1 = Vector2.one;
        m_TempVerts[2].color = color;
        m_TempVerts[2].position = xy + new Vector2(width, -height);
        m_TempVerts[2].uv1 = Vector2.one;
        m_TempVerts[3].color = color;
        m_TempVerts[3].position = xy + new Vector2(0, -height);
        m_TempVerts[3].uv1 = Vector2.one;
        toFill.AddUIVertexQuad(m_TempVerts);
    }

    public void SetItemClick(UnityAction action)
    {
        mItemAction = action;
    }

    public void SetBuildFinishAction(UnityEngine.Events.UnityAction action)
    {
        m_BuildFinishAction = action;
    }

    public void SetReBuildFinishAction(UnityEngine.Events.UnityAction action)
    {
        m_RebuildFinishAction = action;
    }

    /// <summary>
    /// The first link box containing the point wins and consumes the click; a click outside every
    /// box goes to the item action instead. Errors in the link handler are logged, not thrown.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 position;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            rectTransform, eventData.position, eventData.pressEventCamera,
            out position);

        foreach (var hrefInfo in m_HrefInfos)
        {
            var boxes = hrefInfo.boxes;
            for (var i = 0; i < boxes.Count; ++i)
            {
                if (boxes[i].Contains(position))
                {
                    try
                    {
                        Common.SharedSingletonBehaviour<Framework.GameInvokeInterface>.Instance.OnTouchLink(hrefInfo.name, hrefInfo.val);
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.LogException(e);
                    }
                    return;
                }
            }
        }
        if (mItemAction != null)
        {
            mItemAction();
        }
    }

    /// <summary>
    /// Builds the shared template once: an inactive object whose disabled Image is driven by a
    /// SpriteAnimationPlayer, both wired into an EmotInfo.
    /// </summary>
    protected void CreateEmotPrefab()
    {
        if (emotPrefab == null)
        {
            GameObject emotGo = new GameObject();
            RectTransform rectTransform = emotGo.AddComponent<RectTransform>();
            rectTransform.localPosition = UnityEngine.Vector3.zero;
            rectTransform.localScale = UnityEngine.Vector3.one;
            Image image = emotGo.AddComponent<Image>();
            image.enabled = false;
            SpriteAnimationPlayer anim = emotGo.AddComponent<SpriteAnimationPlayer>();
            anim.enabled = true;
            anim.visualize = image;

            emotPrefab = emotGo.AddComponent<EmotInfo>();
            emotPrefab.AnimationPlayer = anim;
            emotPrefab.EmotIcon = image;

            emotGo.SetActive(false);
        }
    }

    /// <summary>
    /// Takes the oldest pooled emoticon or clones the template, then parents it under this text
    /// with a reset local transform. The local function assigns emotInfo through the closure, so
    /// the returned value is set on both paths.
    /// </summary>
    protected EmotInfo GetEmotInfo()
    {
        CreateEmotPrefab();

        EmotInfo emotInfo = null;
        var emotRect = open();

        emotRect.SetParent(rectTransform);
        emotRect.localPosition = UnityEngine.Vector3.zero;
        emotRect.localRotation = UnityEngine.Quaternion.identity;
        emotRect.localScale = UnityEngine.Vector3.one;
        return emotInfo;

        UnityEngine.RectTransform open()
        {
            if (m_EmotPool.Count > 0)
            {
                emotInfo = m_EmotPool[0];
                m_EmotPool.RemoveAt(0);
                return emotInfo.gameObject.GetComponent<RectTransform>();
            }

            var clone = CloneUtility.CloneGameObject(emotPrefab.gameObject);
            clone.layer = gameObject.layer;
            clone.name = $"";
            var cloneRect = clone.GetComponent<RectTransform>();
            emotInfo = clone.GetComponent<EmotInfo>();
            emotInfo.SetName();
            return cloneRect;
        }
    }

    /// <summary>
    /// The Contains check keeps one pool entry per object even if it is recycled twice.
    /// </summary>
    protected void RecycleEmotInfo(EmotInfo emotInfo)
    {
        if (emotInfo == null)
        {
            return;
        }
        emotInfo.Recycle();
        if (!m_EmotPool.Contains(emotInfo))
        {
            m_EmotPool.Add(emotInfo);
        }
    }

    public void Recycle()
    {
        Recycle_Impl();
    }

    /// <summary>
    /// Returns every current emoticon to the pool and forgets their entries; link infos are cleared
    /// by GetOutputText, not here.
    /// </summary>
    public void Recycle_Impl()
    {
        for (int i = 0; i < m_ImagesInfoIndex.Count; i++)
        {
            RecycleEmotInfo(m_ImagesInfoIndex[i].emotInfo);
        }
        m_ImagesInfoIndex.Clear();
    }

    /// <summary>
    /// Logs the UTF-8 byte count of m_EmotHolderTag.
    /// </summary>
    public void TestSize()
    {
        int bytes = System.Text.Encoding.UTF8.GetByteCount(m_EmotHolderTag);
        UnityEngine.Debug.LogFormat("占{0}个字节", bytes);
    }
}
