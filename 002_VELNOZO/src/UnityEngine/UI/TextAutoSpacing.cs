/*
 * Widens the letter spacing of wrapped UI Text lines that end a little short of the RectTransform
 * width, so that left- or right-aligned lines fill it more evenly. ModifyMesh picks the left or
 * right routine from the alignment. Each routine reads the mesh as a triangle stream with six
 * entries per quad and asks FindFixedLine which lines to widen. It then moves quad corners in
 * place with SetUIVertex. A Line stores its stream range and the extra gap to add between
 * characters.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{

    [AddComponentMenu("UI/Effects/TextAutoSpacing")]
    public class TextAutoSpacing : BaseMeshEffect
    {
        public class Line
        {
            public float fontSpace;
            public int StartVertexIndex;
            public int EndVertexIndex;
            public Line(int startVertexIndex, int endVertexIndex, float space)
            {
                this.StartVertexIndex = startVertexIndex;
                this.EndVertexIndex = endVertexIndex;
                // Counts quads: a range of 0 to 59 holds 10, so a spare width of 9 gives a
                // fontSpace of 1 per gap; a line with one quad gets 0.
                var lineCount = (endVertexIndex - startVertexIndex + 1) / 6;
                if (lineCount > 1)
                {

                    this.fontSpace = space / (lineCount - 1);

                }
                else
                {
                    this.fontSpace = 0;
                }
            }

        }

        /// <summary>
        /// Both are scaled by fontSize. A line is widened only if its leftover width is under
        /// lineThredholdCheck times fontSize. A quad starts a new line when its x is less than
        /// swapThreshold times fontSize past the previous quad's.
        /// </summary>
        public float lineThredholdCheck = 2.6f;
        public float swapThreshold = 0.1f;

        List<Line> FindFixedLine(List<UIVertex> vertexs, Text text)
        {
            float width = this.GetComponent<RectTransform>().rect.width;
            var tmpVert = vertexs[0];
            var startVert = tmpVert;
            int startIndex = 0;
            var fixedLines = new List<Line>();
            var swap = text.fontSize * swapThreshold;
            var threshold = lineThredholdCheck * text.fontSize;
            // Compares the first entry of each quad with the previous quad's. With fontSize 20 the
            // defaults give a swap of 2 and a threshold of 52, so in a 300-wide rect a line
            // spanning 260 leaves 40 and is kept.
            for (int i = 6; i < vertexs.Count; i += 6)
            {
                var v = vertexs[i];
                if (v.position.x - tmpVert.position.x < swap)
                {
                    // The line is measured from its first entry to entry i - 5, the second entry
                    // of its last quad. Lines with no leftover width, or with threshold or more,
                    // are not recorded.
                    var endVert = vertexs[i - 5];
                    var spaceWidth = width - Math.Abs(endVert.position.x - startVert.position.x);
                    if (spaceWidth < threshold && spaceWidth > 0)
                    {
                        fixedLines.Add(new Line(startIndex, i - 1, spaceWidth));
                    }
                    startIndex = i;
                    startVert = v;
                }

                tmpVert = v;

            }
            // The last line is never closed by a following quad, so it is never returned.
            return fixedLines;
        }

        void FixedLeftAlignment(VertexHelper vh, Text text)
        {
            List<UIVertex> vertexs = new List<UIVertex>();
            vh.GetUIVertexStream(vertexs);
            List<Line> fixedLines = FindFixedLine(vertexs, text);
            for (int i = 0; i < fixedLines.Count; i++)
            {

                var space = fixedLines[i].fontSpace;
                // Starts at the second quad so the first character stays put. Each later quad
                // moves by fontSpace times its quad distance from the line start, so the third
                // quad moves 2 times fontSpace.
                for (int index = fixedLines[i].StartVertexIndex + 6; index <= fixedLines[i].EndVertexIndex; index++)
                {
                    // Treats each group of six entries as corners 0,1,2,2,3,0: entries 0 to 2 map
                    // to vertex quad*4 + 0 to 2, and entry 4 maps to quad*4 + 3. Entries 3 and 5
                    // repeat corners and are skipped, so each vertex is written once.
                    if (index % 6 <= 2)
                    {
                        var vertex = vertexs[index];
                        vertex.position.x += space * ((index - fixedLines[i].StartVertexIndex) / 6);
                        vh.SetUIVertex(vertex, index / 6 * 4 + index % 6);

                    }
                    if (index % 6 == 4)
                    {
                        var vertex = vertexs[index];
                        vertex.position.x += space * ((index - fixedLines[i].StartVertexIndex) / 6);
                        vh.SetUIVertex(vertex, index / 6 * 4 + index % 6 - 1);
                    }



                }
            }

        }
        void FixedRightAlignment(VertexHelper vh, Text text)
        {
            List<UIVertex> vertexs = new List<UIVertex>();
            vh.GetUIVertexStream(vertexs);
            List<Line> fixedLines = FindFixedLine(vertexs, text);
            for (int i = 0; i < fixedLines.Count; i++)
            {

                var space = fixedLines[i].fontSpace;
                // Walks back from the second-to-last quad. The last character stays put, and each
                // earlier quad moves left by fontSpace times its quad distance from the line end.
                for (int index = fixedLines[i].EndVertexIndex - 6; index >= fixedLines[i].StartVertexIndex; index--)
                {
                    if (index % 6 <= 2)
                    {
                        var vertex = vertexs[index];
                        vertex.position.x -= space * ((fixedLines[i].EndVertexIndex - index) / 6);
                        vh.SetUIVertex(vertex, index / 6 * 4 + index % 6);

                    }
                    else if (index % 6 == 4)
                    {
                        var vertex = vertexs[index];
                        vertex.position.x -= space * ((fixedLines[i].EndVertexIndex - index) / 6);
                        vh.SetUIVertex(vertex, index / 6 * 4 + index % 6 - 1);
                    }



                }
            }

        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive() || vh.currentVertCount == 0)
            {
                return;
            }
            var text = this.GetComponent<Text>();
            if (text == null)
            {

                Debug.LogError("Missing Text component");
                return;
            }
            // Only wrapped text is adjusted. Centred alignments match neither branch and stay
            // unchanged.
            if (text.horizontalOverflow != HorizontalWrapMode.Wrap)
            {
                return;
            }
            if (text.alignment == TextAnchor.LowerLeft || text.alignment == TextAnchor.MiddleLeft || text.alignment == TextAnchor.UpperLeft)
            {
                FixedLeftAlignment(vh, text);
            }
            else if (text.alignment == TextAnchor.LowerRight || text.alignment == TextAnchor.MiddleRight || text.alignment == TextAnchor.UpperRight)
            {
                FixedRightAlignment(vh, text);
            }

        }
    }
}
