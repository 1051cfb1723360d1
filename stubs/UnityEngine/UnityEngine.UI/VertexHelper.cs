// Stand-in for UnityEngine.UI.VertexHelper: the vertices and triangle indices of a UI mesh while
// a graphic and its mesh effects build it.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public partial class VertexHelper : System.IDisposable
    {
        /// <summary>
        /// Vertices and indices are only kept in these lists: unlike Unity's VertexHelper, this
        /// stub has no FillMesh or currentIndexCount, so a built mesh never reaches a Mesh.
        /// </summary>
        readonly List<UIVertex> m_Vertices = new List<UIVertex>();
        readonly List<int> m_Indices = new List<int>();

        public void Clear()
        {
            m_Vertices.Clear();
            m_Indices.Clear();
        }

        public void Dispose()
        {
            Clear();
        }

        public int currentVertCount
        {
            get { return m_Vertices.Count; }
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i)
        {
            vertex = m_Vertices[i];
        }

        public void SetUIVertex(UIVertex vertex, int i)
        {
            m_Vertices[i] = vertex;
        }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            UIVertex v = UIVertex.simpleVert;
            v.position = position;
            v.color = color;
            v.uv0 = uv0;
            m_Vertices.Add(v);
        }

        public void AddVert(UIVertex v)
        {
            m_Vertices.Add(v);
        }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            m_Indices.Add(idx0);
            m_Indices.Add(idx1);
            m_Indices.Add(idx2);
        }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = currentVertCount;
            for (int i = 0; i < 4; i++)
                AddVert(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }

        // The indices are taken as they are (they count from the first vertex of the helper).
        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
        {
            if (verts != null)
                m_Vertices.AddRange(verts);
            if (indices != null)
                m_Indices.AddRange(indices);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = currentVertCount;
            m_Vertices.AddRange(verts);
            for (int i = 0; i < verts.Count; i++)
                m_Indices.Add(start + i);
        }

        // The mesh as a triangle list: one vertex per index.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int index in m_Indices)
                stream.Add(m_Vertices[index]);
        }
    }
}
