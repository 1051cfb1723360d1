/*
 * Reshapes a UI graphic's single quad by moving its vertices vertically so the left and right
 * edges can cover different spans of the original height. It only acts on a six-vertex triangle
 * stream; any other mesh is left untouched. The four public fractions set each edge's top and
 * bottom heights.
 */
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.UI
{
    public class SpriteFlip : BaseMeshEffect
    {
        /// <summary>
        /// One static buffer is reused by every instance to avoid allocating on each rebuild.
        /// </summary>
        private static readonly List<UIVertex> s_tempVertices = new List<UIVertex>(); 
        
        public float topLeft = 1;
        
        public float topRight = 1;
        
        public float bottomLeft;
        
        public float bottomRight;
        
        public bool verticalFilp = true;
        
        public override void ModifyMesh(VertexHelper vh)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }

            vh.GetUIVertexStream(s_tempVertices);

            // Returning here, before vh.Clear, leaves the mesh exactly as the graphic built it.
            if (s_tempVertices.Count != 6) return;

            if (verticalFilp)
            {
                UIVertex vertex11 = s_tempVertices[0];
                UIVertex vertex12 = s_tempVertices[1];
              
                // A bottom value b puts the lower vertex at 1 - b of the height; a top value t
                // puts the upper vertex at t. For example, with y from 0 to 100, bottomLeft 0.25
                // and topLeft 0.5 give 75 and 50. The defaults (top 1, bottom 0) place both
                // vertices of a side on the top edge, and bottom 1 with top 1 keeps the full edge.
                var p11 = Mathf.LerpUnclamped(vertex11.position.y, vertex12.position.y, 1f - bottomLeft);
                var p12 = Mathf.LerpUnclamped(vertex11.position.y, vertex12.position.y, topLeft);
                
                vertex11.position.y = p11;
                vertex12.position.y = p12;
                
                s_tempVertices[0] = vertex11;
                s_tempVertices[1] = vertex12;

                UIVertex vertex21 = s_tempVertices[2];
                UIVertex vertex22 = s_tempVertices[3];
                UIVertex vertex23 = s_tempVertices[4];
                
                var p21 = Mathf.LerpUnclamped(vertex23.position.y, vertex22.position.y, 1f - bottomRight);
                var p22 = Mathf.LerpUnclamped(vertex23.position.y, vertex22.position.y, topRight);


                // Indices 2 and 3 both take the right-side top value, and index 5 below repeats
                // index 0's value, so the corners shared by the quad's two triangles stay joined.
                vertex21.position.y = p22;
                vertex22.position.y = p22;
                vertex23.position.y = p21;

                
                s_tempVertices[2] = vertex21;
                s_tempVertices[3] = vertex22;
                s_tempVertices[4] = vertex23;
                
                UIVertex vertex3 = s_tempVertices[5];
                vertex3.position.y = p11;
                
                s_tempVertices[5] = vertex3;
                
                
            }

            vh.Clear();
            vh.AddUIVertexTriangleStream(s_tempVertices);
        }
    }
}
