/*
 * Rebuilds a Unity UI Image mesh so the sprite is drawn twice, once as is and once mirrored, split
 * along the width or the height. ModifyMesh sends Simple images to OnSimpleSprite and Sliced
 * images to OnSliceSprite, and leaves other types alone. The simple path replaces the four-vertex
 * quad with six vertices and one of two cached twelve-index triangle lists. The sliced path keeps
 * its 36 vertices and rewrites some of their UVs and positions in place through RedirectUV0 and
 * ShiftPosition.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/MirrorUVImage", 16)]
    [RequireComponent(typeof(Image))]
    public class MirrorUVImage : BaseMeshEffect
    {
        /// <summary>
        /// True splits the rect into left and right halves, false into top and bottom halves.
        /// </summary>
        public bool horizontal = true;
        /// <summary>
        /// False keeps the left or top half as drawn and mirrors the other half; true swaps which
        /// half is mirrored. Only the simple path reads it.
        /// </summary>
        public bool flip = false;
        /// <summary>
        /// Small UV amount added to or subtracted from chosen UV components in the simple path; the
        /// sliced path ignores it.
        /// </summary>
        public float uvOffset = 0.001f;

        protected MirrorUVImage()
        {
        }

        //overrideSprite processing
        void OnSimpleSprite(VertexHelper vh, Image image)
        {
            if (image.overrideSprite == null)
                return;
            // The code below addresses vertices 0 to 3 directly, so any mesh other than a single
            // quad is left untouched.
            if (vh.currentVertCount != 4)
            {
                return;
            }
            UIVertex tmp;
            if (horizontal)
            {
                // Built once, then reused: triangles (0,1,2),(2,3,0) cover the left half and
                // (3,2,4),(4,5,3) the right half, and both flip modes add their six vertices in
                // that order.
                if (htriangles == null)
                {
                    htriangles = new List<int>(12);
                    htriangles.Add(0);
                    htriangles.Add(1);
                    htriangles.Add(2);
                    htriangles.Add(2);
                    htriangles.Add(3);
                    htriangles.Add(0);
                    htriangles.Add(3);
                    htriangles.Add(2);
                    htriangles.Add(4);
                    htriangles.Add(4);
                    htriangles.Add(5);
                    htriangles.Add(3);
                }
                tmp = new UIVertex();
                // UIVertex is a struct, so the copies below can be edited and added more than
                // once; the mesh only changes when Clear and AddUIVertexStream replace it.
                vh.PopulateUIVertex(ref tmp, 0);
                UIVertex v0 = tmp;
                vh.PopulateUIVertex(ref tmp, 1);
                UIVertex v1 = tmp;
                vh.PopulateUIVertex(ref tmp, 2);
                UIVertex v2 = tmp;
                vh.PopulateUIVertex(ref tmp, 3);
                UIVertex v3 = tmp;

                List<UIVertex> newVertexs = new List<UIVertex>(6);

                // Half the x distance from vertex 0 to vertex 2: for x from -50 to 50 it is 50, so
                // vertices 2 and 3 move to x = 0 and later return to x = 50.
                float shiftX = (v2.position.x - v0.position.x) * 0.5f;
                if (!flip)
                {
                    newVertexs.Add(v0);
                    newVertexs.Add(v1);

                    // Moved to the seam but keeping their right-edge UVs, less uvOffset, so the
                    // left half shows the whole sprite.
                    v3.position.x -= shiftX;
                    v2.position.x -= shiftX;
                    v2.uv0.x -= uvOffset;
                    v3.uv0.x -= uvOffset;
                    newVertexs.Add(v2);
                    newVertexs.Add(v3);

                    // Added again at the right edge with the left-edge UVs of 1 and 0, which makes
                    // the right half a mirror of the left.
                    v2.position.x += shiftX;
                    v3.position.x += shiftX;
                    v2.uv0 = v1.uv0;
                    v3.uv0 = v0.uv0;

                    newVertexs.Add(v2);
                    newVertexs.Add(v3);
                }
                else
                {
                    // Copies of 0 and 1 stay on the left edge with the right-edge UVs of 3 and 2,
                    // so the left half is the mirrored one; 0 and 1 then move to the seam, and 2
                    // and 3 draw the right half unchanged.
                    UIVertex v0_ = v0;
                    UIVertex v1_ = v1;
                    v0_.uv0 = v3.uv0;
                    v1_.uv0 = v2.uv0;
                    newVertexs.Add(v0_);
                    newVertexs.Add(v1_);

                    v0.position.x += shiftX;
                    v1.position.x += shiftX;
                    v1.uv0.x -= uvOffset;
                    v0.uv0.x -= uvOffset;
                    newVertexs.Add(v1);
                    newVertexs.Add(v0);

                    newVertexs.Add(v2);
                    newVertexs.Add(v3);
                }
                vh.Clear();
                vh.AddUIVertexStream(newVertexs, htriangles);
            }
            else
            {
                // Triangles (0,1,2),(2,3,0) cover the upper half and (4,0,3),(3,5,4) the lower
                // half, with entries 0 and 3 on the seam in both flip modes.
                if (vtriangles == null)
                {

                    vtriangles = new List<int>(12);
                    vtriangles.Add(0);
                    vtriangles.Add(1);
                    vtriangles.Add(2);
                    vtriangles.Add(2);
                    vtriangles.Add(3);
                    vtriangles.Add(0);
                    vtriangles.Add(4);
                    vtriangles.Add(0);
                    vtriangles.Add(3);
                    vtriangles.Add(3);
                    vtriangles.Add(5);
                    vtriangles.Add(4);
                }
                tmp = new UIVertex();
                vh.PopulateUIVertex(ref tmp, 0);
                UIVertex v0 = tmp;
                vh.PopulateUIVertex(ref tmp, 1);
                UIVertex v1 = tmp;
                vh.PopulateUIVertex(ref tmp, 2);
                UIVertex v2 = tmp;
                vh.PopulateUIVertex(ref tmp, 3);
                UIVertex v3 = tmp;

                // For y from -20 to 20 this is 20, moving vertices 0 and 3 from the bottom edge up
                // to the seam at y = 0.
                float shiftY = (v2.position.y - v0.position.y) * 0.5f;
                List<UIVertex> newVertexs = new List<UIVertex>(6);
                if (!flip)
                {
                    //top
                    v0.position.y += shiftY;
                    v3.position.y += shiftY;
                    v0.uv0.y += uvOffset;
                    v3.uv0.y += uvOffset;
                    newVertexs.Add(v0);
                    newVertexs.Add(v1);

                    v2.uv0.x -= uvOffset;
                    v3.uv0.x -= uvOffset;
                    newVertexs.Add(v2);
                    newVertexs.Add(v3);

                    //bottom
                    v0.position.y -= shiftY;
                    v3.position.y -= shiftY;
                    // Back at the bottom edge, 0 and 3 carry top-edge UVs from vertex 1 and from
                    // the already offset vertex 2 entry, so the lower half mirrors the upper.
                    v0.uv0 = v1.uv0;
                    v3.uv0 = newVertexs[2].uv0;
                    newVertexs.Add(v0);
                    newVertexs.Add(v3);

                }
                else
                {
                    // Copies of 1 and 2 stay on the top edge with the bottom-edge UVs of 0 and 3,
                    // while 1 and 2 move down to the seam; the upper half is mirrored, and
                    // unchanged 0 and 3 draw the lower half as is.
                    UIVertex v1_ = v1;
                    UIVertex v2_ = v2;
                    v1_.uv0 = v0.uv0;
                    v2_.uv0 = v3.uv0;

                    v1.position.y -= shiftY;
                    v2.position.y -= shiftY;
                    v1.uv0.y -= uvOffset;
                    v2.uv0.y -= uvOffset;
                    newVertexs.Add(v1);
                    newVertexs.Add(v1_);
                    newVertexs.Add(v2_);
                    newVertexs.Add(v2);

                    //bottom
                    newVertexs.Add(v0);
                    newVertexs.Add(v3);
                }
                vh.Clear();
                vh.AddUIVertexStream(newVertexs, vtriangles);
            }
        }

        /// <summary>
        /// Gives the destination vertex the source's uv0 and adds the offset to its position; only
        /// the destination is written back.
        /// </summary>
        void RedirectUV0(VertexHelper vh, int srcIndex, int dstIndex, float XOffset = 0, float YOffset = 0)
        {
            UIVertex tmp = new UIVertex();
            vh.PopulateUIVertex(ref tmp, srcIndex);
            UIVertex redirect = new UIVertex();
            vh.PopulateUIVertex(ref redirect, dstIndex);
            redirect.uv0 = tmp.uv0;
            redirect.position += new Vector3(XOffset, YOffset);
            vh.SetUIVertex(redirect, dstIndex);

        }

        void ShiftPosition(VertexHelper vh, int dstIndex, float XOffset = 0, float YOffset = 0)
        {
            UIVertex redirect = new UIVertex();
            vh.PopulateUIVertex(ref redirect, dstIndex);
            redirect.position += new Vector3(XOffset, YOffset);
            vh.SetUIVertex(redirect, dstIndex);
        }

        //overrideSprite processing
        void OnSliceSprite(VertexHelper vh, Image image)
        {
            if (image.overrideSprite == null)
                return;
            var sp = image.overrideSprite;
            // Only a mesh of exactly nine quads of four vertices matches the fixed indices used
            // below.
            if (vh.currentVertCount != 36)
            {
                return;
            }
            if (horizontal)
            {
                // Vertices 4 to 7 lend their UVs to 28 to 31 in reversed order, and 28 and 29 move
                // left by the sprite's left border, border.x, used directly as a local position
                // offset.
                var border = sp.border;
                RedirectUV0(vh, 4, 31);
                RedirectUV0(vh, 5, 30);

                RedirectUV0(vh, 7, 28, -border.x);
                RedirectUV0(vh, 6, 29, -border.x);

                // Vertices 19 and 18 take the UVs of 16 and 17, then also move left by border.x.
                RedirectUV0(vh, 16, 19);
                RedirectUV0(vh, 17, 18);

                ShiftPosition(vh, 19, -border.x);
                ShiftPosition(vh, 18, -border.x);
            }
            else
            {
                var border = sp.border;
                // Vertical counterpart using the top border, border.w: 20 to 23 lend UVs to 12 to
                // 15 with 13 and 14 moved up, and then 16 and 19 take the UVs of 17 and 18 and
                // move up by the same amount.
                RedirectUV0(vh, 21, 12);
                RedirectUV0(vh, 22, 15);

                RedirectUV0(vh, 20, 13, 0, border.w);
                RedirectUV0(vh, 23, 14, 0, border.w);

                RedirectUV0(vh, 17, 16);
                RedirectUV0(vh, 18, 19);

                ShiftPosition(vh, 16, 0, border.w);
                ShiftPosition(vh, 19, 0, border.w);
            }


        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive())
            {
                return;
            }
            Image image = this.GetComponent<Image>();
            // The Image is looked up on every rebuild. Types other than Simple and Sliced pass
            // through unchanged.
            if (image.type == Image.Type.Simple)
            {
                OnSimpleSprite(vh, image);
            }
            else if (image.type == Image.Type.Sliced)
            {
                OnSliceSprite(vh, image);
            }

        }
        /// <summary>
        /// Triangle index lists for the horizontal and vertical simple paths; they are filled on
        /// first use and not changed afterwards.
        /// </summary>
        List<int> htriangles;

        List<int> vtriangles;



    }
}
