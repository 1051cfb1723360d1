// Stand-in for UnityEngine.UI.VertexHelper.AddVert with two UV sets, normal and tangent.
namespace UnityEngine.UI
{
    public partial class VertexHelper
    {
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector3 normal, Vector4 tangent)
        {
            UIVertex v = UIVertex.simpleVert;
            v.position = position;
            v.color = color;
            v.uv0 = uv0;
            v.uv1 = uv1;
            v.normal = normal;
            v.tangent = tangent;
            m_Vertices.Add(v);
        }
    }
}
