/*
 * Customizes uGUI mesh building in four components. MaskableGraphicWithRayCast emits an empty
 * mesh, so it draws nothing yet remains a graphic. PolygonImage, a mesh effect on a Simple Image,
 * swaps Image's four-vertex quad for the sprite's own triangles stretched to fit the rect.
 * ReverseSlicedImage and UISlicedImageEx send only Sliced images to their own layout from
 * OnPopulateMesh. The first keeps the sprite centre at its size and stretches the border ring; the
 * second also keeps the outer part of each border at size and stretches only thin strips next to
 * the centre. Each carries private copies of the border-fitting and quad helpers.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class MaskableGraphicWithRayCast : MaskableGraphic
    {
        protected MaskableGraphicWithRayCast()
        {
            // Turning legacy generation off makes OnPopulateMesh(VertexHelper) the path that fills
            // the mesh.
            this.useLegacyMeshGeneration = false;
        }
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            // The helper is left empty, so nothing is drawn, though the graphic's rect can still
            // be hit by UI raycasts.
            toFill.Clear();
        }
    }
    [AddComponentMenu("UI/Effects/PolygonImage", 16)]
    [RequireComponent(typeof(Image))]
    public class PolygonImage : BaseMeshEffect
    {
        protected PolygonImage()
        {
        }

        /// <summary>
        /// Static scratch shared by every instance: vertice is refilled per sprite vertex and
        /// copied into the list on Add, and fourCorners receives the rect corners on each call.
        /// </summary>
        private static UIVertex vertice;
        private static Vector3[] fourCorners = new Vector3[4];
        private RectTransform rectTransform;
        private Image image;

        /// <summary>
        /// 根据UV数据还原顶点位置信息。
        /// </summary>
        /// <param name="vh"></param>
        public override void ModifyMesh(VertexHelper vh)
        {
            if (!this.isActiveAndEnabled)
                return;

            if (rectTransform == null)
                rectTransform = this.GetComponent<RectTransform>();

            if (image == null)
                image = this.GetComponent<Image>();

            // Only Simple images are reshaped; other types keep Image's mesh.
            if (image.type != Image.Type.Simple)
                return;

            Sprite thisSprite = image.overrideSprite;
            // With no sprite, or a sprite of two triangles (six indices), the quad is kept.
            if (thisSprite == null || (thisSprite.triangles.Length == 6))
                return;

            // Only the single four-vertex quad is replaced; any other vertex count is left
            // untouched.
            if (vh.currentVertCount != 4)
                return;

            // Local corners come bottom-left, top-left, top-right, bottom-right, so [0] and [2]
            // span the whole rect.
            rectTransform.GetLocalCorners(fourCorners);

            int spriteVerticesCount = thisSprite.vertices.Length;
            List<UIVertex> virtices = new List<UIVertex>(spriteVerticesCount);
            Vector2 originalSpriteBoundsCenter = thisSprite.bounds.center;
            // Reciprocal bounds size turns a vertex's offset from the bounds centre into a 0..1
            // fraction of the bounds.
            Vector2 spriteBoundsSizeConvert = new Vector2(1f / thisSprite.bounds.size.x, 1f / thisSprite.bounds.size.y);

            for (int i = 0; i < spriteVerticesCount; i++)
            {
                // Example: bounds centre (0,0), size (2,2) and vertex (0.5,-1) give uvx 0.75 and
                // uvy 0, so the vertex lands three quarters across the rect on its bottom edge.
                float uvx = (thisSprite.vertices[i].x - originalSpriteBoundsCenter.x) * spriteBoundsSizeConvert.x + 0.5f;
                float uvy = (thisSprite.vertices[i].y - originalSpriteBoundsCenter.y) * spriteBoundsSizeConvert.y + 0.5f;
                vertice.position = new Vector2(
                    Mathf.Lerp(fourCorners[0].x, fourCorners[2].x, uvx),
                    Mathf.Lerp(fourCorners[0].y, fourCorners[2].y, uvy));
                vertice.color = image.color; //添加顶点颜色数据
                // Sprite UVs share the vertex index, so texture coordinates pair with positions
                // one to one.
                vertice.uv0 = thisSprite.uv[i];
                virtices.Add(vertice);
            }
            int triangleCount = thisSprite.triangles.Length;
            List<int> triangles = new List<int>(triangleCount);
            // Triangle indices refer to the same vertex order, so they are copied unchanged.
            for (int i = 0; i < triangleCount; i++)
                triangles.Add(thisSprite.triangles[i]);

            // Clearing first discards Image's quad; the new vertex and index lists become the only
            // geometry.
            vh.Clear();
            vh.AddUIVertexStream(virtices, triangles);
        }
    }
    
    [AddComponentMenu("UI/反向九宫格", 11)]
    public class ReverseSlicedImage : Image
    {
        public bool reverseSliced;
        
        static readonly Vector2[] s_VertScratch = new Vector2[4];
        static readonly Vector2[] s_UVScratch = new Vector2[4];


        /// <summary>
        /// Fits border widths to the drawn rect per axis, where axis 0 pairs left and right and
        /// axis 1 pairs bottom and top. Example for the shrink step: a 30-wide rect with borders 20
        /// and 20 gives ratio 0.75, so each border becomes 15.
        /// </summary>
        Vector4 GetAdjustedBorders(Vector4 border, Rect adjustedRect)
        {
            Rect originalRect = rectTransform.rect;

            for (int axis = 0; axis <= 1; axis++)
            {
                // If the rect is smaller than the combined borders, then there's not room for the borders at their normal size.
                // In order to avoid artefacts with overlapping borders, we scale the borders down to fit.
                float borderScaleRatio;

                // The adjusted rect (adjusted for pixel correctness)
                // may be slightly larger than the original rect.
                // pixel 修正尺寸

                if (originalRect.size[axis] != 0)
                {
                    borderScaleRatio = adjustedRect.size[axis] / originalRect.size[axis];
                    border[axis] *= borderScaleRatio;
                    border[axis + 2] *= borderScaleRatio;
                }

                float combinedBorders = border[axis] + border[axis + 2];
                if (adjustedRect.size[axis] < combinedBorders && combinedBorders != 0)
                {
                    borderScaleRatio = adjustedRect.size[axis] / combinedBorders;
                    border[axis] *= borderScaleRatio;
                    border[axis + 2] *= borderScaleRatio;
                }
            }
            return border;
        }

        /// <summary>
        /// 添加一个四边形
        /// </summary>
        /// <param name="posMin"></param>
        /// <param name="posMax"></param>
        /// <param name="color"></param>
        /// <param name="uvMin"></param>
        /// <param name="uvMax"></param>
        static void AddQuad(VertexHelper vertexHelper,
            Vector2 posMin, Vector2 posMax,
            Color32 color,
            Vector2 uvMin, Vector2 uvMax)
        {
            // Vertices go bottom-left, top-left, top-right, bottom-right from the helper's current
            // count, and triangles (0,1,2) and (2,3,0) cover the quad, so quads can be appended in
            // any order.
            int startIndex = vertexHelper.currentVertCount;

            vertexHelper.AddVert(new Vector3(posMin.x, posMin.y, 0), color, new Vector2(uvMin.x, uvMin.y));
            vertexHelper.AddVert(new Vector3(posMin.x, posMax.y, 0), color, new Vector2(uvMin.x, uvMax.y));
            vertexHelper.AddVert(new Vector3(posMax.x, posMax.y, 0), color, new Vector2(uvMax.x, uvMax.y));
            vertexHelper.AddVert(new Vector3(posMax.x, posMin.y, 0), color, new Vector2(uvMax.x, uvMin.y));

            vertexHelper.AddTriangle(startIndex, startIndex + 1, startIndex + 2);
            vertexHelper.AddTriangle(startIndex + 2, startIndex + 3, startIndex);
        }

        /// <summary>
        /// Lays out nine quads where the sprite centre keeps its size and the border ring stretches
        /// to fill the rect, the reverse of standard slicing.
        /// </summary>
        private void GenerateSlicedSprite(VertexHelper toFill)
        {
            // Without any sprite border this falls back to Image's own mesh.
            if (!hasBorder)
            {
                base.OnPopulateMesh(toFill);
                return;
            }

            Vector4 outer, inner, padding, border;

            Sprite activeSprite = overrideSprite != null ? overrideSprite : sprite;
            // With neither an override nor a regular sprite, nothing is added.
            if (activeSprite == null) return;

            // Outer UV spans the whole sprite and inner UV the area inside the borders; together
            // they give the UV edges of the grid.
            outer = Sprites.DataUtility.GetOuterUV(activeSprite);
            inner = Sprites.DataUtility.GetInnerUV(activeSprite);
            padding = Sprites.DataUtility.GetPadding(activeSprite);
            border = activeSprite.border;

            Rect r = GetPixelAdjustedRect();
            // 调整边框为RectTransform的实际Rect尺寸
            border = GetAdjustedBorders(border / multipliedPixelsPerUnit, r);

            var spriteSize = activeSprite.rect.size;
            // textureSliceScale is the centre size: sprite size minus both borders on each axis.
            Vector2 textureSliceScale = new Vector2(spriteSize.x - (border.x + border.z), spriteSize.y - (border.y + border.w));
            // 四角边（绿色区域）
            float scaleWidth = (spriteSize.x - textureSliceScale.x) != 0 ? (r.width - textureSliceScale.x) / (spriteSize.x - textureSliceScale.x) : 0f;
            // An axis whose combined border is zero gets a scale of 0, because that sum is the divisor. Example:
            // a sprite 100 wide with borders 20 and 20 has a centre of 60. In a rect 200 wide,
            // scaleWidth = 140/40 = 3.5, so each side column is 70 and 70+60+70 = 200.
            float scaleHeight = (spriteSize.y - textureSliceScale.y) != 0 ? (r.height - textureSliceScale.y) / (spriteSize.y - textureSliceScale.y) : 0f;

            // padLeft and padBottom mark where the centre starts, after the stretched left and
            // bottom borders; padRight and padTop add the unscaled centre size, so in the example
            // below the centre spans 70..130 of a rect starting at 0.
            var padLeft = r.x + border.x * scaleWidth;
            var padBottom = r.y + border.y * scaleHeight;
            var padRight = padLeft + textureSliceScale.x;
            var padTop = padBottom + textureSliceScale.y;

            var max = r.max;

            #region 反向九宫格 【明确y和x 各自实际宽高含义避免计算混乱】
            // The quads come centre first, then bottom row, middle sides and top row; each pairs
            // its position edges with matching UV edges, outer for the sprite rim and inner for
            // the border lines.
            toFill.Clear();

            // 中心
            AddQuad(toFill, new Vector2(padLeft, padBottom), new Vector2(padRight, padTop), color, new Vector2(inner.x, inner.y), new Vector2(inner.z, inner.w));
            AddQuad(toFill, new Vector2(r.x, r.y), new Vector2(padLeft, padBottom), color, new Vector2(outer.x, outer.y), new Vector2(inner.x, inner.y)); // bottom left
            AddQuad(toFill, new Vector2(padLeft, r.y), new Vector2(padRight, padBottom), color, new Vector2(inner.x, outer.y), new Vector2(inner.z, inner.y)); // bottom
            AddQuad(toFill, new Vector2(padRight, r.y), new Vector2(max.x, padBottom), color, new Vector2(inner.z, outer.y), new Vector2(outer.z, inner.y)); // bottom right
            AddQuad(toFill, new Vector2(r.x, padBottom), new Vector2(padLeft, padTop), color, new Vector2(outer.x, inner.y), new Vector2(inner.x, inner.w)); // left
            AddQuad(toFill, new Vector2(padRight, padBottom), new Vector2(max.x, padTop), color, new Vector2(inner.z, inner.y), new Vector2(outer.z, inner.w)); // right
            AddQuad(toFill, new Vector2(r.x, padTop), new Vector2(padLeft, max.y), color, new Vector2(outer.x, inner.w), new Vector2(inner.x, outer.w)); // top left
            AddQuad(toFill, new Vector2(padLeft, padTop), new Vector2(padRight, max.y), color, new Vector2(inner.x, inner.w), new Vector2(inner.z, outer.w)); // top
            AddQuad(toFill, new Vector2(padRight, padTop), new Vector2(max.x, max.y), color, new Vector2(inner.z, inner.w), new Vector2(outer.z, outer.w)); // top right
            #endregion
        }

        /// <summary>
        /// Builds the mesh; sliced sprites use the custom layout.
        /// </summary>
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            // Only Sliced uses the custom layout; Simple and every other type get Image's own
            // mesh.
            switch (type)
            {
                case Type.Simple:
                {
                    base.OnPopulateMesh(toFill);
                    break;
                }
                case Type.Sliced:
                {
                    GenerateSlicedSprite(toFill);
                    break;
                }
                default:
                {
                    base.OnPopulateMesh(toFill);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 左右两侧进行四角不压缩九宫收缩
    /// </summary>
    [AddComponentMenu("UI/四角中心不变九宫格", 11)]
    public class UISlicedImageEx : Image
    {
        /// <summary>
        /// Each value places an extra UV edge between the inner and outer UV on that side: 0.01
        /// puts it 1% of the border's UV width in from the inner edge, and that sliver is the part
        /// that stretches.
        /// </summary>
        public float precentLeft = 0.01f;
        public float precentRight = 0.01f;
        public float precentBottom = 0.01f;
        public float precentTop = 0.01f;
        public bool reverseSliced;
        
        static readonly Vector2[] s_VertScratch = new Vector2[4];
        static readonly Vector2[] s_UVScratch = new Vector2[4];


        Vector4 GetAdjustedBorders(Vector4 border, Rect adjustedRect)
        {
            Rect originalRect = rectTransform.rect;

            for (int axis = 0; axis <= 1; axis++)
            {
                // If the rect is smaller than the combined borders, then there's not room for the borders at their normal size.
                // In order to avoid artefacts with overlapping borders, we scale the borders down to fit.
                float borderScaleRatio;

                // The adjusted rect (adjusted for pixel correctness)
                // may be slightly larger than the original rect.
                // pixel 修正尺寸

                if (originalRect.size[axis] != 0)
                {
                    borderScaleRatio = adjustedRect.size[axis] / originalRect.size[axis];
                    border[axis] *= borderScaleRatio;
                    border[axis + 2] *= borderScaleRatio;
                }

                float combinedBorders = border[axis] + border[axis + 2];
                if (adjustedRect.size[axis] < combinedBorders && combinedBorders != 0)
                {
                    borderScaleRatio = adjustedRect.size[axis] / combinedBorders;
                    border[axis] *= borderScaleRatio;
                    border[axis + 2] *= borderScaleRatio;
                }
            }
            return border;
        }

        /// <summary>
        /// 添加一个四边形
        /// </summary>
        /// <param name="posMin"></param>
        /// <param name="posMax"></param>
        /// <param name="color"></param>
        /// <param name="uvMin"></param>
        /// <param name="uvMax"></param>
        static void AddQuad(VertexHelper vertexHelper,
            Vector2 posMin, Vector2 posMax,
            Color32 color,
            Vector2 uvMin, Vector2 uvMax)
        {
            int startIndex = vertexHelper.currentVertCount;

            vertexHelper.AddVert(new Vector3(posMin.x, posMin.y, 0), color, new Vector2(uvMin.x, uvMin.y));
            vertexHelper.AddVert(new Vector3(posMin.x, posMax.y, 0), color, new Vector2(uvMin.x, uvMax.y));
            vertexHelper.AddVert(new Vector3(posMax.x, posMax.y, 0), color, new Vector2(uvMax.x, uvMax.y));
            vertexHelper.AddVert(new Vector3(posMax.x, posMin.y, 0), color, new Vector2(uvMax.x, uvMin.y));

            vertexHelper.AddTriangle(startIndex, startIndex + 1, startIndex + 2);
            vertexHelper.AddTriangle(startIndex + 2, startIndex + 3, startIndex);
        }

        private void GenerateSlicedSprite(VertexHelper toFill)
        {
            if (!hasBorder)
            {
                base.OnPopulateMesh(toFill);
                return;
            }

            Vector4 outer, inner, padding, border;

            Sprite activeSprite = overrideSprite != null ? overrideSprite : sprite;
            if (activeSprite == null) return;

            outer = Sprites.DataUtility.GetOuterUV(activeSprite);
            inner = Sprites.DataUtility.GetInnerUV(activeSprite);

            // 统一挤压压缩边界
            float fLeftU = inner.x - (inner.x - outer.x) * precentLeft;
            float fRightU = inner.z + (outer.z - inner.z) * precentRight;

            float fLefyV = inner.y - (inner.y - outer.y) * precentBottom;
            float fRightV = inner.w + (outer.w - inner.w) * precentTop;

            padding = Sprites.DataUtility.GetPadding(activeSprite);
            border = activeSprite.border;

            Rect r = GetPixelAdjustedRect();
            // 调整边框为RectTransform的实际Rect尺寸
            border = GetAdjustedBorders(border / multipliedPixelsPerUnit, r);

            var spriteSize = activeSprite.rect.size;
            // Centre size in sprite units, as in ReverseSlicedImage; the centre column and row
            // keep this size.
            Vector2 textureSliceScale = new Vector2(spriteSize.x - (border.x + border.z), spriteSize.y - (border.y + border.w));
            // 四角边（绿色区域）
            float scaleWidth = (spriteSize.x - textureSliceScale.x) != 0 ? (r.width - textureSliceScale.x) / (spriteSize.x - textureSliceScale.x) : 0f;
            float scaleHeight = (spriteSize.y - textureSliceScale.y) != 0 ? (r.height - textureSliceScale.y) / (spriteSize.y - textureSliceScale.y) : 0f;

            // Each side gets two lines: one at the unscaled border width from the rect edge
            // (padLeftPer, padBottom, padRightPerA, padTopPerA) and one at the stretched width
            // (padLeft, padBottomPer, padRightPer, padTop).
            var padLeft = r.x + border.x * scaleWidth;
            var padLeftPer = r.x + border.x;
            var padBottom = r.y + border.y;
            var padRight = padLeft + textureSliceScale.x;
            // Clamping keeps each unscaled line between the rect edge and the stretched line, so
            // the fixed outer strip never crosses into the centre when borders are scaled down.
            padLeftPer = Mathf.Clamp(padLeftPer, r.x, padLeft);
            var padBottomPer = r.y + border.y * scaleHeight;
            padBottom = Mathf.Clamp(padBottom, r.y, padBottomPer);
            var padRightPer = padLeft + textureSliceScale.x;
            var padTop = padBottomPer + textureSliceScale.y;
            var padRightPerA = r.max.x - border.z;
            var padTopPerA = r.max.y - border.w;
            padTopPerA = Mathf.Clamp(padTopPerA, padTop, r.max.y);
            padRightPerA = Mathf.Clamp(padRightPerA, padRightPer, r.max.x);

            var max = r.max;

            #region 五宫格四角不进行压缩状态

            toFill.Clear();

            // Example with a 100-wide sprite, borders 20 and 20, a 200-wide rect from x 0, equal
            // original and adjusted rects and a pixels-per-unit multiplier of 1: x edges are 0,
            // 20, 70, 130, 180, 200, so 20-wide strips show most of each border, 50-wide strips
            // stretch the thin sliver, and the centre stays 60.
            float[] x_edge_outer = new float[]{ r.x, padLeftPer, padLeft, padRightPer, padRightPerA, max.x };
            float[] u_edge_outer = new float[]{ outer.x, fLeftU, inner.x, inner.z, fRightU, outer.z };
            float[] y_edge_outer = new float[]{ r.y, padBottom, padBottomPer, padTop, padTopPerA, max.y };
            float[] v_edge_outer = new float[]{ outer.y, fLefyV, inner.y, inner.w, fRightV, outer.w };

            // Columns j and rows i each take consecutive edge pairs, giving 25 quads (100
            // vertices); positions and UVs share indices, so each cell maps its own slice of the
            // texture.
            for (int j = 0; j < 5; j++)
            {
                for (int i = 0; i < 5; i++)
                {
                    AddQuad(toFill, 
                        new Vector2(x_edge_outer[j], y_edge_outer[i + 0]), 
                        new Vector2(x_edge_outer[j + 1], y_edge_outer[i + 1]), 
                            color, 
                        new Vector2(u_edge_outer[j], v_edge_outer[i + 0]),
                        new Vector2(u_edge_outer[j + 1], v_edge_outer[i + 1]));
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds the mesh; sliced sprites use the custom layout.
        /// </summary>
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            // Only Sliced gets the five-by-five layout; Simple and every other type get Image's
            // own mesh.
            switch (type)
            {
                case Type.Simple:
                {
                    base.OnPopulateMesh(toFill);
                    break;
                }
                case Type.Sliced:
                {
                    GenerateSlicedSprite(toFill);
                    break;
                }
                default:
                {
                    base.OnPopulateMesh(toFill);
                    break;
                }
            }
        }
    }
}
