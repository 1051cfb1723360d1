/*
 * Replaces a simple Image's four-vertex quad with nine vertices and eight triangles that tile the
 * rect into four quadrants. The upper left shows the sprite as drawn, the upper right mirrors it
 * left to right, the lower left top to bottom, and the lower right both ways. ModifyMesh does the
 * work on each rebuild, and returns early unless the effect is active, the Image is Simple with an
 * override sprite, the mesh has four vertices and generated is true.
 */
using System.Collections.Generic;
namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/QuadUVImage", 16)]
    [RequireComponent(typeof(Image))]
    public class QuadUVImage : BaseMeshEffect
    {
        /// <summary>
        /// uvOffsetX is subtracted from the x UV of the centre column; uvOffsetY is added to the y
        /// UV of the middle row.
        /// </summary>
        public float uvOffsetX = 0.002f;
        public float uvOffsetY = 0.002f;

        public bool generated = true;

        List<int> triangles;

        protected QuadUVImage()
        {
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive())
            {
                return;
            }
            Image image = this.GetComponent<Image>();
            if (image.type != Image.Type.Simple)
            {
                return;
            }
            if (image.overrideSprite == null)
            {
                return;
            }
            if (vh.currentVertCount != 4)
            {
                return;
            }
            if (generated)
            {
                // Cached on first use: two triangles each for the quadrants built from vertices
                // (0,1,2,3), (3,2,4,5), (6,0,3,7) and (7,3,5,8), matching the order the vertices
                // are added below.
                if (triangles == null)
                {
                    triangles = new List<int>(24);
                    triangles.Add(0);
                    triangles.Add(1);
                    triangles.Add(2);
                    triangles.Add(2);
                    triangles.Add(3);
                    triangles.Add(0);
                    triangles.Add(3);
                    triangles.Add(2);
                    triangles.Add(4);
                    triangles.Add(4);
                    triangles.Add(5);
                    triangles.Add(3);
                    triangles.Add(6);
                    triangles.Add(0);
                    triangles.Add(3);
                    triangles.Add(3);
                    triangles.Add(7);
                    triangles.Add(6);
                    triangles.Add(7);
                    triangles.Add(3);
                    triangles.Add(5);
                    triangles.Add(5);
                    triangles.Add(8);
                    triangles.Add(7);
                }
                UIVertex tmp = new UIVertex();
                vh.PopulateUIVertex(ref tmp, 0);
                UIVertex v0 = tmp;
                vh.PopulateUIVertex(ref tmp, 1);
                UIVertex v1 = tmp;
                vh.PopulateUIVertex(ref tmp, 2);
                UIVertex v2 = tmp;
                vh.PopulateUIVertex(ref tmp, 3);
                UIVertex v3 = tmp;
                // Vertex 3's original position is kept so that its y can restore the bottom edge
                // later.
                Vector3 rawPosition = v3.position;



                // For a rect from (-100,-50) to (100,50), shiftX is 100 and shiftY is 50, so
                // vertex 3 ends up at the centre (0,0), which shiftedPosition records.
                float shiftX = (v2.position.x - v0.position.x) * 0.5f;
                v3.position.x -= shiftX;
                v2.position.x -= shiftX;
                float shiftY = (v2.position.y - v0.position.y) * 0.5f;
                v0.position.y += shiftY;
                v3.position.y += shiftY;
                Vector3 shiftedPosition = v3.position;

                List<UIVertex> newVertexs = new List<UIVertex>(9);

                {
                    v0.uv0.y += uvOffsetY;
                    v2.uv0.x -= uvOffsetX;
                    v3.uv0.x -= uvOffsetX;
                    v3.uv0.y += uvOffsetY;
                    newVertexs.Add(v0);
                    newVertexs.Add(v1);
                    newVertexs.Add(v2);
                    newVertexs.Add(v3);
                    // Vertices 4 and 5 go on the right edge with the left-edge UVs of 1 and 0,
                    // mirroring the upper half left to right.
                    v2.position.x += shiftX;
                    v3.position.x += shiftX;
                    v2.uv0 = v1.uv0;
                    v3.uv0 = v0.uv0;
                    newVertexs.Add(v2);
                    newVertexs.Add(v3);

                    // Vertex 6 returns to the bottom edge with vertex 1's top UV, and vertex 7
                    // takes the bottom-centre point with the top-centre UV, so the lower left
                    // mirrors top to bottom.
                    v0.position.y = shiftedPosition.y - shiftY;
                    v3.position = new Vector3(shiftedPosition.x, rawPosition.y);
                    v0.uv0 = v1.uv0;
                    v3.uv0 = newVertexs[2].uv0;
                    newVertexs.Add(v0);
                    newVertexs.Add(v3);

                    // Vertex 8, at the bottom-right corner, takes vertex 1's UV from the
                    // diagonally opposite sprite corner, so the last quadrant is mirrored both
                    // ways.
                    v3.uv0 = newVertexs[1].uv0;
                    v3.position.x += shiftX;
                    newVertexs.Add(v3);


                    vh.Clear();
                    vh.AddUIVertexStream(newVertexs, triangles);

                }
            }
        }


    }
}
