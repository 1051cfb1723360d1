// Stand-in for UnityEngine.Mesh, MeshFilter and CombineInstance: the geometry arrays are kept, bounds
// follow the vertices, normals are computed from the triangles, and meshes combine.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed partial class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];

        public Mesh() { name = ""; }

        public Vector3[] vertices
        {
            get => (Vector3[])m_Vertices.Clone();
            set { m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; RecalculateBounds(); }
        }

        /// <summary>
        /// Setting triangles here checks no index and leaves bounds alone. Unity rejects
        /// out-of-range indices and recalculates bounds when triangles are set.
        /// </summary>
        public int[] triangles { get; set; } = new int[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public int subMeshCount { get; set; } = 1;
        public Bounds bounds { get; set; }

        public void Clear()
        {
            m_Vertices = new Vector3[0];
            triangles = new int[0];
            normals = new Vector3[0];
            tangents = new Vector4[0];
            uv = new Vector2[0];
            uv2 = new Vector2[0];
            colors = new Color[0];
            boneWeights = new BoneWeight[0];
            bounds = default;
        }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0)
            {
                bounds = default;
                return;
            }
            Vector3 min = m_Vertices[0], max = m_Vertices[0];
            foreach (var v in m_Vertices)
            {
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }

        // Each vertex normal is the normalised sum of the face normals around it.
        public void RecalculateNormals()
        {
            var n = new Vector3[m_Vertices.Length];
            var t = triangles;
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                var face = Vector3.Cross(m_Vertices[t[i + 1]] - m_Vertices[t[i]], m_Vertices[t[i + 2]] - m_Vertices[t[i]]);
                n[t[i]] += face;
                n[t[i + 1]] += face;
                n[t[i + 2]] += face;
            }
            for (int i = 0; i < n.Length; i++)
                n[i] = n[i].normalized;
            normals = n;
        }

        /// <summary>
        /// Only positions, triangles, uv, bone weights and bind poses are carried over, and
        /// subMeshIndex is ignored. Unity also combines normals, tangents, colours and uv2, and
        /// keeps sub-meshes apart when mergeSubMeshes is false.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var verts = new List<Vector3>();
            var tris = new List<int>();
            var uvs = new List<Vector2>();
            var weights = new List<BoneWeight>();
            var poses = new List<Matrix4x4>();
            foreach (var c in combine)
            {
                if (c.mesh == null)
                    continue;
                int baseIndex = verts.Count;
                foreach (var v in c.mesh.m_Vertices)
                    verts.Add(useMatrices ? c.transform.MultiplyPoint3x4(v) : v);
                foreach (var i in c.mesh.triangles)
                    tris.Add(baseIndex + i);
                uvs.AddRange(c.mesh.uv);
                weights.AddRange(c.mesh.boneWeights);
                poses.AddRange(c.mesh.bindposes);
            }
            vertices = verts.ToArray();
            triangles = tris.ToArray();
            uv = uvs.ToArray();
            boneWeights = weights.ToArray();
            bindposes = poses.ToArray();
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }
    }

    public struct BoneWeight
    {
    }

    public sealed partial class MeshFilter : Component
    {
        Mesh m_Mesh;
        bool m_Instanced;

        public Mesh sharedMesh
        {
            get => m_Mesh;
            set { m_Mesh = value; m_Instanced = false; }
        }

        // As with materials, the first use of .mesh gives this filter its own copy.
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null)
                    m_Mesh = new Mesh();
                else if (!m_Instanced)
                {
                    // Tangents, bone weights, bind poses and the sub-mesh count are not copied
                    // here, unlike Unity's full copy.
                    var copy = new Mesh { name = m_Mesh.name + " Instance" };
                    copy.vertices = m_Mesh.vertices;
                    copy.triangles = m_Mesh.triangles;
                    copy.normals = m_Mesh.normals;
                    copy.uv = m_Mesh.uv;
                    copy.uv2 = m_Mesh.uv2;
                    copy.colors = m_Mesh.colors;
                    m_Mesh = copy;
                }
                m_Instanced = true;
                return m_Mesh;
            }
            set { m_Mesh = value; m_Instanced = true; }
        }
    }
}
