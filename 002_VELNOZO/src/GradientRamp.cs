/*
 * Stores a ramp coordinate in each vertex color instead of a visible tint. Red is m_RampU plus the
 * vertex's 0–1 position along one axis (left to right when m_Horizontal, otherwise bottom to top),
 * green is m_RampV, blue is 0 and alpha is 1. The mesh is expanded to a triangle list, recolored
 * and rebuilt.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/GradientRamp")]
public class GradientRamp : BaseMeshEffect
{
    //-1 ~ 1
    [Range(-1f, 1f)]
    public float m_RampU;

    [Range(0f, 1f)]
    public float m_RampV;

    public bool m_Horizontal = false;

    /// <summary>
    /// Shared by all instances and reused on every call, so no list is allocated per rebuild.
    /// </summary>
    static readonly List<UIVertex> s_tempVertices = new List<UIVertex>();

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;
        if (vh.currentVertCount == 0)
            return;

        vh.GetUIVertexStream(s_tempVertices);
        List<UIVertex> verts = s_tempVertices;

        int count = verts.Count;
        float topY = verts[0].position.y;
        float bottomY = verts[0].position.y;
        float leftX = verts[0].position.x;
        float rightX = verts[0].position.x;

        if (m_Horizontal)
        {

            for (int i = 1; i < count; ++i)
            {
                float x = verts[i].position.x;
                if (x > rightX)
                {
                    rightX = x;
                }
                else if (x < leftX)
                {
                    leftX = x;
                }
            }
            float width = rightX - leftX;
            for (int i = 0; i < count; i++)
            {
                UIVertex vertex = verts[i];
                // Converting to Color32 clamps each channel to 0–1: with m_RampU -0.5 the left
                // half gets red 0 and the right edge gets red 0.5.
                vertex.color = (Color32)new Color(m_RampU + (vertex.position.x - leftX) / width, m_RampV, 0f);
                verts[i] = vertex;
            }
        }
        else
        {

            for (int i = 1; i < count; ++i)
            {
                float y = verts[i].position.y;
                if (y > topY)
                {
                    topY = y;
                }
                else if (y < bottomY)
                {
                    bottomY = y;
                }
            }
            float height = topY - bottomY;
            for (int i = 0; i < count; i++)
            {
                UIVertex vertex = verts[i];
                vertex.color = (Color32)new Color(m_RampU + (vertex.position.y - bottomY) / height, m_RampV, 0f);
                verts[i] = vertex;
            }
        }
        // The stream repeats shared corners for each triangle, so the old indexed mesh is cleared
        // and rebuilt from it rather than edited per vertex.
        vh.Clear();
        vh.AddUIVertexTriangleStream(verts);
    }
}
