using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// Draws a filled polygon around the centre of its rect (a radar chart): vertex i lies at
    /// angle rot + i * 360 / n degrees, clockwise from the top, at distance verticesDistance[i]
    /// times half the rect's smaller side.
    /// </summary>
    public class UIPolygonImage : MaskableGraphic
    {
        private float[] m_VerticesDistance;
        private float m_Rotation;

        public void DrawPolygon(float[] verticesDistance, float rot)
        {
            m_VerticesDistance = verticesDistance;
            m_Rotation = rot;
            SetVerticesDirty();
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            if (m_VerticesDistance == null || m_VerticesDistance.Length < 3)
            {
                return;
            }
            Rect rect = GetPixelAdjustedRect();
            Vector2 center = rect.center;
            float radius = Mathf.Min(rect.width, rect.height) * 0.5f;
            int count = m_VerticesDistance.Length;
            vh.AddVert(center, color, Vector2.zero);
            for (int i = 0; i < count; i++)
            {
                float angle = (m_Rotation + 360f * i / count) * Mathf.Deg2Rad;
                Vector2 dir = new Vector2(Mathf.Sin(angle), Mathf.Cos(angle));
                vh.AddVert(center + dir * radius * m_VerticesDistance[i], color, Vector2.zero);
            }
            for (int i = 1; i <= count; i++)
            {
                vh.AddTriangle(0, i, i % count + 1);
            }
        }
    }
}
