/*
 * An Image that draws nothing and accepts raycasts only inside the PolygonCollider2D on the same
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(PolygonCollider2D))]
public class UIPolygon : Image

{
    PolygonCollider2D _polygon;
    PolygonCollider2D polygon
    {
        get
        {
            if (_polygon == null)
            {
                _polygon = GetComponent<PolygonCollider2D>();
            }
            return _polygon;
        }
    }

    public bool IsOverlapPoint;
    protected UIPolygon()
    {
        useLegacyMeshGeneration = true;
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // An empty mesh keeps the graphic invisible while it still takes part in raycasting.
        vh.Clear();
    }

    /// <summary>
    /// 重写是否在有效的点击范围，
    /// PS：screenPoint.RectTransform做screen位置局部和世界坐标的转化
    /// </summary>
    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        Vector3 poins;
        // Projects the screen point onto the rect's plane in world space, the space OverlapPoint
        // tests in. The result is kept in IsOverlapPoint for UIPolygonButton to read.
        RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTransform, screenPoint, eventCamera, out poins);
        IsOverlapPoint = polygon.OverlapPoint(poins);
        return IsOverlapPoint;

    }
}
