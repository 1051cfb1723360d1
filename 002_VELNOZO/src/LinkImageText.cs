/*
 * Extends Unity's Text so a raw string can carry inline icons and tappable links. Setting text or
 * rawText runs UpdateRawText. GetOutputText turns each <a;...;/> tag into a coloured name and
 * records its vertex range. UpdateQuadImage turns each quad-...-quad token into a numbered format
 * slot with a pooled EmotInfo, and SetFinalText fills the slots with sized placeholder characters
 * and assigns base.text. OnPopulateMesh builds the glyph mesh, derives link hit boxes and
 * underlines, hides each icon's placeholder glyphs and moves its EmotInfo over them, and when a
 * placeholder run straddles a line break it widens that run and reapplies the text at end of
 * frame. OnPointerClick tests the link boxes and otherwise runs an item callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Common;
using VELNOZO;
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[AddComponentMenu("UI/LinkImageText", 10)]
public class LinkImageText : Text, IPointerClickHandler {
    
    // ReSharper disable once SA1401
    protected readonly List<EmotInfo> m_EmotPool = new List<EmotInfo>();

    private UnityAction mItemAction;
    /// <summary>
    /// One entry per icon of the current text, in text order; its vertex indices assume four
    /// vertices per visible character, and OnPopulateMesh may shift them and raise charNum when a
    /// placeholder run wraps.
    /// </summary>
    private readonly List<EmojiInfo> m_ImagesInfoIndex = new List<EmojiInfo>();
    /// <summary>
    /// Link entries rebuilt by GetOutputText; OnPopulateMesh refills their boxes on each mesh pass
    /// and OnPointerClick reads them.
    /// </summary>
    private readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();
    /// <summary>
    /// Unprocessed text last assigned; base.text holds the processed string that is actually
    /// rendered.
    /// </summary>
    private string m_rawText = "";
    /// <summary>
    /// Scratch quad reused both for copying glyph vertices and for building underline quads.
    /// </summary>
    private readonly UIVertex[] m_TempVerts = new UIVertex[4];
    private Vector2 mGenetationVector2;
    /// <summary>
    /// Width captured in Awake and used by UpdateHeight as the layout width.
    /// </summary>
    public float orginWidth;
    public float _unLineHeight = 2;
    /// <summary>
    /// Number of placeholder characters each icon occupies in the final text; each placeholder adds
    /// one glyph quad of four vertices to the icon's range.
    /// </summary>
    public int m_EmotChar = 2;
    /// <summary>
    /// Icon size used when the token gives none; it is also the value written into the
    /// placeholder's size tag.
    /// </summary>
    public int m_EmotSize = 32;
    public string m_EmotHolderTag = "-";
    /// <summary>
    /// Format for one placeholder; {0} receives the icon's size, so the placeholder glyph takes up
    /// roughly the icon's room.
    /// </summary>
    public string m_EmotHolderFmt = "<size={0}>-</size>";
    protected StringBuilder outQuadTempBuilder = new StringBuilder();
    private Coroutine mCoroutine;

    protected override void Awake() {
        base.Awake();
        // Records the width set on the rect before any UpdateHeight call resizes it.
        orginWidth = rectTransform.sizeDelta.x;
    }
    //限宽值
    public int limitWidthMax = 100;

    /// <summary>
    /// The getter returns the processed string while the setter compares against the raw one, so
    /// assigning the same raw text again is skipped, but writing back the getter's value
    /// reprocesses it.
    /// </summary>
    public override string text {
        get { return base.text; }
        set {
            if (m_rawText == value)
                return;
            rawText = value;
        }
    }

    public string rawText {
        get { return m_rawText; }
        set {
            m_rawText = value;
            UpdateRawText();
        }
    }

    /// <summary>
    /// Order matters: old icons return to the pool first, links are parsed while the icon tokens
    /// are still in the text, and SetFinalText needs the template and icon list that
    /// UpdateQuadImage leaves behind.
    /// </summary>
    public void UpdateRawText() {
        Recycle();
        string outputText = GetOutputText(m_rawText);
        UpdateQuadImage(outputText);
        SetFinalText();
    }

    /// <summary>
    /// Runs only when isLayoutHeight is set. Width is orginWidth, or the preferred width when
    /// isLayoutMinWidth is set and the text needs less.
    /// </summary>
    public void UpdateHeight() {
        if (!isLayoutHeight)
            return;
        var height = LayoutUtility.GetPreferredHeight(rectTransform);
        var width = orginWidth;
        var preferwidth = LayoutUtility.GetPreferredWidth(rectTransform);
        if (isLayoutMinWidth && orginWidth > preferwidth) {
            width = preferwidth;
        }
        
        var vec2 = new Vector2(width, height);
        if (rectTransform.sizeDelta != vec2)
            rectTransform.sizeDelta = vec2;
        // Preferred height is read again because the new width can change how the text wraps and
        // so its height.
        var height2 = LayoutUtility.GetPreferredHeight(rectTransform);
        if (height2!=height) {
            rectTransform.sizeDelta = new Vector2(width, height2);
        }
    }

    /// <summary>
    /// Removes colour, link, bold and italic tags plus newline, tab and carriage return, giving the
    /// string whose length is used for vertex counting; size tags and spaces are left in.
    /// </summary>
    private string ReplaceRichText(string str) {
        str = Regex.Replace(str, "<color=(.+?)>", "");
        str = str.Replace("</color>", "");
        str = Regex.Replace(str, "<a href=(.+?)>", "");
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

    /// <summary>
    /// Rebuilds the mesh now without reprocessing the text.
    /// </summary>
    public void UpdateRepeat() {
        this.UpdateGeometry();
    }

    /// <summary>
    /// When the text contains a CJK character, each ASCII space outside &lt;...&gt; tags becomes a
    /// no-break space (U+00A0); spaces inside tags are kept, so tags stay parseable. Other text
    /// comes back unchanged, and null or empty is returned as is.
    /// </summary>
    private string ConvertSBC(string input) {
        if (string.IsNullOrEmpty(input)) {
            return input;
        }
        // Uses the static s_TextBuilder shared by all instances; the result becomes a string
        // before any caller reuses the builder.
        s_TextBuilder.Length = 0;
        var replaceFlag = true;
        bool chepaiTextFlag = IsChineseText(input);
        for (int i = 0; i < input.Length; i++) {
            var c = input[i];
            if (c == '<') {
                replaceFlag = false;
            } else if (c == '>') {
                replaceFlag = true;
            } else if (replaceFlag && c == ' ') {
                //半角空格
                if (chepaiTextFlag) {
                    c = '\u00A0';
                }
            }
            s_TextBuilder.Append(c);
        }

        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// After the base marks the mesh dirty, re-evaluates whether the text overflows one line.
    /// </summary>
    public override void SetVerticesDirty() {
        base.SetVerticesDirty();
        CheckLine();
    }

    /// <summary>
    /// Tags and line breaks are stripped first; true when any remaining character lies in
    /// U+4E00–U+9FFF or U+3000–U+303F, with ordinary, no-break and ideographic spaces skipped.
    /// </summary>
    bool IsChineseText(string text) {
        if (string.IsNullOrEmpty(text)) {
            return false;
        }

        var content = ReplaceRichText(text);
        if (string.IsNullOrEmpty(content)) {
            return false;
        }
        foreach (char c in content) {
            if (c == ' ' || c == '\u00A0' || c == '\u3000') {
                continue;
            }
            if (IsChineseChar(c)) {
                return true;
            }
        }
        return false;
    }
    bool IsChineseChar(char c) {
        return (c >= 0x4E00 && c <= 0x9FFF) || (c >= 0x3000 && c <= 0x303F);
    }
    /// <summary>
    /// Counts only ASCII spaces; no-break spaces produced by ConvertSBC are not counted.
    /// </summary>
    int CountSpaces(string str) {
        int count = 0;
        foreach (char c in str) {
            if (c == ' ') {
                count++;
            }
        }
        return count;
    }
    /// <summary>
    /// Text between tokens goes to outQuadTempBuilder with braces doubled. imgListIndex counts
    /// visible non-space characters before the token plus m_EmotChar for each earlier icon, and
    /// four vertices per character give the icon's first vertex. Example with m_EmotChar 2: for "ab
    /// quad-ani=3-quad", "ab " gives 2 visible characters, so startIndex is 8 and endIndex is 8 + 4
    /// + 3 = 15.
    /// </summary>
    protected void UpdateQuadImage(string outputText) {
        Recycle_Impl();
        var lastIndex = 0;
        int imgListIndex = 0;
        s_TextBuilder.Length = 0;
        outQuadTempBuilder.Length = 0;
        int outEmoIndex = 0;
        foreach (Match match in s_ImageRegex.Matches(outputText))
        {
            var tempStr = outputText.Substring(lastIndex, match.Index - lastIndex);
            s_TextBuilder.Append(tempStr);
            outQuadTempBuilder.Append(tempStr.Replace("{", "{{").Replace("}", "}}"));
            string tempRepace = ReplaceRichText(tempStr);
            int spaceCount = CountSpaces(tempRepace);
            imgListIndex += tempRepace.Length - spaceCount;
            var imageStartIndex = imgListIndex * 4;
            lastIndex = match.Index + match.Length;
            // The icon object is taken and parented to this text before its settings are parsed.
            EmotInfo emotInfo = GetEmotInfo();

            /**************************************************************/
            /***************Mark:取出自定义的内容--begin***************************/
            string[] emotTypeList = match.Groups[1].Value.Split('-');
            // Settings inside a token are separated by '-' and each is key=value; a part without
            // exactly one '=' is ignored. Example: quad-icon=star,24-quad yields key icon, name
            // star and size 24.
            int emotSize = m_EmotSize;
            
            for (int j = 0; j < emotTypeList.Length; j++) {
                string element = emotTypeList[j];
                string[] emots = element.Split('=');
                if (emots != null && emots.Length == 2) {
                    string emot = emots[0];
                    //this is ani
                    if ("ani" == emot) {
                        // An ani setting selects an animation by id; with m_OrginEmotSize the size
                        // comes from SpriteConfig for that id, otherwise the current emotSize is
                        // used.
                        string aniIdStr = emots[1];
                        emotInfo.SetAnimation(aniIdStr);

                        if (m_OrginEmotSize) {
                            //如果是使用原始大小 则 重新拿取 表情大小
                            emotSize = SpriteConfig.Instance().LookupSpriteAnimation(aniIdStr).size;
                        }
                        emotInfo.SetSize(new Vector2(emotSize, emotSize));
                    } else if ("icon" == emot) {
                        //this is icon
                        string[] iconInfoStr = emots[1].Split(",".ToCharArray());
                        string iconName = iconInfoStr[0];
                        bool useOrginSize = m_OrginEmotSize;
                        //info中自带了大小则用info中自带的
                        if (!useOrginSize && iconInfoStr.Length >= 2)
                        {
                            // A size that fails to parse leaves emotSize at its current value.
                            try
                            {
                                emotSize = Convert.ToInt32(iconInfoStr[1]);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        
                        //尽可能强制使用原始大小，因为用了比原始更大的值，可能会因为Atlas加了Padding，不是整数倍而产生模糊. emotSize依然很重要，这样是为了把hold的数量增加，因为Padding
                        if (useOrginSize)
                        {
                            // Here the size from SpriteConfig only sets the placeholder size;
                            // SetSize is not called for the icon.
                            emotSize = SpriteConfig.Instance().GetSpriteSize(iconName);
                        }
                        else
                        {
                            emotInfo.SetSize(new Vector2(emotSize, emotSize));
                        }
                        //loadicon放到size之后，因为update中构建图片的时候会用size，原有的问题是少一个调整size的过程
                        emotInfo.LoadIcon(iconName, useOrginSize);
                    }
                }
            }
            /***************取出自定义的内容--end***************************/
            /**************************************************************/

            imgListIndex += m_EmotChar;

            for (int i = 0; i < m_EmotChar; i++) {
                s_TextBuilder.Append(m_EmotHolderTag);
            }

            // A numbered format slot is written instead of the placeholder text; SetFinalText
            // fills slot {n} with the n-th emoji's size tags through string.Format. Literal braces
            // in the text are doubled so they stay literal.
            outQuadTempBuilder.Append(string.Format("{{{0}}}", outEmoIndex));
            outEmoIndex++;
            // size is the placeholder size, which SetFinalText writes into every placeholder of
            // this icon.
            EmojiInfo info = new EmojiInfo
            {
                startIndex = imageStartIndex,
                endIndex = imageStartIndex + (m_EmotChar - 1) * 4 + 3,
                emotInfo = emotInfo,
                charNum = m_EmotChar,
                size = emotSize
            };
            m_ImagesInfoIndex.Add(info);
        }

        // Trailing text is escaped the same way, so a string without tokens becomes a template
        // with no slots and string.Format only unescapes its braces.
        string lastTxt = outputText.Substring(lastIndex, outputText.Length - lastIndex);
        string repaceTxt = ReplaceRichText(lastTxt);
        imgListIndex += repaceTxt.Length;
        s_TextBuilder.Length = 0;
        outQuadTempBuilder.Append(lastTxt.Replace("{", "{{").Replace("}", "}}"));
    }

    //是否边界
    protected void CheckLine() {
        var isNowMultilLine = IsMultiLine;
        var realpreferwidth = preferredWidth;
        if (0 == realpreferwidth) {
            return;
        }
        if (realpreferwidth > rectTransform.rect.width) {
            IsMultiLine = true;
        } else {
            IsMultiLine = false;
        }
        //状态发生变化才invoke
        if (null != m_MulitLineAction && isNowMultilLine != IsMultiLine) {
            m_MulitLineAction.Invoke(IsMultiLine);
        }
    }

    /// <summary>
    /// 根据大小计算图片文本
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private string GetTextHolder(EmojiInfo info) {
        // Example: with the default format and size 24 this returns <size=24>-</size>.
        return string.Format(m_EmotHolderFmt, info.size);
    }

    /// <summary>
    /// Builds one holder per icon, charNum copies of GetTextHolder, and substitutes them into the
    /// {n} slots. Assigning base.text bypasses the text setter, so nothing is reprocessed.
    /// StopAllCoroutines cancels a pending StartSetFinalText so it cannot later overwrite this
    /// text.
    /// </summary>
    protected void SetFinalText() {
        string tempsample = outQuadTempBuilder.ToString();
        string sample = "";

        List<string> holders = new List<string>();
        for (int i = 0; i < m_ImagesInfoIndex.Count; i++) {
            var info = m_ImagesInfoIndex[i];
            var charNum = info.charNum;
            var holder = "";
            for (int j = 0; j < charNum; j++) {
                holder += GetTextHolder(info);
            }

            holders.Add(holder);
        }

        sample = string.Format(tempsample, holders.ToArray());
        this.StopAllCoroutines();
        base.text = sample;
        UpdateHeight();
        if (m_RebuildImmediate) {
            UpdateGeometry();
        }
    }

    /// <summary>
    /// Same substitution as SetFinalText, picking up charNum values raised by OnPopulateMesh, but
    /// it waits until end of frame before assigning and does not call UpdateHeight.
    /// </summary>
    protected IEnumerator StartSetFinalText() {
        string tempsample = outQuadTempBuilder.ToString();
        string sample = "";

        List<string> holders = new List<string>();
        for (int i = 0; i < m_ImagesInfoIndex.Count; i++) {
            var info = m_ImagesInfoIndex[i];
            var charNum = info.charNum;
            var holder = "";
            for (int j = 0; j < charNum; j++) {
                holder += GetTextHolder(info);
            }

            holders.Add(holder);
        }

        sample = string.Format(tempsample, holders.ToArray());
        yield return Yielders.EndOfFrame;
        base.text = sample;
        if (m_RebuildImmediate) {
            UpdateGeometry();
        }
    }

    /// <summary>
    /// One inactive template shared by every LinkImageText instance, created lazily by
    /// CreateEmotPrefab.
    /// </summary>
    private static EmotInfo emotPrefab;
    
    protected bool HasLineShader = false;
    protected bool IsMultiLine = false;
    protected UnityAction<bool> m_MulitLineAction = null;
    protected UnityAction m_BuildFinishAction = null;
    bool? isErr=null;
    /// <summary>
    /// When set, icon sizes are read from SpriteConfig instead of the token or m_EmotSize.
    /// </summary>
    public bool m_OrginEmotSize = false;
    
    /// <summary>
    /// When set, SetFinalText and StartSetFinalText also call UpdateGeometry right after assigning
    /// the text.
    /// </summary>
    public bool m_RebuildImmediate = false;
    public bool limitLayout = false;
    public bool isLayoutHeight = false;
    public bool isLayoutMinWidth = false;

    /// <summary>
    /// Follows Text.OnPopulateMesh for the glyph quads, then adds link boxes and underlines, then
    /// places icons. Underline quads are appended after every glyph quad, so the glyph vertex
    /// indices stored for links and icons stay valid.
    /// </summary>
    protected override void OnPopulateMesh(VertexHelper toFill) {
        //异常检测
        if (font == null) {
            return;
        }
        // As in base Text, font-texture-rebuilt notifications are ignored while the mesh is built;
        // the flag is cleared again near the end.
        m_DisableFontTextureRebuiltCallback = true;
        Rect rect = rectTransform.rect;
        Vector2 extents = rect.size;
        TextGenerationSettings generationSettings = GetGenerationSettings(extents);
        cachedTextGenerator.PopulateWithErrors(this.text, generationSettings, gameObject);
        // Apply the offset to the vertices
        IList<UIVertex> verts = cachedTextGenerator.verts;
        float unitsPerPixel = 1f/pixelsPerUnit;
        int vertCount = verts.Count;

        // We don't care if we created an empty string
        if (vertCount <= 0)
        {
            toFill.Clear();
            return;
        }

        // Pixel snapping as in base Text: the first vertex's offset to the nearest pixel is added
        // to every vertex.
        Vector2 roundingOffset = new Vector2(verts[0].position.x, verts[0].position.y) * unitsPerPixel;
        roundingOffset = PixelAdjustPoint(roundingOffset) - roundingOffset;
        toFill.Clear();
        if (roundingOffset != Vector2.zero)
        {
            for (int i = 0; i < vertCount; ++i)
            {
                // i & 3 picks the corner inside the current quad; a finished quad is emitted on
                // every fourth vertex.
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

        // Vertices in [startIndex, endIndex) are merged into boxes in local coordinates; a link
        // starting past the mesh end gets no box, and a range running past the end is cut off.
        foreach (var hrefInfo in m_HrefInfos)
        {
            hrefInfo.boxes.Clear();
            if (hrefInfo.startIndex >= toFill.currentVertCount)
            {
                continue;
            }

            // 将超链接里面的文本顶点索引坐标加入到包围盒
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
                if ((int)pos.x < (int) bounds.min.x) // 换行重算包围盒
                {
                    hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
                    bounds = new Bounds(pos, Vector3.zero);
                }
                else
                {
                    bounds.Encapsulate(pos); // 扩展包围盒
                }
            }
            hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
        }

        foreach(var hrefInfo in m_HrefInfos)
        {
            if (hrefInfo.underline)
                foreach (var box in hrefInfo.boxes)
                {
                    AddUnderLine(toFill, box, hrefInfo);
                }
        }

        UIVertex holder = new UIVertex();
        UIVertex leftBottomVert = new UIVertex();
        UIVertex rightTopVert = new UIVertex();
        UIVertex rightBottomVert = new UIVertex();
        // Mesh y is measured from the pivot; half of this height moves it to the centre when the
        // pivot is at the top or bottom.
        float rectTransformDeltaSizeY = this.rectTransform.sizeDelta.y;
        int delIndexCount = 0;
        bool needRebuild = false;
        for (int emoIndex = 0; emoIndex < m_ImagesInfoIndex.Count; emoIndex++) {
            var imageInfo = m_ImagesInfoIndex[emoIndex];
            var holderCount = imageInfo.charNum;
            // delIndexCount holds the vertices added before this icon in this pass, because an
            // earlier icon gained placeholders and pushed later ones along.
            imageInfo.startIndex += delIndexCount;
            imageInfo.endIndex += delIndexCount;
            int startIndex = imageInfo.startIndex;
            RectTransform emotIconTransform = imageInfo.emotInfo.EmotIcon.rectTransform;
            var valid = false;
            
            // The first placeholder sets the left, top and bottom extents; later placeholders on
            // the same row only push the right edge.
            float leftMostX = float.NegativeInfinity;
            float rightMostX = 0;
            float downMostY = 0;
            float topMostY = 0;
            
            int tmpIndex = 0;
            int calCharCount = 0;
            
            //获取当前行的真实坐标顶点数量
            for (int i = 0; i < holderCount * 4; i += 4) {
                // Stops when the generator produced fewer vertices than the placeholders need.
                if ((startIndex + i >= toFill.currentVertCount) ||
                    (startIndex + i + 1 >= toFill.currentVertCount) ||
                    (startIndex + i + 2 >= toFill.currentVertCount) ||
                    (startIndex + i + 3 >= toFill.currentVertCount))
                {
                    break;
                }
                // We started the emoji replacement. Now we adjust the verts.
                // 4 verts per emoji holder char. Verts are always in same order (BL, TL, TR, BR).
                toFill.PopulateUIVertex(ref holder, (startIndex + i));
                toFill.PopulateUIVertex(ref leftBottomVert, (startIndex + i + 1));
                toFill.PopulateUIVertex(ref rightTopVert, (startIndex + i + 2));
                toFill.PopulateUIVertex(ref rightBottomVert, (startIndex + i + 3));

                //计算锚点坐标
                var verts0PositionX = holder.position.x;
                var verts1PositionX = leftBottomVert.position.x;
                var verts3PositionX = rightBottomVert.position.x;
            
                var verts0PositionY = holder.position.y;
                var verts2PositionY = rightTopVert.position.y;
                var verts3PositionY = rightBottomVert.position.y;
            
                //第一个数据
                if (!valid || leftMostX > verts0PositionX) {
                    if (!valid) {
                        tmpIndex = startIndex;
                    }

                    valid = true;
                    calCharCount = 1;
                    int imgIndex = i / 4;
                    // A placeholder left of the row start means the run wrapped. With m_EmotChar 2
                    // and charNum 2, if the second placeholder (i = 4, imgIndex 1) wraps, charNum
                    // becomes 3, startIndex moves 4 vertices to that placeholder and later icons
                    // shift by 4; after the rebuild its last two placeholders share a row. When
                    // charNum already equals imgIndex + m_EmotChar, the extents instead restart
                    // from this placeholder.
                    if (leftMostX > verts0PositionX && holderCount != imgIndex + m_EmotChar) {
                        delIndexCount += i;
                        //断行重新对齐
                        imageInfo.startIndex += i;
                        imageInfo.endIndex += i;
                        //右对齐
                        needRebuild = true;
                        imageInfo.charNum = imgIndex + m_EmotChar;
                        break;
                    }

                    leftMostX = Math.Min(verts0PositionX, verts3PositionX);
                    rightMostX = Math.Max(verts0PositionX, verts1PositionX);
                    downMostY = Math.Min(verts2PositionY, verts3PositionY);
                    topMostY = Math.Max(verts0PositionY, verts3PositionY);
                }
                //其他数据
                else {
                    rightMostX = Math.Max(verts0PositionX, verts1PositionX);
                    calCharCount++;
                    
                    if (calCharCount >= m_EmotChar) {
                        break;
                    }
                }
            }

            // EmojiInfo is a struct, so the changed copy is written back. Once any icon has needed
            // a rebuild, no icon after it in this pass is positioned.
            m_ImagesInfoIndex[emoIndex] = imageInfo;

            //赋值
            if (!needRebuild && valid) {
                //托挂表情顶点
                // 清空起点到后续几个顶点 
                if (tmpIndex < toFill.currentVertCount)
                {
                    toFill.PopulateUIVertex(ref vert,tmpIndex);
                    var pos = vert.position;
                    // Every vertex of the icon's last m_EmotChar placeholders but the first is
                    // collapsed onto the first one's position, so those glyphs draw nothing and
                    // only the icon shows.
                    for (int i = 1; i < m_EmotChar * 4; ++i)
                    {
                        var tmpIndex2 = tmpIndex + i;
                        if (tmpIndex2 < toFill.currentVertCount)
                        {
                            toFill.PopulateUIVertex(ref vert, tmpIndex2);
                            vert.position = pos;
                            toFill.SetUIVertex(vert, tmpIndex2);
                        }
                    }
                }
                //结合锚点对齐图片顶点
                var pivotPos = rectTransform.pivot;
                
                // Centre of the box spanned by the placeholders, in mesh coordinates relative to
                // this rect's pivot.
                var emotIconTransformAnchoredPositionY = (downMostY + topMostY) * 0.5f;
                var emotIconTransformAnchoredPositionX = (leftMostX + rightMostX) * 0.5f;

                //当同行下，下沉系数计算
                if (pivotPos.y == 1 || pivotPos.y == 0) {
                    // Only a pivot y of exactly 0 or 1 is corrected, by half of sizeDelta.y; x is
                    // used as is. The icon keeps the default centred anchors of the RectTransform
                    // added in CreateEmotPrefab.
                    emotIconTransformAnchoredPositionY =
                        pivotPos.y == 1
                            ? emotIconTransformAnchoredPositionY + rectTransformDeltaSizeY * 0.5f
                            : emotIconTransformAnchoredPositionY - rectTransformDeltaSizeY * 0.5f;
                }

                emotIconTransform.anchoredPosition =
                    new Vector2(emotIconTransformAnchoredPositionX, emotIconTransformAnchoredPositionY);
            }
        }

        m_DisableFontTextureRebuiltCallback = false;
        //不要放来构建，因为设置了会调用后续onpopulatemesh
        //放在populatemash构建时，
        if (needRebuild) {
            // A rebuild restarts StartSetFinalText with the raised charNum values;
            // m_BuildFinishAction fires only on a pass that needed no rebuild.
            StopAllCoroutines();
            StartCoroutine(StartSetFinalText());
        } else {
            if (null!=m_BuildFinishAction ) {
                m_BuildFinishAction.Invoke();
            }
        }
    }

    #region 主动底部黄色装饰线
    /// <summary>
    /// //主动加材质
    /// </summary>
    /// <param name="underline"></param>
    protected void AddUnderLineMaterial(bool underline) {
        // Only a missing or default material is replaced, and only if GUIConfig provides the
        // underline material; otherwise the material stays as it is.
        if (underline) {
            if (material == null || material == Graphic.defaultGraphicMaterial) {
                Material rightmaterial;
                if (GUIConfig.Instance.GetMaterial("UI-Unlit-TextUnderline", out rightmaterial)) {
                    this.material = rightmaterial;
                }
            }
        }
    }

    /// <summary>
    /// 添加下划线
    /// </summary>
    /// <param name="toFill"></param>
    /// <param name="rect"></param>
    /// <param name="hrefInfo"></param>
    /// <param name="offsetX"></param>
    private void AddUnderLine(VertexHelper toFill, Rect rect, HrefInfo hrefInfo, float offsetX = 0) {
        // Draws a bar of height _unLineHeight hanging below the box's bottom edge, as wide as the
        // box plus offsetX, in the link colour; every corner gets uv1 of (1,1).
        Vector2 pos = rect.min;
        var width = rect.width + offsetX;
        var height = _unLineHeight;
        Color color = hrefInfo.color;
        m_TempVerts[0].color = color;
        m_TempVerts[0].position = pos + new Vector2(0, 0);
        m_TempVerts[0].uv1 = Vector2.one;

        m_TempVerts[1].color = color;
        m_TempVerts[1].position = pos + new Vector2(width, 0);
        m_TempVerts[1].uv1 = Vector2.one;

        m_TempVerts[2].color = color;
        m_TempVerts[2].position = pos + new Vector2(width, -height);
        m_TempVerts[2].uv1 = Vector2.one;

        m_TempVerts[3].color = color;
        m_TempVerts[3].position = pos + new Vector2(0, -height);
        m_TempVerts[3].uv1 = Vector2.one;

        toFill.AddUIVertexQuad(m_TempVerts);
    }
    

    #endregion

    /// <summary>
    /// Parses link tags &lt;a;name;colorKey;underline;value;/&gt; after space conversion; each tag
    /// becomes the name wrapped in a colour tag whose code ColorSettings gives for the key, and
    /// underline is on only for "1".
    /// </summary>
    protected virtual string GetOutputText(string outputText) {
        outputText = ConvertSBC(outputText);
        // ConvertSBC has already produced its string, so the shared builder can be cleared for
        // reuse.
        s_TextBuilder.Length = 0;
        m_HrefInfos.Clear();
        if(string.IsNullOrEmpty(outputText) )
            return "";
        var lastIndex = 0;
        int indexText = 0;

        ColorSettings colorSettings = ColorSettings.Instance();
        foreach (Match match in s_HrefRegex.Matches(outputText)) {
            var tempStr = outputText.Substring(lastIndex, match.Index - lastIndex);
            int emotTxtLen = 0;
            // Icon tokens before the link are counted here by their full text but later become
            // m_EmotChar placeholders, so their extra characters are subtracted as vertices.
            // Example: quad-ani=3-quad has 15 characters; with m_EmotChar 2 it removes (15 − 2) ×
            // 4 = 52.
            foreach (Match emotEach in s_ImageRegex.Matches(tempStr))
            {
                emotTxtLen += (((Capture)emotEach).Length - m_EmotChar) * 4;
            }
            s_TextBuilder.Append(tempStr);
            var name = match.Groups[1].Value;
            var colorStr = match.Groups[2].Value;
            var underlineStr = match.Groups[3].Value;

            var val = match.Groups[4].Value;
            
            
            var tempColorStr = colorSettings.GetColorCode(colorStr);
            Color tempColor;
            colorSettings.GetColor(colorStr, out tempColor);
            
            s_TextBuilder.Append(string.Format("<color={0}>", (object)tempColorStr));
            s_TextBuilder.Append(name);
            s_TextBuilder.Append("</color>");
            var underline = underlineStr == "1";

            //check if need add underline modify raw text content
            AddUnderLineMaterial(underline);
            // Link vertex range: four vertices per visible character of the preceding text,
            // counted from the end of the previous link; spaces make no quad. Only the link name is
            // displayed, so the range is four vertices per non-space character of the name.
            var plainStr = ReplaceRichText(tempStr);
            // Example: after "hi " with no earlier link, startIndex is 0 + 2 × 4 = 8, and the name
            // Go gives endIndex 16.
            var startIndex = indexText + (plainStr.Length - CountSpaces(plainStr)) * 4 - emotTxtLen;
            indexText = startIndex+(name.Length - CountSpaces(name)) * 4;
            HrefInfo info = new HrefInfo
            {
                startIndex = startIndex,
                endIndex = indexText,
                name = name,
                val = val,
                color = tempColor,
                underline = underline,
            };
            
            m_HrefInfos.Add(info);
            
            lastIndex = match.Index + match.Length;
        }

        s_TextBuilder.Append(outputText.Substring(lastIndex, outputText.Length - lastIndex));
        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// 设置图集item点击
    /// </summary>
    /// <param name="action"></param>
    public void SetItemClick(UnityAction action) {
        mItemAction = action;
    }

    public void OnPointerClick(PointerEventData eventData) {
        Vector2 lp;
        // The tap is converted to local coordinates, the same space as the boxes. The first link
        // whose box contains it is reported to GameInvokeInterface with its name and value, with
        // any exception logged; the item callback runs only when no link is hit.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out lp);

        foreach (var hrefInfo in m_HrefInfos)
        {
            var boxes = hrefInfo.boxes;
            for (var i = 0; i < boxes.Count; ++i)
            {
                if (boxes[i].Contains(lp))
                {
                    try
                    {
                        SharedSingletonBehaviour<GameInvokeInterface>.Instance.OnTouchLink(hrefInfo.name, hrefInfo.val);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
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
    protected void CreateEmotPrefab()
    {
        // The body runs only while the shared emotPrefab is null: it builds an inactive object
        // with a disabled Image, an enabled SpriteAnimationPlayer drawing into that Image, and an
        // EmotInfo wired to both.
        if (emotPrefab == null)
        {
            //创建object
            var obj = new GameObject();
            var objRectTransform = obj.AddComponent<RectTransform>();
            objRectTransform.localPosition = Vector3.zero;
            objRectTransform.localScale = Vector3.one;
    
            var image = obj.AddComponent<Image>();
            //为什么修改enable   因为unity会将激活状态保存到文件内存储 造成返回表情预览界面闪现的问题
            image.enabled = false;
            var animationPayler = obj.AddComponent<SpriteAnimationPlayer>();
            //和enable有关
            animationPayler.enabled = true;
            animationPayler.visualize = image;
            emotPrefab = obj.AddComponent<EmotInfo>();
            emotPrefab.AnimationPlayer = animationPayler;
            emotPrefab.EmotIcon = image;

            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Reuses the oldest pooled EmotInfo or clones the prefab onto this object's layer, then
    /// parents it to this rect with local position, rotation and scale reset.
    /// </summary>
    protected EmotInfo GetEmotInfo() {
        CreateEmotPrefab();
        EmotInfo emotInfo = null;
        RectTransform realObjRectTransform;
        //pool get EmotInfo
        if (m_EmotPool.Count > 0) {
            emotInfo = m_EmotPool[0];
            m_EmotPool.RemoveAt(0);
            realObjRectTransform = emotInfo.gameObject.GetComponent<RectTransform>();
        } else //clone 
        {
            var cloneObj = CloneUtility.CloneGameObject(emotPrefab.gameObject);
            cloneObj.layer = this.gameObject.layer;
            cloneObj.name = string.Format("");
            realObjRectTransform = cloneObj.GetComponent<RectTransform>();
            emotInfo = cloneObj.GetComponent<EmotInfo>();
            emotInfo.SetName();
        }

        //set parent and indoor position
        realObjRectTransform.SetParent(this.rectTransform);
        realObjRectTransform.localPosition = Vector3.zero;
        realObjRectTransform.localRotation = Quaternion.identity;
        realObjRectTransform.localScale = Vector3.one;
        return emotInfo;
    }

    protected void RecycleEmotInfo(EmotInfo emotInfo) {
        // Null entries are ignored and an object already in the pool is not added again, so
        // recycling twice does not hand one icon to two tokens.
        if (emotInfo == null) {
            return;
        }

        emotInfo.Recycle();
        if (!m_EmotPool.Contains(emotInfo)) {
            m_EmotPool.Add(emotInfo);
        }
    }
    
    public void SetMulitLineAction(UnityAction<bool> action)
    {
        m_MulitLineAction = action;
    }
    public void SetBuildFinishAction(UnityAction action)
    {
        m_BuildFinishAction = action;
    }
    
    public void Recycle()
    {
        Recycle_Impl();
    }
    /// <summary>
    /// Returns every icon of the current text to the pool and clears the list; UpdateRawText
    /// reaches it twice, the second call finding an empty list.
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
    /// Drops both callbacks; all other state is kept.
    /// </summary>
    public void ResetData()
    {
        m_MulitLineAction = null;
        m_BuildFinishAction = null;
    }
    
    #region Match Parttern

    protected static readonly StringBuilder s_TextBuilder = new StringBuilder();

    /// <summary>
    /// Group 1 is the shortest text between quad- and -quad, so a string with two tokens gives two
    /// matches.
    /// </summary>
    private static readonly Regex s_ImageRegex =
        new Regex(@"quad-(.+?)-quad", RegexOptions.Singleline);

    /// <summary>
    /// Groups are name, colour key, underline flag and value, each ending at its next ';'.
    /// </summary>
    private static readonly Regex s_HrefRegex =
        new Regex(@"<a;(.+?);(.+?);(.+?);(.+?);/>", RegexOptions.Singleline);
    #endregion

    /// <summary>
    /// Vertex range [startIndex, endIndex] and placeholder count of one icon in the final text,
    /// plus the placeholder size.
    /// </summary>
    private struct EmojiInfo {
        public int endIndex;
        public int startIndex;
        public int charNum;
        public int size;
        public EmotInfo emotInfo;
    }

    /// <summary>
    /// A class, so its boxes can be refilled in place while iterating m_HrefInfos.
    /// </summary>
    private class HrefInfo {
        public int startIndex;
        public int endIndex;
        public string name;
        public string val;
        public Color color;
        public bool underline;
        public readonly List<Rect> boxes = new List<Rect>();
    }
}
