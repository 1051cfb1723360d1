/*
 * Recolors a UI graphic's vertices with a bottom-to-top gradient, a left-to-right gradient, or a
 * blend of both. ModifyMesh reads every vertex and finds their bounding box. It maps each vertex's
 * position inside that box to a 0–1 factor per axis and writes the colors back in place, so the
 * mesh topology is unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/GradientMeshEffect")]
public class GradientMeshEffect : BaseMeshEffect
{
    [SerializeField]
    public Color32 topColor = Color.white;
    [SerializeField]
    public Color32 bottomColor = Color.black;
    [SerializeField]
    public Color32 leftColor = Color.white;
    [SerializeField]
    public Color32 rightColor = Color.white;
    [SerializeField]
    public bool isVertical = true;
    [SerializeField]
    public bool isHorizontal = false;
    [Range(0f, 1f)]
    [SerializeField]
    public float HtoV = 1f;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
        {
            return;
        }

        if (!isHorizontal && !isVertical)
        {
            return;
        }

        int count = vh.currentVertCount;
        // Returns before vertexList[0] is read, which would fail on an empty mesh.
        if (count == 0)
        {
            return;
        }

        List<UIVertex> vertexList = new List<UIVertex>();
        for (int i = 0; i < count; ++i)
        {
            UIVertex vertex = new UIVertex();
            vh.PopulateUIVertex(ref vertex, i);
            vertexList.Add(vertex);
        }

        float topY = vertexList[0].position.y;
        float bottomY = vertexList[0].position.y;
        float leftX = vertexList[0].position.x;
        float rightX = vertexList[0].position.x;

        for (int i = 1; i < count; ++i)
        {
            float y = vertexList[i].position.y;
            if (y > topY)
            {
                topY = y;
            }
            else if (y < bottomY)
            {
                bottomY = y;
            }

            float x = vertexList[i].position.x;
            if (x > rightX)
            {
                rightX = x;
            }
            else if (x < leftX)
            {
                leftX = x;
            }
        }

        float height = topY - bottomY;
        float width = rightX - leftX;

        for (int i = 0; i < count; i++)
        {
            UIVertex vertex = vertexList[i];

            // A disabled direction keeps the vertex's existing color. With only isVertical set,
            // HtoV 1 shows the pure vertical gradient and HtoV 0 leaves the original color.
            Color32 horizontalColor = vertex.color;
            Color32 verticalColor = vertex.color;

            if (isHorizontal)
            {
                // The factor is 0 at the leftmost vertex and 1 at the rightmost: x 25 in a box
                // from 0 to 100 lands a quarter of the way from leftColor to rightColor.
                horizontalColor = Color32.Lerp(leftColor, rightColor, (vertex.position.x - leftX) / width);
            }

            if (isVertical)
            {
                verticalColor = Color32.Lerp(bottomColor, topColor, (vertex.position.y - bottomY) / height);
            }

            // HtoV 0 keeps the horizontal color, 1 the vertical, and 0.5 averages them.
            Color32 resultColor = Color32.Lerp(horizontalColor, verticalColor, HtoV);
            vertex.color = resultColor;
            vh.SetUIVertex(vertex, i);
        }
    }
}
